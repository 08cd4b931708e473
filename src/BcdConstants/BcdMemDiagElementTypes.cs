using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("43359075-E2B3-4A61-B5CF-6A9DC8F97312")]
	public enum BcdMemDiagElementTypes {
		BcdMemDiagInteger_PassCount = 0x25000001,
		BcdMemDiagInteger_TestMix = 0x25000002,
		BcdMemDiagInteger_FailureCount = 0x25000003,
		BcdMemDiagInteger_TestToFail = 0x25000004
	}
}
