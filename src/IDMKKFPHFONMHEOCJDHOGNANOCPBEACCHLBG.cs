namespace TalriNex.LicensingHelper
{
	internal static class IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG
	{
		// The state a licence check ends in.
		internal enum MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ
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
