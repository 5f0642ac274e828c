// Stand-in for the interfaces of the DCI platform that hosts the application (the platform
// can't be had here): only the members that the application calls.
namespace vs.com.dalbero.evdalor.telrerel.dci.ped.itf
{
	public interface IDCIConfiguration
	{
	}

	public interface IDCILog
	{
		void log(int iLevel, string sText);
	}

	public interface IDCIDBAccess
	{
		bool IsStopped { set; }
	}

	public interface IPAMConsole
	{
		void stop(bool bWait);
	}
}

namespace vs.com.dalbero.quabenex.telrerel.dci.ped.itf
{
	public interface IDDSServer
	{
		void stop();
	}
}

namespace vs.com.galretro.nornenia.basic.upload.lib
{
	public interface IDCIFileManager
	{
	}
}
