using System;
using System.IO;
using System.Threading;
using Spring.Context;
using Spring.Context.Support;
using vs.com.dalbero.evdalor.telrerel.dci.ped.impl;
using vs.com.dalbero.evdalor.telrerel.dci.valbemex;
using vs.com.dalbero.evdalor.telrerel.dci.valbemex.itf;
using Xunit;

// the tests read the console, which all of them share
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
	public class ApplicationTests
	{
		static EntryPoint module(string sId)
		{
			return (EntryPoint)ContextRegistry.GetContext().GetObject(sId);
		}

		static string console(Action a)
		{
			StringWriter sw = new StringWriter();
			TextWriter twOld = Console.Out;
			Console.SetOut(sw);
			try { a(); }
			finally { Console.SetOut(twOld); }
			return sw.ToString();
		}

		[Fact]
		public void StartBeatsUntilStop()
		{
			EntryPoint app = module("valbemex2");
			DateTime dtBefore = DateTime.Now;
			Assert.True(app.init());
			Thread th = new Thread(() => app.start());
			th.Start();
			Assert.True(SpinWait.SpinUntil(() => DCIProcessLife.LastHeartBeat >= dtBefore, 10000));
			app.stop();
			Assert.True(th.Join(10000));
			Assert.True(app.IsStopped);
		}

		[Fact]
		public void GetDataReadsTheOtherModuleOrItsOwn()
		{
			module("valbemex").setData("first");
			module("valbemex2").setData("second");
			Assert.Equal("first", module("valbemex2").getData("valbemex"));
			Assert.Equal("second", module("valbemex").getData("valbemex2"));
			Assert.Equal("first", module("valbemex").getData(""));
		}

		[Fact]
		public void MovePTZRaisesTheEvent()
		{
			EntryPoint app = module("valbemex");
			object oSender = null;
			EntryPoint.PublishingEvent pe = (s, e) => oSender = s;
			app.m_peSMP += pe;
			try { Assert.True(app.movePTZ(PTZAction.Left)); }
			finally { app.m_peSMP -= pe; }
			Assert.Same(app, oSender);
		}

		[Fact]
		public void SlbCountCountsPerHostAndPort()
		{
			string sOut = console(() =>
			{
				module("valbemex").slb_count("l", new Uri("http://slb-a:81/x"), "r");
				module("valbemex").slb_count("l", new Uri("http://slb-a:81/y"), "r");
				module("valbemex").slb_count("l", new Uri("http://slb-a:82/x"), "r");
			});
			Assert.EndsWith("key = slb-a:81, value = 2" + Environment.NewLine + "key = slb-a:82, value = 1" + Environment.NewLine + "----------END" + Environment.NewLine, sOut);
		}

		[Fact]
		public void MessagesArePrinted()
		{
			EntryPoint app = module("valbemex");
			string sOut = console(() =>
			{
				Assert.Equal(0, app.sendMessage("p", "m@x", 1));
				Assert.Same(app, app.chainMessage("p", "m@x", 2));
			});
			Assert.Contains("ONE-SHOOT: sPrompt = p, sMail = m@x, Value = 1", sOut);
			Assert.Contains("CHAIN: sPrompt = p, sMail = m@x, Value = 2", sOut);
		}

		[Fact]
		public void RefreshedEventReachesEachModule()
		{
			string sOut = console(() => new XmlApplicationContext("refreshed", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "objects.xml")));
			Assert.Equal(2, sOut.Split(new[] { "spring event is received: event = ContextRefreshed, AppName = VALBEMEX, context-name = refreshed, component-number = 4" }, StringSplitOptions.None).Length - 1);
		}
	}
}
