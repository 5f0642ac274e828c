using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using vs.com.dalbero.evdalor.telrerel.dci.valbemex.handler;
using vs.com.dalbero.quabenex.telrerel.dci.post.net;
using Xunit;

namespace tests
{
	public class DDSTests
	{
		[Fact]
		public void CommandsReachTheOtherClient()
		{
			DDSServer srv = new DDSServer(DDSClientFactory.getUserMappingEntry("VALBEMEX01", null, null).m_SrvPort);
			try
			{
				VALBEMEXSocketFactoryStub a = new VALBEMEXSocketFactoryStub("VALBEMEX01", "account", "password");
				VALBEMEXSocketFactoryStub b = new VALBEMEXSocketFactoryStub("VALBEMEX02", "account", "password");
				BlockingCollection<Tuple<int, object[]>> bc = new BlockingCollection<Tuple<int, object[]>>();
				b.onCommand += (code, args) => bc.Add(Tuple.Create(code, args));
				Assert.True(a.start("tag", "1.0", "credential"));
				Assert.True(b.start("tag", "1.0", "credential"));

				a.send(7, "seven", 7);
				a.send(8, "eight");
				Tuple<int, object[]> t;
				Assert.True(bc.TryTake(out t, 10000));
				Assert.Equal(7, t.Item1);
				Assert.Equal(new object[] { "seven", 7 }, t.Item2);
				Assert.True(bc.TryTake(out t, 10000));
				Assert.Equal(8, t.Item1);
				Assert.Equal(new object[] { "eight" }, t.Item2);

				Assert.False(new VALBEMEXSocketFactoryStub("VALBEMEX01", "account", "password").start("tag", "1.0", "credential"));
				a.stop();
				b.stop();
			}
			finally
			{
				srv.stop();
			}
		}

		[Fact]
		public void MessageWithAnotherTypeIsRefused()
		{
			MemoryStream ms = new MemoryStream();
			new BinaryFormatter().Serialize(ms, new VALBEMEXSocketFactoryStub.VALBEMEXSocketFactoryStubStruct { CommandCode = 7, aoParam = new object[] { "seven", new Version(1, 2) } });
			int iCode;
			object[] aoArg;
			Assert.Throws<SerializationException>(() => new VALBEMEXSocketFactoryStub(null).command(ms.ToArray(), out iCode, out aoArg));
		}
	}
}
