using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("5382BE6E-95C9-4E92-94E5-4B2807A0EC96")]
	public enum BcdOSLoader_PAEPolicy {
		PaePolicyDefault = 0,
		PaePolicyForceEnable = 1,
		PaePolicyForceDisable = 2
	}
}
