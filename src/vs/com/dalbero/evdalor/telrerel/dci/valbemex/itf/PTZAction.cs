using System;

namespace vs.com.dalbero.evdalor.telrerel.dci.valbemex.itf
{
	public enum PTZAction
	{
		Stop,
		Up,
		Down,
		Left,
		Right,
		ZoomIn,
		ZoomOut
	}
}
