using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("0012AD3F-F691-43FD-ACB4-1750FF9C2BD4")]
	public enum BcdOSLoader_DriverLoadFailurePolicy {
		DriverLoadFailurePolicyFatal = 0,
		DriverLoadFailurePolicyUseErrorControl = 1
	}
}
