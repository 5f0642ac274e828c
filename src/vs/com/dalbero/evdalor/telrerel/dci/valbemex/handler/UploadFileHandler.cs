/*
 * Saves an uploaded form file named "imgFile" under /data/input/ if its extension, ignoring case,
 * is jpg, jpeg, png, gif or bmp. The file is renamed to a timestamp: 14 digits from year down to
 * second, an underscore, four fractional-second digits, then the lowercased extension. The reply
 * is a small JSON-like object holding the virtual path. A missing file or a rejected extension
 * returns with an empty response.
 */
using System;
using System.IO;
using System.Web;
using Spring.Objects.Factory.Xml;
using Spring.Context.Support;
using Spring.Context;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace vs.com.dalbero.evdalor.telrerel.dci.valbemex.handler
{
    public class UploadFileHandler : IHttpHandler
    {
        public void ProcessRequest(HttpContext hc)
        {
            string virtualDir = "/data/input/";
            string serverPath = hc.Server.MapPath(virtualDir);

            HttpPostedFile hpfRequestFile = hc.Request.Files["imgFile"];
            if (hpfRequestFile == null) return;

            string fileExt = System.IO.Path.GetExtension(hpfRequestFile.FileName).ToLower();
            if (Array.IndexOf(new string[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp" }, fileExt) < 0) return;
            string newFileName = System.DateTime.Now.ToString("yyyyMMddHHmmss_ffff", System.Globalization.DateTimeFormatInfo.InvariantInfo) + fileExt;

            hpfRequestFile.SaveAs(serverPath + newFileName);
            Console.WriteLine("result path = " + virtualDir + newFileName);
            hc.Response.Write("{success:true,path:'" + (virtualDir + newFileName) + "'}");
            hc.Response.Flush();
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
