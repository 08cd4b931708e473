using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("A236A7CE-EB9F-4477-BAA2-46A93F0A593D")]
	public enum BcdOSLoader_HypervisorLaunchType {
		HypervisorLaunchOff = 0,
		HypervisorLaunchAuto = 1
	}
}
