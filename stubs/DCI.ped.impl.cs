// Stand-in for the DCI platform's base classes (the platform can't be had here): the
// application's life cycle, its log on the console, and the heartbeat record.
using System;
using vs.com.dalbero.evdalor.telrerel.dci.ped.itf;

namespace vs.com.dalbero.evdalor.telrerel.dci.ped.impl
{
	public class DCIApplicationBase
	{
		protected IDCIConfiguration m_idcic;
		protected IDCILog m_idcil;
		volatile bool m_bStopped = true;

		public DCIApplicationBase(IDCIConfiguration idcic, IDCILog idcil)
		{
			m_idcic = idcic;
			m_idcil = idcil;
		}

		public bool IsStopped
		{
			get { return m_bStopped; }
			set { m_bStopped = value; }
		}
		public bool IsTaskDisposing { get; set; }

		public virtual bool init()
		{
			return true;
		}
		public virtual bool start()
		{
			IsStopped = false;
			return true;
		}
		public virtual void stop()
		{
			IsStopped = true;
		}
		public void log(int iLevel, string sText)
		{
			m_idcil.log(iLevel, sText);
		}
	}

	public static class DCIProcessLife
	{
		public static DateTime LastHeartBeat { get; private set; }

		public static void onHeartBeating()
		{
			LastHeartBeat = DateTime.Now;
		}
	}

	// The client of the platform's MAE service: nothing here creates one.
	public class MAEClientStub
	{
		public void stop()
		{
		}
	}

	public class DCIConfiguration : IDCIConfiguration
	{
	}

	public class ConsoleLog : IDCILog
	{
		public void log(int iLevel, string sText)
		{
			Console.WriteLine("[log {0}] {1}", iLevel, sText);
		}
	}
}
