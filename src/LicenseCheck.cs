namespace TalriNex.LicensingHelper
{
	internal static class LicenseCheck
	{
		// The state a licence check ends in.
		internal enum State
		{
			None,
			Valid,
			NotFound,
			Invalid,
			Unsigned,
			WrongProduct,
			WrongHardware,
			VirtualMachine,
			Expired,
			DateChanged,
			LimitReached,
			Refused
		}
	}
}
