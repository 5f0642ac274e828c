// Stand-in for the DCI platform's host program (the platform can't be had here): it starts
// the application object of the Spring context and passes typed calls from standard input,
// one a line: <object-id> <method> [arguments...]; "stop" or end of input stops it.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using Spring.Context;
using Spring.Context.Support;

namespace vs.com.dalbero.evdalor.telrerel.dci.ped.impl
{
	public static class DCIHost
	{
		public static int Main(string[] args)
		{
			IApplicationContext iac = ContextRegistry.GetContext();
			DCIApplicationBase app = (DCIApplicationBase)iac.GetObject(args.Length > 0 ? args[0] : "valbemex");
			app.init();
			Thread thStart = new Thread(() => app.start());
			thStart.Start();
			while( app.IsStopped )	Thread.Sleep(10);

			string sLine;
			while( (sLine = Console.ReadLine()) != null && sLine.Trim() != "stop" )
			{
				string[] asWord = sLine.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if( asWord.Length == 0 )	continue;
				try
				{
					Console.WriteLine("=> {0}", call(iac.GetObject(asWord[0]), asWord.Length > 1 ? asWord[1] : "", asWord.Skip(2).ToArray()) ?? "(null)");
				}
				catch( Exception exp )
				{
					Console.WriteLine("error: {0}", (exp is TargetInvocationException ? exp.InnerException : exp).Message);
				}
			}
			app.stop();
			thStart.Join();
			return 0;
		}

		static object call(object o, string sMethod, string[] asArg)
		{
			MethodInfo mi = o.GetType().GetMethods().FirstOrDefault(m => m.Name == sMethod && m.GetParameters().Length == asArg.Length);
			if( mi == null )	throw new MissingMethodException(o.GetType().Name, sMethod + "/" + asArg.Length);
			object[] aoArg = mi.GetParameters().Select((pi, i) => convert(asArg[i], pi.ParameterType)).ToArray();
			return mi.Invoke(o, aoArg);
		}

		static object convert(string s, Type t)
		{
			if( t == typeof(Uri) )	return new Uri(s);
			if( t.IsEnum )	return Enum.Parse(t, s, true);
			return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
		}
	}
}
