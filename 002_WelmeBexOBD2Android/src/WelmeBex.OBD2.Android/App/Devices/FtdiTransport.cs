/*
 * A Transport subclass built on the FTDI J2xx Android USB library, holding the FTDI device, a
 * DeviceStream2, a DataMessage and a port index. Disposing goes through Close, so both share one
 * shutdown path.
 */
using ac;
using Android.Content;
using Android.Hardware.Usb;
using Com.Ftdi.J2xx;

namespace App.Devices
{
	//////////////////////////////////////////////////////////////////////////////
	//
	//	Thin wrapper around the FTDI USB library.
	//
	internal partial class FtdiTransport : Transport
	{
		private Com.Ftdi.J2xx.FT_Device device;
		private DeviceStream2 stream;
		private DataMessage message;
		private int portIndex;

		public FtdiTransport(DeviceBridge bridge) : base(bridge)
		{
		}

		public override void Dispose()
		{
			Close();
		}
	}
}
