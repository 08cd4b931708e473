using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("E7EE8E4C-8EA3-49F7-A724-E51D89489FE8")]
	public enum BcdMemDiag_TestMix {
		TestMixBasic = 0,
		TestMixExtended = 1
	}
}
