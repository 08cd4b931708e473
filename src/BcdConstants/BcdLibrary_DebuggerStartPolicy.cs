using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("10D6946A-7998-4348-B289-1947BD2D6619")]
	public enum BcdLibrary_DebuggerStartPolicy {
		DebuggerStartActive = 0,
		DebuggerStartAutoEnable = 1,
		DebuggerStartDisable = 2
	}
}
