// Stand-in for the DDS socket library and its server (neither can be had here): messages
// framed on a TCP connection, a register answered by the server, data passed between the
// registered clients. Accounts and credentials are not checked (no sign-in service here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using vs.com.dalbero.quabenex.telrerel.dci.ped.itf;
using vs.com.galretro.nornenia.util;

namespace vs.com.dalbero.quabenex.telrerel.dci.post.net
{
	public delegate void CommandHandler(int CmdCode, object[] aoArg);

	public interface IDDSSocketService
	{
		void command(int CmdCode, params object[] aoArg);
		void command(byte[] abData, out int CmdCode, out object[] aoArg);
	}

	public interface IDDSSocket
	{
		event Action<object> onRegisterOK;
		event Action<IDDSSocketService, byte[]> onDataArrived;
		event Action<object> onStop;
		void start();
		void stop();
		void send(byte[] abData);
		bool register(string sMappingID, string sTag, string sVersion, string sCredential);
	}

	public enum DDSEncapsulationMethod
	{
		TCP
	}

	public static class DDSSocketFactory
	{
		public static IDDSSocket getSocket(DDSEncapsulationMethod method, object[] aoArg)
		{
			return new DDSTcpSocket((TcpClient)aoArg[0]);
		}
	}

	public static class DDSClientFactory
	{
		public class UserMappingEntry
		{
			public string m_sSrvIP;
			public int m_SrvPort;
		}

		// the server address of a mapping id: setting "DDS.mapping.<id>" = "ip:port"
		public static UserMappingEntry getUserMappingEntry(string sMappingID, string sAccount, string sPassword)
		{
			string sAddr = ConfigInfo.get("DDS.mapping." + sMappingID);
			if( sAddr == null )	throw new ArgumentException("no DDS mapping entry for " + sMappingID);
			string[] asAddr = sAddr.Split(':');
			return new UserMappingEntry { m_sSrvIP = asAddr[0], m_SrvPort = int.Parse(asAddr[1]) };
		}
	}

	static class DDSFrame
	{
		public const byte REGISTER = 1, ANSWER = 2, DATA = 3;

		public static void writeData(BinaryWriter bw, byte[] abData)
		{
			lock( bw )
			{
				bw.Write(DATA);
				bw.Write(abData.Length);
				bw.Write(abData);
				bw.Flush();
			}
		}
		public static byte[] readData(BinaryReader br)
		{
			return br.ReadBytes(br.ReadInt32());
		}
	}

	class DDSTcpSocket : IDDSSocket
	{
		readonly TcpClient m_tc;
		readonly BinaryReader m_br;
		readonly BinaryWriter m_bw;
		IDDSSocketService m_iddsss;
		bool? m_bAnswer;

		public event Action<object> onRegisterOK;
		public event Action<IDDSSocketService, byte[]> onDataArrived;
		public event Action<object> onStop;

		public DDSTcpSocket(TcpClient tc)
		{
			m_tc = tc;
			m_br = new BinaryReader(tc.GetStream());
			m_bw = new BinaryWriter(tc.GetStream());
		}
		public void start()
		{
			new Thread(receive) { IsBackground = true }.Start();
		}
		public void stop()
		{
			m_tc.Close();
		}
		public void send(byte[] abData)
		{
			DDSFrame.writeData(m_bw, abData);
		}
		public bool register(string sMappingID, string sTag, string sVersion, string sCredential)
		{
			lock( this )
			{
				m_bAnswer = null;
				lock( m_bw )
				{
					m_bw.Write(DDSFrame.REGISTER);
					foreach( string s in new[] { sMappingID, sTag, sVersion, sCredential } )	m_bw.Write(s ?? "");
					m_bw.Flush();
				}
				while( m_bAnswer == null )	Monitor.Wait(this);
				return m_bAnswer.Value;
			}
		}
		void answer(bool bOK)
		{
			lock( this )
			{
				m_bAnswer = bOK;
				Monitor.PulseAll(this);
			}
		}
		void receive()
		{
			try
			{
				while( true )
				{
					if( m_br.ReadByte() == DDSFrame.ANSWER )
					{
						bool bOK = m_br.ReadBoolean();
						if( bOK )
						{
							// the service of this socket: the type that setting "DDS.service" names
							m_iddsss = (IDDSSocketService)Activator.CreateInstance(Type.GetType(ConfigInfo.get("DDS.service"), true), this);
							onRegisterOK?.Invoke(m_iddsss);
						}
						answer(bOK);
					}
					else
					{
						byte[] abData = DDSFrame.readData(m_br);
						onDataArrived?.Invoke(m_iddsss, abData);
					}
				}
			}
			catch( IOException ) { }
			catch( ObjectDisposedException ) { }
			answer(false);
			onStop?.Invoke(this);
		}
	}

	public class DDSServer : IDDSServer
	{
		readonly TcpListener m_tl;
		readonly List<TcpClient> m_ltc = new List<TcpClient>();
		readonly Dictionary<string, BinaryWriter> m_dicClients = new Dictionary<string, BinaryWriter>();

		public DDSServer(int iPort)
		{
			m_tl = new TcpListener(IPAddress.Loopback, iPort);
			m_tl.Start();
			new Thread(accept) { IsBackground = true }.Start();
		}
		public void stop()
		{
			m_tl.Stop();
			lock( m_dicClients )	m_ltc.ForEach(tc => tc.Close());
		}
		void accept()
		{
			try
			{
				while( true )
				{
					TcpClient tc = m_tl.AcceptTcpClient();
					lock( m_dicClients )	m_ltc.Add(tc);
					new Thread(() => serve(tc)) { IsBackground = true }.Start();
				}
			}
			catch( SocketException ) { }
			catch( ObjectDisposedException ) { }
		}
		void serve(TcpClient tc)
		{
			string sID = null;
			BinaryReader br = new BinaryReader(tc.GetStream());
			BinaryWriter bw = new BinaryWriter(tc.GetStream());
			try
			{
				while( true )
				{
					if( br.ReadByte() == DDSFrame.REGISTER )
					{
						string sMappingID = br.ReadString();
						br.ReadString(); br.ReadString(); br.ReadString();
						lock( m_dicClients )
						{
							bool bOK = sID == null && !m_dicClients.ContainsKey(sMappingID);
							if( bOK )	m_dicClients.Add(sID = sMappingID, bw);
							lock( bw )
							{
								bw.Write(DDSFrame.ANSWER);
								bw.Write(bOK);
								bw.Flush();
							}
						}
					}
					else
					{
						byte[] abData = DDSFrame.readData(br);
						if( sID == null )	continue;
						lock( m_dicClients )
						{
							foreach( KeyValuePair<string, BinaryWriter> kv in m_dicClients )
							{
								if( kv.Key == sID )	continue;
								try { DDSFrame.writeData(kv.Value, abData); }
								catch( IOException ) { }
							}
						}
					}
				}
			}
			catch( IOException ) { }
			catch( ObjectDisposedException ) { }
			lock( m_dicClients )
			{
				if( sID != null )	m_dicClients.Remove(sID);
				m_ltc.Remove(tc);
			}
			tc.Close();
		}
	}
}
