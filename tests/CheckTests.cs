using System.ComponentModel;
using System.Text;
using Xunit;

namespace TalriNex.LicensingHelper
{
	public class CheckTests
	{
		[Fact]
		public void ChecksTickingOnAValidLicenceCountAnAttemptAndKeepIt()
		{
			string licence = Licences.Make("<ExpiryDate>2099-01-01</ExpiryDate>");
			Assert.NotNull(new AppLicenseProvider().GetLicenseCore(LicenseManager.CurrentContext, typeof(CheckTests), null, true, false, false, false, null, null, Encoding.UTF8.GetBytes(licence), true, false, true));
			AppLicenseProvider.SecurityInfo securityInfo = null;
			// Parses the same licence text into the security info the three checks share.
			AppLicenseProvider.ReadSecurityInfo(ref securityInfo, licence, true);
			AppLicenseProvider.TypeCheck typeCheck = new AppLicenseProvider.TypeCheck(AppLicenseProvider.CurrentContext, securityInfo, typeof(CheckTests), AppLicenseProvider.EncryptionKey, AppLicenseProvider.EncryptionVector);
			AppLicenseProvider.ModuleCheck moduleCheck = new AppLicenseProvider.ModuleCheck(AppLicenseProvider.CurrentContext, securityInfo, typeof(CheckTests), AppLicenseProvider.EncryptionKey, AppLicenseProvider.EncryptionVector);
			AppLicenseProvider.ExpiryCheck expiryCheck = new AppLicenseProvider.ExpiryCheck(AppLicenseProvider.CurrentContext, securityInfo, typeof(CheckTests), AppLicenseProvider.EncryptionKey, AppLicenseProvider.EncryptionVector);
			typeCheck.OnTick(null);
			moduleCheck.OnTick(null);
			expiryCheck.OnTick(null);
			// Each check ticks once on a valid, unexpired licence, so each counts one attempt and
			// none fails.
			Assert.Equal(new int[] { 1, 1, 1, 0 }, new int[] { typeCheck.Counter.Attempts, moduleCheck.Counter.Attempts, expiryCheck.Counter.Attempts, typeCheck.Counter.Failures + moduleCheck.Counter.Failures + expiryCheck.Counter.Failures });
			// Ticking does not revoke a licence that passes every check.
			Assert.True(AppLicenseProvider.IsLicensed);
		}
	}
}
