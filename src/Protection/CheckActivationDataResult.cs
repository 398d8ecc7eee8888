/*
 * Outcome of an activation-data check: none, ok, or which item was invalid.
 */
namespace Mars.inPhoto.Core.Protection
{
	internal enum CheckActivationDataResult
	{
		None,
		Ok,
		InvalidSerialNumber,
		InvalidActivationCode,
		InvalidAuthenticationCode,
		InvalidHardwareId
	}
}
