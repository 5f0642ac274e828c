using System;

namespace vs.com.dalbero.evdalor.telrerel.dci.valbemex.itf
{
	public interface ISWF
	{
		void setData(string sData);
		string getData(string sModuleID);
	}
}
