/*
 * Lists setup-template element identifiers as 32-bit codes whose high byte matches the kind in
 * each name: 0x46 Boolean, 0x45 Integer, 0x42 String.
 */
using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("3DDDE433-7343-4B67-B5E7-F66742892B6B")]
	public enum BcdSetupTemplateElementTypes {
		BcdSetupBoolean_OmitOsLoaderElements = 0x46000004,
		BcdSetupBoolean_RecoveryOs = 0x46000010,
		BcdSetupInteger_DeviceType = 0x45000001,
		BcdSetupString_ApplicationRelativePath = 0x42000002,
		BcdSetupString_RamdiskDeviceRelativePath = 0x42000003
	}
}
