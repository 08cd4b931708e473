using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("52B99711-B9F8-491B-81F3-43017989D8F8")]
	public enum BcdOSLoader_HypervisorDebuggerType {
		HypervisorDebuggerSerial = 0,
		HypervisorDebugger1394 = 1,
		HypervisorDebuggerNet = 3
	}
}
