using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("7E33C4B3-DE33-41F9-92DB-A1E3A3945E54")]
	public enum BcdOSLoader_BootUxPolicy {
		BootUxDisabled = 0,
		BootUxBasic = 1,
		BootUxStandard = 2
	}
}
