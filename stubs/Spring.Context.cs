// Stand-in for Spring.NET's application context types (Spring.Core is not served here):
// only the members that the application calls.
using System;
using System.Collections.Generic;

namespace Spring.Context
{
	public interface IApplicationContext
	{
		string Name { get; }
		object GetObject(string sName);
		IList<string> GetObjectDefinitionNames();
	}

	public interface IApplicationEventListener
	{
		void HandleApplicationEvent(object sender, ApplicationEventArgs args);
	}

	public class ApplicationEventArgs : EventArgs
	{
		readonly string m_sEvent;

		public ApplicationEventArgs(string sEvent)
		{
			m_sEvent = sEvent;
		}
		public override string ToString()
		{
			return m_sEvent;
		}
	}
}
