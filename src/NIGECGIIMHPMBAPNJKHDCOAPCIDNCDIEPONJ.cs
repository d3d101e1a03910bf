namespace TalriNex.LicensingHelper
{
	// BigNumber's sign and the result of its comparisons.
	internal enum NIGECGIIMHPMBAPNJKHDCOAPCIDNCDIEPONJ
	{
		Negative = -1,
		Zero = 0,
		Positive = 1
	}
}
