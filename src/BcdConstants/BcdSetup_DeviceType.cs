/*
 * Names setup device types as small consecutive integer codes.
 */
using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("58262605-0332-4775-ADE2-233C712AC121")]
	public enum BcdSetup_DeviceType {
		/// <summary>
		/// Because this is explicitly zero, the implicit members run from DeviceBootPartition as 1
		/// to DeviceRamdiskWindowsPartition as 4.
		/// </summary>
		NULL_ENUM_VALUE = 0,
		DeviceBootPartition,
		DeviceWindowsPartition,
		DeviceRamdiskBootPartition,
		DeviceRamdiskWindowsPartition
	}
}
