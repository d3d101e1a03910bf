using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace TalriNex.LicensingHelper
{
	// Licences signed with the tests' own key, which only the tests put into ContextInfo.Rsa.
	internal static class Licences
	{
		private static RSACryptoServiceProvider key = new RSACryptoServiceProvider(1024);

		static Licences()
		{
			// Set once in the static constructor, so every licence made here verifies against the
			// key that signed it.
			AppLicenseProvider.ContextInfo.Rsa = AppLicenseProvider.CreateRsa(key.ToXmlString(false), 1024);
		}

		internal static string Make(string fields)
		{
			string root = XmlConvert.EncodeLocalName(AppLicenseProvider.LicenseNodeName);
			XmlDocument document = new XmlDocument();
			document.LoadXml("<" + root + "><ProductCode>1718264361</ProductCode><AllowVirtualMachine>true</AllowVirtualMachine><SerialNumber>42</SerialNumber>" + fields + "</" + root + ">");
			XmlElement signature = document.CreateElement("Signature");
			// The signature covers the XML as it stands before the Signature element is appended.
			signature.InnerText = Convert.ToBase64String(key.SignData(Encoding.UTF8.GetBytes(document.OuterXml), "MD5"));
			document.DocumentElement.AppendChild(signature);
			return AppLicenseProvider.EncryptText(document.OuterXml);
		}

		internal static string Check(string licence)
		{
			LicenseCheck.State state = LicenseCheck.State.None;
			// A fresh ContextInfo is passed, and the name of the resulting state is the refusal
			// reason.
			AppLicenseProvider.ValidateLicense(Encoding.UTF8.GetBytes(licence), AppLicenseProvider.EncryptionKey, AppLicenseProvider.EncryptionVector, new AppLicenseProvider.ContextInfo(), null, ref state, true);
			return state.ToString();
		}
	}
}
