// Stand-in for Spring.NET's context registry and XML application context (Spring.Core is
// not served here): singletons made in file order from objects.xml beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Spring.Objects.Factory.Xml;

namespace Spring.Context.Support
{
	public static class ContextRegistry
	{
		static readonly object s_lock = new object();
		static IApplicationContext s_iac;
		static bool s_bBuilding;

		public static IApplicationContext GetContext()
		{
			lock( s_lock )
			{
				if( s_bBuilding )	throw new InvalidOperationException("the application context is still being built");
				if( s_iac == null )
				{
					s_bBuilding = true;
					try
					{
						s_iac = new XmlApplicationContext("spring.root", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "objects.xml"));
					}
					finally
					{
						s_bBuilding = false;
					}
				}
				return s_iac;
			}
		}
	}

	public class XmlApplicationContext : IApplicationContext
	{
		readonly List<string> m_lsNames = new List<string>();
		readonly Dictionary<string, object> m_dicObjects = new Dictionary<string, object>();

		public string Name { get; private set; }

		public XmlApplicationContext(string sName, string sPath)
		{
			Name = sName;
			foreach( ObjectDefinition od in XmlObjectDefinitionReader.read(sPath) )
			{
				object[] aoArg = od.ConstructorArgRefs.Select(GetObject).ToArray();
				m_dicObjects.Add(od.Id, Activator.CreateInstance(Type.GetType(od.TypeName, true), aoArg));
				m_lsNames.Add(od.Id);
			}
			foreach( string sId in m_lsNames )
			{
				IApplicationEventListener iael = m_dicObjects[sId] as IApplicationEventListener;
				if( iael != null )	iael.HandleApplicationEvent(this, new ApplicationEventArgs("ContextRefreshed"));
			}
		}
		public object GetObject(string sName)
		{
			object o;
			if( sName == null || !m_dicObjects.TryGetValue(sName, out o) )	throw new ArgumentException("no object named '" + sName + "' is defined");
			return o;
		}
		public IList<string> GetObjectDefinitionNames()
		{
			return m_lsNames.AsReadOnly();
		}
	}
}
