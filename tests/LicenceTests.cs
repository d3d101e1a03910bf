using System.ComponentModel;
using System.Text;
using System.Xml;
using Xunit;

namespace TalriNex.LicensingHelper
{
	public class LicenceTests
	{
		[LicenseProvider(typeof(AppLicenseProvider))]
		public class Marked
		{
		}

		public class Granted
		{
		}

		[Fact]
		public void MarkedTypeWithoutLicenceIsRefused()
		{
			// Marked carries the provider attribute but no licence is supplied, so Validate throws
			// with the first message.
			LicenseException exception = Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(Marked)));
			Assert.Equal(AppLicenseProvider.Messages.Message1, exception.Message);
		}

		[Fact]
		public void ForeignAndUnsignedTextAreRefusedWithTheirReasons()
		{
			// The node name is encoded the same way Make encodes it.
			string root = XmlConvert.EncodeLocalName(AppLicenseProvider.LicenseNodeName);
			Assert.Equal("Invalid", Licences.Check("not a licence"));
			// This text decrypts and parses, but its signature does not verify, so the reason is
			// Unsigned, not Invalid.
			Assert.Equal("Unsigned", Licences.Check(AppLicenseProvider.EncryptText("<" + root + "><ProductCode>1718264361</ProductCode><Signature>AAAA</Signature></" + root + ">")));
		}

		[Theory]
		[InlineData("<ProductCode>1</ProductCode>", "WrongProduct")]
		[InlineData("<ExpiryDate>2020-01-01</ExpiryDate>", "Expired")]
		[InlineData("<CheckOs>true</CheckOs><HardwareId>0000-1111</HardwareId>", "WrongHardware")]
		public void SignedLicenceBreakingATermIsRefused(string fields, string reason)
		{
			Assert.Equal(reason, Licences.Check(Licences.Make(fields)));
		}

		[Fact]
		public void SignedLicenceIsGrantedAndItsModulesRead()
		{
			string module = XmlConvert.EncodeLocalName(AppLicenseProvider.ModuleNodeName);
			string hardwareId = AppLicenseProvider.BuildHardwareId(false, false, false, false, true, false, true);
			string licence = Licences.Make("<CheckMac>true</CheckMac><CheckOs>true</CheckOs><HardwareId>" + hardwareId + "</HardwareId><ExpiryDate>2099-01-01</ExpiryDate><" + module + ">3,true,false,1,0,false,true</" + module + ">");
			License license = new AppLicenseProvider().GetLicenseCore(LicenseManager.CurrentContext, typeof(Granted), null, true, true, true, false, null, null, Encoding.UTF8.GetBytes(licence), true, false, true);
			Assert.Equal(licence, license.LicenseKey);
			Assert.True(AppLicenseProvider.IsLicensed);
			Assert.InRange(AppLicenseProvider.DaysRemaining, 26000, 27000);
			bool[] flags = new bool[6];
			// Module 3 lists its id, then six flags in order: "true,false,1,0,false,true" reads as
			// true, false, true, false, false, true.
			Assert.True(AppLicenseProvider.ReadModuleFlags(3, AppLicenseProvider.CurrentContext, ref flags[0], ref flags[1], ref flags[2], ref flags[3], ref flags[4], ref flags[5]));
			Assert.Equal(new bool[] { true, false, true, false, false, true }, flags);
			// The licence has no module 4, so the read fails.
			Assert.False(AppLicenseProvider.ReadModuleFlags(4, AppLicenseProvider.CurrentContext, ref flags[0], ref flags[1], ref flags[2], ref flags[3], ref flags[4], ref flags[5]));
		}
	}
}
