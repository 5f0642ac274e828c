// Stand-in for the DCI platform's settings reader (the platform can't be had here): the
// appSettings of dci.config beside the program, or of a given stream.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace vs.com.galretro.nornenia.util
{
	public static class ConfigInfo
	{
		static Dictionary<string, string> s_dicSettings;

		public static string ApplicationName
		{
			get { return get("ApplicationName"); }
		}

		public static string get(string sKey)
		{
			if( s_dicSettings == null )	reload(null);
			string sValue;
			return s_dicSettings.TryGetValue(sKey, out sValue) ? sValue : null;
		}

		public static void reload(Stream stream)
		{
			XmlDocument xd = new XmlDocument();
			if( stream == null )	xd.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dci.config"));
			else	xd.Load(stream);
			Dictionary<string, string> dic = new Dictionary<string, string>();
			foreach( XmlElement xe in xd.SelectNodes("/configuration/appSettings/add") )	dic[xe.GetAttribute("key")] = xe.GetAttribute("value");
			s_dicSettings = dic;
		}
	}
}
