using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("667F7E5F-62A1-4D42-84C2-2C54C2C2900E")]
	public enum BcdLibrary_SiPolicy {
		SiPolicyDefault = 0,
		SiPolicyEnable = 1,
		SiPolicyDisable = 2
	}
}
