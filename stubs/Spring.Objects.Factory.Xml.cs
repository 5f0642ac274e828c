// Stand-in for Spring.NET's XML object-definition reader (Spring.Core is not served here):
// <object id=".." type="Type, Assembly"> with <constructor-arg ref=".."/> children.
using System;
using System.Collections.Generic;
using System.Xml;

namespace Spring.Objects.Factory.Xml
{
	public class ObjectDefinition
	{
		public string Id;
		public string TypeName;
		public List<string> ConstructorArgRefs = new List<string>();
	}

	public static class XmlObjectDefinitionReader
	{
		public static List<ObjectDefinition> read(string sPath)
		{
			XmlDocument xd = new XmlDocument();
			xd.Load(sPath);
			List<ObjectDefinition> lod = new List<ObjectDefinition>();
			foreach( XmlElement xeObject in xd.DocumentElement.GetElementsByTagName("object") )
			{
				ObjectDefinition od = new ObjectDefinition { Id = xeObject.GetAttribute("id"), TypeName = xeObject.GetAttribute("type") };
				// Only ref is read, so a value argument adds an empty string, where Spring.NET
				// also accepts value.
				foreach( XmlElement xeArg in xeObject.GetElementsByTagName("constructor-arg") )	od.ConstructorArgRefs.Add(xeArg.GetAttribute("ref"));
				lod.Add(od);
			}
			return lod;
		}
	}
}
