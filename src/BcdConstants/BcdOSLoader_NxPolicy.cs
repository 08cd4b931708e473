using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("28DDF2D3-C2BF-44DA-AF78-3F0AC9082B02")]
	public enum BcdOSLoader_NxPolicy {
		NxPolicyOptIn = 0,
		NxPolicyOptOut = 1,
		NxPolicyAlwaysOff = 2,
		NxPolicyAlwaysOn = 3
	}
}
