using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("16FD586F-13A5-4E51-870E-FB1D47DA4DA6")]
	public enum BcdLibrary_ConfigAccessPolicy {
		ConfigAccessPolicyDefault = 0,
		ConfigAccessPolicyDisallowMmConfig = 1
	}
}
