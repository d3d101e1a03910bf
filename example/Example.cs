using System;
using System.ComponentModel;

namespace TalriNex.LicensingHelper
{
	// The protected program's part: it carries the provider's attribute, starts the check and asks for its licence.
	[LicenseProvider(typeof(AppLicenseProvider))]
	internal class Example
	{
		private static void Main()
		{
			AppLicenseProvider.Initialize();
			try
			{
				LicenseManager.Validate(typeof(Example));
			}
			catch (LicenseException exception)
			{
				Console.WriteLine("Refused: " + exception.Message);
			}
			Console.WriteLine("Licensed: " + AppLicenseProvider.IsLicensed);
			Console.WriteLine("Hardware ID: " + AppLicenseProvider.BuildHardwareId(true, true, true, true, true, true, true));
			Console.Write(AppLicenseProvider.GetHardwareSummary());
		}
	}
}
