namespace TalriNex.LicensingHelper
{
	// BigNumber's sign and the result of its comparisons.
	internal enum Sign
	{
		Negative = -1,
		Zero = 0,
		Positive = 1
	}
}
