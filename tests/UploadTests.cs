using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace tests
{
	// UploadFileHandler in ASP.NET: fastcgi-mono-server4 behind nginx, as README starts them
	public class UploadTests
	{
		const string Url = "http://127.0.0.1:8386/upload.ashx";

		static string site()
		{
			DirectoryInfo di = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			while( !File.Exists(Path.Combine(di.FullName, "src/vs/web.config")) )	di = di.Parent;
			return Path.Combine(di.FullName, "src/vs/");
		}

		static async Task<string> post(HttpClient hc, string sField, string sName, byte[] abFile)
		{
			MultipartFormDataContent mfdc = new MultipartFormDataContent();
			mfdc.Add(new ByteArrayContent(abFile), sField, sName);
			return await (await hc.PostAsync(Url, mfdc)).Content.ReadAsStringAsync();
		}

		[Fact]
		public async Task PostedFileIsSaved()
		{
			string sSite = site(), sInput = Path.Combine(sSite, "data/input");
			Process pFastCgi = Process.Start("fastcgi-mono-server4", "/applications=/:" + sSite + " /socket=tcp:127.0.0.1:9386");
			Process.Start("nginx", "-p " + sSite + " -c nginx.conf").WaitForExit();
			try
			{
				HttpClient hc = new HttpClient();
				for( int i = 0; i < 600 && await hc.GetAsync(Url).ContinueWith(t => t.IsFaulted || (int)t.Result.StatusCode == 502); i++ )	await Task.Delay(100);

				byte[] abFile = { 1, 2, 3, 0, 255, 10 };
				Match m = Regex.Match(await post(hc, "imgFile", "posted.PNG", abFile), @"^\{success:true,path:'(/data/input/\d{14}_\d{4}\.png)'\}$");
				Assert.True(m.Success);
				string sSaved = Path.Combine(sSite, m.Groups[1].Value.TrimStart('/'));
				Assert.Equal(abFile, File.ReadAllBytes(sSaved));
				File.Delete(sSaved);

				int iFiles = Directory.GetFiles(sInput).Length;
				Assert.Equal("", await post(hc, "otherFile", "posted.png", abFile));
				Assert.Equal("", await post(hc, "imgFile", "posted.aspx", abFile));
				Assert.Equal(iFiles, Directory.GetFiles(sInput).Length);
			}
			finally
			{
				Process.Start("nginx", "-p " + sSite + " -c nginx.conf -s stop").WaitForExit();
				pFastCgi.Kill();
			}
		}
	}
}
