using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("F7248056-DBB7-4508-9D87-4FA403420244")]
	public enum BcdOSLoader_BootStatusPolicy {
		BootStatusPolicyDisplayAllFailures = 0,
		BootStatusPolicyIgnoreAllFailures = 1,
		BootStatusPolicyIgnoreShutdownFailures = 2,
		BootStatusPolicyIgnoreBootFailures = 3,
		BootStatusPolicyIgnoreCheckpointFailures = 4,
		BootStatusPolicyDisplayShutdownFailures = 5,
		BootStatusPolicyDisplayBootFailures = 6,
		BootStatusPolicyDisplayCheckpointFailures = 7
	}
}
