/*
 * Wraps an IDDSSocket so that a command, an int code plus object arguments, travels as one
 * BinaryFormatter-serialized struct. It is built either around an existing socket, or from a
 * mapping entry whose server it connects to over TCP. start() attaches handlers and registers; the
 * registration callback supplies m_iddssks. Both send() and the decoding of incoming data go
 * through m_iddssks, so registration must succeed before either is used. Decoded commands are
 * raised through onCommand.
 */
using System;
using System.Net.Sockets;
using vs.com.dalbero.evdalor.telrerel.dci.valbemex;
using vs.com.dalbero.evdalor.telrerel.dci.ped.impl;
using System.Net;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using vs.com.dalbero.quabenex.telrerel.dci.post.net;

namespace vs.com.dalbero.evdalor.telrerel.dci.valbemex.handler
{
	internal class VALBEMEXSocketFactoryStub : IDDSSocketService
	{
		TcpClient m_tcCS;
		DDSClientFactory.UserMappingEntry m_ume;
		string m_sLocalMappingID;
		/// <summary>
		/// Filled by the onRegisterOK callback in start(); null until registration reports success.
		/// </summary>
		IDDSSocketService m_iddssks = null;
		
		public IDDSSocket IDDSSocket{
			get; set; }
		/// <summary>
		/// Serializes the code and arguments into one struct, so every argument must be
		/// serializable by BinaryFormatter.
		/// </summary>
		public void command(int CmdCode, params object[] aoArg)
		{
			VALBEMEXSocketFactoryStubStruct ssfss = new VALBEMEXSocketFactoryStubStruct();
			ssfss.CommandCode = CmdCode;
			ssfss.aoParam = aoArg;
			
			BinaryFormatter bf = new BinaryFormatter();
			MemoryStream mstream = new MemoryStream();
			bf.Serialize(mstream, ssfss);
			
			this.IDDSSocket.send(mstream.ToArray());
		}
		/// <summary>
		/// The binder accepts only the command struct's type; any other type in the payload makes
		/// Deserialize throw SerializationException.
		/// </summary>
		public void command(byte[] abData, out int CmdCode, out object[] aoArg)
		{
			BinaryFormatter bf = new BinaryFormatter();
			bf.Binder = new VALBEMEXSocketFactoryStubStructBinder();
			MemoryStream mstream = new MemoryStream(abData);
			
			VALBEMEXSocketFactoryStubStruct ssfss = bf.Deserialize(mstream) as VALBEMEXSocketFactoryStubStruct;
			
			CmdCode = ssfss.CommandCode;
			aoArg = ssfss.aoParam;
		}
		public VALBEMEXSocketFactoryStub(IDDSSocket iddssk)
		{
			this.IDDSSocket = iddssk;
		}
		/// <summary>
		/// Goes through the service that registration returned, not through this instance's own
		/// command method.
		/// </summary>
		public void send(int CmdCode, params object[] aoArg)
		{
			m_iddssks.command(CmdCode, aoArg);
		}
		/// <summary>
		/// Connects synchronously; the mapping entry's server IP must be a literal address for
		/// IPAddress.Parse, and a failed connection throws out of the constructor.
		/// </summary>
		public VALBEMEXSocketFactoryStub(string sLocalMappingID, string sAccount, string sPassword)
		{
			this.m_sLocalMappingID = sLocalMappingID;

			this.m_ume = DDSClientFactory.getUserMappingEntry(sLocalMappingID, sAccount, sPassword);
			
			this.m_tcCS = new TcpClient();
			this.m_tcCS.Connect( new IPEndPoint(IPAddress.Parse(this.m_ume.m_sSrvIP), this.m_ume.m_SrvPort) );
			this.IDDSSocket = DDSSocketFactory.getSocket(DDSEncapsulationMethod.TCP, new Object[]{ m_tcCS });
			
			Console.WriteLine("#Client# connect to server {0}({1}) - [O]", this.m_ume.m_sSrvIP, this.m_ume.m_SrvPort);
		}
		/// <summary>
		/// Handlers are attached before the socket starts so that early events are not missed. If
		/// registration fails, stop() detaches them and clears the socket, and the method returns
		/// false; it also returns false when there is no socket.
		/// </summary>
		public bool start(string sTag, string sVersion, string sCredential)
		{
			bool bRet = false;

			if( this.IDDSSocket != null )
			{
				this.IDDSSocket.onRegisterOK += delegate(object oValue)
				{
					this.m_iddssks = oValue as IDDSSocketService;
				};
				
				this.IDDSSocket.onDataArrived += onDataArrivedForClient;
				this.IDDSSocket.onStop += onStopForClient;
				this.IDDSSocket.start();
				if( !this.IDDSSocket.register(m_sLocalMappingID, sTag, sVersion, sCredential) )
				{
					stop();
				}
				else
				{
					bRet = true;
				}
			}
			
			return bRet;
		}

		void onDataArrivedForClient(IDDSSocketService iddsss, byte[] abData)
		{
			int CmdCode;
			Object[] aoArg;
			
			m_iddssks.command(abData, out CmdCode, out aoArg);
			if(this.onCommand != null)
			{
				this.onCommand(CmdCode, aoArg);
			}
		}
		public event CommandHandler onCommand;
		void onStopForClient(object oValue)
		{
			
		}
		/// <summary>
		/// Always returns true; a second call finds the socket null and does nothing.
		/// </summary>
		public bool stop()
		{
			if( this.IDDSSocket != null )
			{
				this.IDDSSocket.onDataArrived -= onDataArrivedForClient;
				this.IDDSSocket.onStop -= onStopForClient;
				this.IDDSSocket.stop();
				
				this.IDDSSocket = null;
			}
						
			return true;
		}
		
		[Serializable]
		public class VALBEMEXSocketFactoryStubStruct
		{
			public int CommandCode;
			public Object[] aoParam;
			/// <summary>
			/// Not serialized, so the receiving side always gets null here.
			/// </summary>
			[NonSerialized]
			public string sPrivate1;
		}
		// a command message holds this struct and its arguments; any other type is refused
		class VALBEMEXSocketFactoryStubStructBinder : System.Runtime.Serialization.SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				if( typeName == typeof(VALBEMEXSocketFactoryStubStruct).FullName )	return typeof(VALBEMEXSocketFactoryStubStruct);
				throw new System.Runtime.Serialization.SerializationException("type not allowed in a command: " + typeName);
			}
		}
	}
	
}
