using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("709ED820-0080-4CEF-8DDB-4910F6EE371E")]
	public enum BcdLibrary_DebuggerType {
		DebuggerSerial = 0,
		Debugger1394 = 1,
		DebuggerUsb = 2,
		DebuggerNet = 3,
		DebuggerLocal = 4
	}
}
