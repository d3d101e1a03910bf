using System;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using Xunit;

namespace TalriNex.LicensingHelper
{
	public class ServerTests
	{
		[Fact]
		public void LicenceServerRefusesTheSeatWithItsMessage()
		{
			// The client below is given this same address, and the port must be free.
			ServiceHost host = LicenseServer.Start("net.tcp://127.0.0.1:18732/");
			AppLicenseProvider.ContextInfo contextInfo = new AppLicenseProvider.ContextInfo();
			contextInfo.ServerAddress = "net.tcp://127.0.0.1:18732/";
			LicenseCheck.State state = LicenseCheck.State.None;
			string message;
			bool granted = AppLicenseProvider.ValidateLicenseOnline(Encoding.UTF8.GetBytes(Licences.Make(string.Empty)), AppLicenseProvider.EncryptionKey, contextInfo, null, ref state, true, false, out message, SecurityMode.None, null);
			host.Close();
			Assert.False(granted);
			Assert.Equal("Refused", state.ToString());
			// The message names the serial number and product code that the licence carries.
			Assert.StartsWith("No seat for licence 42 of product 1718264361", message);
		}

		[Fact]
		public void ActivationIsRefusedSynchronouslyAndThroughTheEvent()
		{
			HttpListener listener = ActivationServer.Start("http://127.0.0.1:18731/");
			AppLicenseProvider.SecurityInfo securityInfo = null;
			AppLicenseProvider.ReadSecurityInfo(ref securityInfo, Licences.Make(string.Empty), true);
			// The request text is Base64, and Activate takes its bytes.
			byte[] request = Convert.FromBase64String(securityInfo.BuildRequest(AppLicenseProvider.EncryptionKey, AppLicenseProvider.EncryptionVector));
			AppLicenseProvider.ActivationService service = new AppLicenseProvider.ActivationService("http://127.0.0.1:18731/");
			SoapException refusal = Assert.ThrowsAny<SoapException>(() => service.Activate(request));
			// The server decrypts the license element and echoes it, so serial and product code
			// appear in the fault.
			Assert.Contains("42|1718264361|", refusal.Message);
			ManualResetEvent done = new ManualResetEvent(false);
			Exception error = null;
			service.ActivateCompleted += (sender, e) =>
			{
				error = e.Error;
				done.Set();
			};
			service.ActivateAsync(request);
			// Waits at most ten seconds for the completed event.
			Assert.True(done.WaitOne(10000));
			listener.Close();
			// Through the event, the fault arrives as Error instead of being thrown.
			Assert.IsAssignableFrom<SoapException>(error);
		}
	}
}
