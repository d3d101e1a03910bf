namespace TalriNex.LicensingHelper
{
	// Stand-in for the program's hidden message table: it decodes nothing and returns the message's id in decimal.
	internal static class DJONBJGKFBMHIINDNKALBOBJFIMEEJJIBJMA
	{
		internal static class JFAPANBDMFNIMDDBPFHCFKOMCCLLGBFGBNMH
		{
			internal static string KMGONFLBEHGMHKGKEPBKKPPDADEENGIKDIAF(int id)
			{
				return id.ToString();
			}
		}
	}
}
