using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("CFE4BEA3-F30E-45CC-BD52-1CA18FE6CEB4")]
	public enum BcdDeviceObjectElementTypes {
		BcdDeviceInteger_RamdiskImageOffset = 0x35000001,
		BcdDeviceInteger_TftpClientPort = 0x35000002,
		BcdDeviceInteger_SdiDevice = 0x31000003,
		BcdDeviceInteger_SdiPath = 0x32000004,
		BcdDeviceInteger_RamdiskImageLength = 0x35000005,
		BcdDeviceBoolean_RamdiskExportAsCd = 0x36000006,
		BcdDeviceInteger_RamdiskTftpBlockSize = 0x36000007,
		BcdDeviceInteger_RamdiskTftpWindowSize = 0x36000008,
		BcdDeviceBoolean_RamdiskMulticastEnabled = 0x36000009,
		BcdDeviceBoolean_RamdiskMulticastTftpFallback = 0x3600000A,
		BcdDeviceBoolean_RamdiskTftpVarWindow = 0x3600000B
	}
}
