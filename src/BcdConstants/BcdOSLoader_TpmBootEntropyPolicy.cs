/*
 * Names three TPM boot entropy policies: a default, a forced disable and a forced enable.
 */
using System.Runtime.InteropServices;

namespace BcdConstants {
	[Guid("58535AB6-31DA-43FE-8D87-3DE008476916")]
	public enum BcdOSLoader_TpmBootEntropyPolicy {
		/// <summary>
		/// Zero is the enum's default value, so an unset field of this type reads as Default.
		/// </summary>
		TpmBootEntropyPolicyDefault = 0,
		TpmBootEntropyPolicyForceDisable = 1,
		TpmBootEntropyPolicyForceEnable = 2
	}
}
