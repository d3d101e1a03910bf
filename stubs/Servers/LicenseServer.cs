// Stand-in for the network licence server (WCF over net.tcp, SecurityMode.None): it reads each seat
// request and refuses it with a message; it never grants a seat.
using System;
using System.ServiceModel;

namespace TalriNex.LicensingHelper
{
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
	internal class LicenseServer : hKbV0NIkrxmjDtgaD7cJbeLP
	{
		public bool Open(ulong serialNumber, byte[] signatureData, Guid computerId, int productCode, string fullName, int offlineActivated, out string message)
		{
			message = string.Format("No seat for licence {0} of product {1} on {2}", serialNumber, productCode, computerId);
			return false;
		}

		public void Close(ulong serialNumber, Guid computerId)
		{
		}

		internal static ServiceHost Start(string address)
		{
			ServiceHost host = new ServiceHost(new LicenseServer());
			host.AddServiceEndpoint(typeof(hKbV0NIkrxmjDtgaD7cJbeLP), new NetTcpBinding(SecurityMode.None), address);
			host.Open();
			return host;
		}
	}
}
