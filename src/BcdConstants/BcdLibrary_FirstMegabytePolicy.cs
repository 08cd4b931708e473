using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("48ADE06A-29E3-40B7-9A2E-0C53E7749101")]
	public enum BcdLibrary_FirstMegabytePolicy {
		FirstMegabytePolicyUseNone = 0,
		FirstMegabytePolicyUseAll = 1,
		FirstMegabytePolicyUsePrivate = 2
	}
}
