/*
 * Names three x2APIC policies as integer codes, where zero, the enum's default value, means
 * Default.
 */
using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("BBDF9516-5FD7-46A3-8BAE-C7BBE13191C8")]
	public enum BcdOSLoader_X2APICPolicy {
		X2APICPolicyDefault = 0,
		X2APICPolicyDisable = 1,
		X2APICPolicyEnable = 2
	}
}
