namespace TalriNex.LicensingHelper
{
	// The delegate of ActivationService.ActivateCompleted.
	internal delegate void ActivateCompletedEventHandler(object sender, AppLicenseProvider.ActivateCompletedEventArgs e);
}
