/*
 * Lists resume element identifiers as fixed 32-bit codes whose high byte matches the kind in each
 * name: 0x26 Boolean, 0x21 Device, 0x22 String, 0x25 Integer.
 */
using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("33C36119-64F2-48C0-A867-BD068A78ABCD")]
	public enum BcdResumeElementTypes {
		BcdResumeBoolean_UseCustomSettings = 0x26000003,
		BcdResumeBoolean_x86PaeMode = 0x26000004,
		BcdResumeDevice_AssociatedOsDevice = 0x21000005,
		BcdResumeDevice_HiberFileDevice = 0x21000001,
		BcdResumeString_HiberFilePath = 0x22000002,
		BcdResumeBoolean_DebugOptionEnabled = 0x26000006,
		BcdResumeInteger_BootUxPolicy = 0x25000007
	}
}
