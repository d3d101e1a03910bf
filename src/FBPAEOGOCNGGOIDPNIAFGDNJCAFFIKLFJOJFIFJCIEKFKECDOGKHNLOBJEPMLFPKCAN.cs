namespace TalriNex.LicensingHelper
{
	// Stand-in for the program's hidden-string helper: it decodes nothing and returns its argument unchanged.
	internal static class FBPAEOGOCNGGOIDPNIAFGDNJCAFFIKLFJOJFIFJCIEKFKECDOGKHNLOBJEPMLFPKCAN
	{
		internal static string INENHDOPIILCIALAPBBBMFJAKGJBNEPMDKFN(string value)
		{
			return value;
		}
	}
}
