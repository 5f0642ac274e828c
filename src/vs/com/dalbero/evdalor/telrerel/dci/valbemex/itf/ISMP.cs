using System;

namespace vs.com.dalbero.evdalor.telrerel.dci.valbemex.itf
{
	public interface ISMP
	{
		object chainMessage(string sPrompt, string sMail, int Value);
		int sendMessage(string sPrompt, string sMail, int Value);
		bool movePTZ(PTZAction ptzd);
	}
}
