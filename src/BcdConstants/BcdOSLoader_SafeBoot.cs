/*
 * Names three safe-mode variants as fixed integer codes, tagged with a Guid for interop.
 */
using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("C7C65422-E94F-47AC-906B-AB655E1BE5DA")]
	public enum BcdOSLoader_SafeBoot {
		SafemodeMinimal = 0,
		SafemodeNetwork = 1,
		SafemodeDsRepair = 2
	}
}
