namespace TalriNex.LicensingHelper
{
	// The delegate of ActivationService.ActivateCompleted.
	internal delegate void FBJEGDADOLKAHKDCOBCJDJOONFADOIJCNEME(object sender, AppLicenseProvider.ActivateCompletedEventArgs e);
}
