/*
 * Runs a DCI application module that also answers several service interfaces. The constructor and
 * start() both obtain the Spring root context; start() then blocks in a heartbeat loop until
 * IsStopped turns true. stop() releases the held clients and server and sets IsTaskDisposing so
 * later calls do nothing. Other entry points are small callbacks: getData forwards to a Spring
 * object, slb_count keeps a per-address call tally, and movePTZ raises m_peSMP. A private USB path
 * uses SetupAPI to find a HID device interface by index, then opens it and reads until a read
 * returns null.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using Spring.Objects.Factory.Xml;
using Spring.Context.Support;
using Spring.Context;
using System.Reflection;
using vs.com.dalbero.evdalor.telrerel.dci.ped.impl;
using vs.com.dalbero.evdalor.telrerel.dci.ped.itf;
using vs.com.dalbero.evdalor.telrerel.dci.valbemex.handler;
using vs.com.dalbero.evdalor.telrerel.dci.valbemex.itf;
using vs.com.dalbero.quabenex.telrerel.dci.post.net;
using vs.com.dalbero.quabenex.telrerel.dci.ped.itf;
using System.Net.NetworkInformation;
using System.Web.Services.Protocols;
using vs.com.galretro.nornenia.util;
using vs.com.galretro.nornenia.basic.upload.lib;
using vs.com.dalbero.pdss.helper;
using System.Runtime.InteropServices;

namespace vs.com.dalbero.evdalor.telrerel.dci.valbemex
{
	public class EntryPoint : DCIApplicationBase, ISWF, ISMP, ISLBTest, IApplicationEventListener
	{
		/// <summary>
		/// Handler type for m_peSMP; movePTZ raises that event with empty EventArgs.
		/// </summary>
		public delegate void PublishingEvent(object sender, EventArgs args);
		
		public event PublishingEvent m_peSMP;

		/// <summary>
		/// Set by setData and returned by getData only when no module ID is given.
		/// </summary>
		string m_ISWF_Data;
		IDCIDBAccess m_idcidba;
		public void setData(string sData)
		{
			m_ISWF_Data = sData;
		}
		/// <summary>
		/// With a null or empty ID this returns the local value; otherwise it looks up the Spring
		/// object with that name and asks it for its own local value by passing null.
		/// </summary>
		public string getData(string sModuleID)
		{
			if( string.IsNullOrEmpty(sModuleID) )	return m_ISWF_Data;

			IApplicationContext iac = ContextRegistry.GetContext();
			ISWF ret = iac.GetObject(sModuleID) as ISWF;
			return ret.getData(null);
		}
		/// <summary>
		/// Returns this so a caller can chain further calls on the result.
		/// </summary>
		public object chainMessage(string sPrompt, string sMail, int Value)
		{
			Console.WriteLine("CHAIN: sPrompt = {0}, sMail = {1}, Value = {2}", sPrompt, sMail, Value);
			return this;
		}
		public int sendMessage(string sPrompt, string sMail, int Value)
		{
			Console.WriteLine("ONE-SHOOT: sPrompt = {0}, sMail = {1}, Value = {2}", sPrompt, sMail, Value);
			
			return 0x00;
		}
		
		/// <summary>
		/// Each of these is stopped and set to null by stop(), so a later stop() skips it.
		/// </summary>
		IPAMConsole m_iddscoMAEAdmin = null;
		MAEClientStub m_iddscliMAE = null;
		VALBEMEXSocketFactoryStub m_iddscli = null;
		IDDSServer m_iddssrv1 = null;
		IDCIFileManager m_idcifm = null;

		/// <summary>
		/// Call counts keyed by "host:port"; every access locks the dictionary itself, since calls
		/// can come from several threads.
		/// </summary>
		Dictionary<string, int> m_dicsiSLBCount = new Dictionary<string, int>();

		/// <summary>
		/// Touching the registry here creates the Spring context at construction; if that throws
		/// InvalidOperationException, construction still completes.
		/// </summary>
		public EntryPoint(IDCIConfiguration idcic, IDCILog idcil)
			: base(idcic, idcil)
		{

			try
			{
				ContextRegistry.GetContext();
			}
			catch( InvalidOperationException )
			{

			}
		}

		public override bool init()
		{
			base.init();

			Console.Out.WriteLine(System.Reflection.Assembly.GetExecutingAssembly().FullName + ": init() is called.");

			return true;
		}
		/// <summary>
		/// Blocks the caller: every 3 seconds it sends a heartbeat and reloads ConfigInfo with a
		/// null stream. An exception is logged at level 5 and the loop keeps running. It returns
		/// true only after IsStopped becomes true.
		/// </summary>
		public override bool start()
		{
			base.start();

			Console.Out.WriteLine(Assembly.GetExecutingAssembly().FullName + ": start() is called.");

			ContextRegistry.GetContext();
			while( !IsStopped )
			{
				try
				{
					DCIProcessLife.onHeartBeating();

					ConfigInfo.reload((Stream)null);
				}
				catch (Exception exp)
				{
					log(5, "Intertimer_Tick(): DCIProcessLife.onHeartBeating(): is failed.\n" + exp);
				}

				Thread.Sleep(3000);
			}

			Console.Out.WriteLine("EntryPoint.Intertimer_Tick(): down.");
			return true;
		}

		/// <summary>
		/// The IsTaskDisposing guard makes repeated calls no-ops. Parts are released in this order:
		/// MAE admin console, MAE client, socket stub, server, then database access. base.stop()
		/// runs last.
		/// </summary>
		public override void stop()
		{
			if( IsTaskDisposing )	return;
			IsTaskDisposing = true;

			if( m_iddscoMAEAdmin != null )
			{
				m_iddscoMAEAdmin.stop(true);
				m_iddscoMAEAdmin = null;
			}

			if( m_iddscliMAE != null )
			{
				m_iddscliMAE.stop();
				m_iddscliMAE = null;
			}
			
			if( m_iddscli != null )
			{
				m_iddscli.stop();
				m_iddscli = null;
			}
			if( m_iddssrv1 != null )
			{
				m_iddssrv1.stop();
				m_iddssrv1 = null;
			}
			if( m_idcidba != null )	m_idcidba.IsStopped = true;

			base.stop();
		}

		public bool movePTZ(PTZAction ptzd)
		{
			Console.Out.WriteLine(ConfigInfo.ApplicationName + ".movePTZ() is called: value = " + ptzd );
			if( m_peSMP != null )	m_peSMP(this, new EventArgs());
			return true;
		}

		/// <summary>
		/// Example: two calls with a URI on host h and port 8080 leave key "h:8080" with value 2.
		/// When the URI gives no port, Uri.Port supplies the scheme's default.
		/// </summary>
		public void slb_count(string sLocalInfo, Uri uri, string sRemoteInfo)
		{
			Console.WriteLine("L: sLocalInfo = {0}", sLocalInfo);
			Console.WriteLine("L: Host = {0}, Port = {1}, AbsoluteUri = {2}", uri.Host, uri.Port, uri.AbsoluteUri);
			Console.WriteLine("R: sRemoteInfo = {0}", sRemoteInfo);
			lock( m_dicsiSLBCount )
			{
				string sAddr = uri.Host + ":" + uri.Port;
				if( m_dicsiSLBCount.ContainsKey(sAddr) )
				{
					m_dicsiSLBCount[sAddr] = m_dicsiSLBCount[sAddr] + 1;
				}
				else
				{
					m_dicsiSLBCount.Add(sAddr, 1);
				}
			}
			Console.WriteLine("----------SHOW COUNTER");
			// This second lock is taken separately, so the printed counts can already include
			// increments that other threads made between the two locks.
			lock( m_dicsiSLBCount )	foreach( string sAddr in m_dicsiSLBCount.Keys )	Console.WriteLine("key = {0}, value = {1}", sAddr, m_dicsiSLBCount[sAddr]);
			Console.WriteLine("----------END");
		}
		
		public IApplicationContext ApplicationContext
		{
			get; set;
		}
		/// <summary>
		/// When the sender is an application context, the log shows its name and object-definition
		/// count; otherwise it shows the sender's text and type name.
		/// </summary>
		public void HandleApplicationEvent(object sender, Spring.Context.ApplicationEventArgs args)
		{
			 IApplicationContext iac = sender as IApplicationContext;
			if( iac != null )
			{
	            Console.WriteLine("VALBEMEX> spring event is received: event = {0}, AppName = {1}, context-name = {2}, component-number = {3}", args.ToString(), ConfigInfo.ApplicationName, iac.Name, iac.GetObjectDefinitionNames().Count) ;
			}
			else
			{
	            Console.WriteLine("VALBEMEX> spring event is received: event = {0}, AppName = {1}, sender-name = {2}, sender-type = {3}", args.ToString(), ConfigInfo.ApplicationName, sender.ToString(), sender.GetType().Name) ;
			}

		}
		
		/// <summary>
		/// Returns false only when no device matches the index. Each non-null read logs the current
		/// time minus 4 seconds. The finally block closes the handle even if a read throws.
		/// </summary>
		private bool test_USB(int TargetIdx)
		{
			string sDevicePath = findUSBAddressByIndex(TargetIdx);
			if( sDevicePath == null )
			{
				Console.WriteLine("test_USB(): specified index of USD device is NOT found: index = {0}", TargetIdx);
				return false;
			}

			int iHandle = 0;

			try
			{
				iHandle = Win32_HIDHelper.CT_CreateFile(sDevicePath);

				while( Win32_HIDHelper.USBDataRead(iHandle, 10, 1) != null )
				{
					Console.WriteLine("test_USB(): 有人經過: time = {0}", DateTime.Now.AddSeconds(-4));
				}
			}
			finally
			{
				Win32_HIDHelper.CloseHandle(iHandle);
			}

			return true;
		}

		/// <summary>
		/// With the default -1, every present HID interface path is gathered but only the first is
		/// returned. With an index such as 2, indices 0 and 1 are skipped without being queried,
		/// and the loop stops after index 2 is read.
		/// </summary>
		private string findUSBAddressByIndex(int TargetIdx = -1)
		{
			// 1. Make the GUID.
			Guid gHID = Guid.Empty;
			Win32_HIDHelper.HidD_GetHidGuid(ref gHID);

			ArrayList alUsbAddrs = new ArrayList();

			// 2. Get a handle to the device information set
			IntPtr hDevInfo = IntPtr.Zero;

			try
			{
				hDevInfo = Win32_HIDHelper.SetupDiGetClassDevs( ref gHID, 0, IntPtr.Zero, (Win32_HIDHelper.DIGCF.DIGCF_PRESENT | Win32_HIDHelper.DIGCF.DIGCF_DEVICEINTERFACE));
				
				// Starts at -1 so the first increment queries member 0.
				int iMemberIndex = -1;
				while( true )
				{
					iMemberIndex++;
					if( TargetIdx != -1 && iMemberIndex != TargetIdx )	continue;

					// SP_DEVICE_INTERFACE_DETAIL_DATA's declaration could be in nature of flexible following element so we can't pass the structure directly to Interop API.
					// To avoid retrieve buffer overlapped, we need to allocate the SP_DEVICE_INTERFACE_DETAIL_DATA variable into IntPtr first.
					// Reference: http://en.wikipedia.org/wiki/Flexible_array_member
					
					// First we need to know the device interface date
					Win32_HIDHelper.SP_DEVICE_INTERFACE_DATA devInterfaceData = new Win32_HIDHelper.SP_DEVICE_INTERFACE_DATA();
					devInterfaceData.cbSize = Marshal.SizeOf(devInterfaceData);

					// When we access to the method SetupDiGetDeviceInterfaceDetail for the first time, we can only pass
					// SP_DEVICE_INTERFACE_DATA flexible array data's size to the method. 
					// Once the retrieve succeed, we can know the size of the SP_DEVICE_INTERFACE_DETAIL_DATA.
					bool bSuccess = Win32_HIDHelper.SetupDiEnumDeviceInterfaces( hDevInfo, IntPtr.Zero, ref gHID, (uint)iMemberIndex, ref devInterfaceData);
					// Enumeration failure, such as running past the last interface, ends the
					// search.
					if( !bSuccess )	break;
					
					string sDevicePath;
					Win32_HIDHelper.SP_DEVINFO_DATA devInfo  = new Win32_HIDHelper.SP_DEVINFO_DATA();

					int iRequiredLength = 0;
					// This first call passes no buffer and a size of 0 only to learn
					// iRequiredLength; its success value is ignored.
					bSuccess = Win32_HIDHelper.SetupDiGetDeviceInterfaceDetail(hDevInfo, ref devInterfaceData, IntPtr.Zero, 0, ref iRequiredLength, devInfo);
					

					// Allocate memory for the hDevInfo and free them later
					IntPtr detailDataBuffer =  Marshal.AllocHGlobal(iRequiredLength);
					// The detail header's cbSize must be set inside the buffer before the second
					// call can fill it.
					Marshal.StructureToPtr(new Win32_HIDHelper.SP_DEVICE_INTERFACE_DETAIL_DATA() { cbSize = Marshal.SizeOf(typeof(Win32_HIDHelper.SP_DEVICE_INTERFACE_DETAIL_DATA)) }, 
											detailDataBuffer, false);

					// Now we can get the path
					bSuccess = Win32_HIDHelper.SetupDiGetDeviceInterfaceDetail(
							hDevInfo,
							ref devInterfaceData,
							detailDataBuffer,
							iRequiredLength,
							ref iRequiredLength,
							devInfo);

					if( !bSuccess )	{ Marshal.FreeHGlobal(detailDataBuffer); break; }

					// The path string starts 4 bytes in, right after the DWORD cbSize field.
					IntPtr pDevicePathName = IntPtr.Add(detailDataBuffer, 4);
					sDevicePath = Marshal.PtrToStringAuto(pDevicePathName);
					Marshal.FreeHGlobal(detailDataBuffer);
					alUsbAddrs.Add(sDevicePath);

					if( TargetIdx != -1 )	break;
				}
			}
			finally
			{
				// The device information set is destroyed even when enumeration throws.
				if( hDevInfo != IntPtr.Zero )	Win32_HIDHelper.SetupDiDestroyDeviceInfoList(hDevInfo);
			}
			// Null means nothing was found at the requested index, or no HID interface is present
			// at all.
			return (alUsbAddrs.Count == 0) ? null : (string)alUsbAddrs[0];
		}
	};

}
