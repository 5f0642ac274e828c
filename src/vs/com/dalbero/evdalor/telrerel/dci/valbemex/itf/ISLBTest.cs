using System;

namespace vs.com.dalbero.evdalor.telrerel.dci.valbemex.itf
{
	public interface ISLBTest
	{
		void slb_count(string sLocalInfo, Uri uri, string sRemoteInfo);
	}
}
