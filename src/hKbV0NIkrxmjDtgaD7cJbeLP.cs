using System;
using System.ServiceModel;

namespace TalriNex.LicensingHelper
{
	// The network licence server's contract: a seat for a licence on a machine, asked for and given back.
	[ServiceContract]
	internal interface hKbV0NIkrxmjDtgaD7cJbeLP
	{
		[OperationContract]
		bool Open(ulong serialNumber, byte[] signatureData, Guid computerId, int productCode, string fullName, int offlineActivated, out string message);

		[OperationContract]
		void Close(ulong serialNumber, Guid computerId);
	}
}
