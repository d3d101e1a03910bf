using System;
using System.Security.Cryptography;
using System.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TalriNex.LicensingHelper
{
	/// <summary>
	/// Tests run one at a time because they share static state such as ContextInfo.Rsa and
	/// IsLicensed.
	/// </summary>
	public class ProtectionTests
	{
		[Fact]
		public void FrameworkSignatureVerifiesAndAnyChangeFails()
		{
			RSACryptoServiceProvider key = new RSACryptoServiceProvider(1024);
			byte[] data = Encoding.UTF8.GetBytes("licence");
			byte[] signature = key.SignData(data, "MD5");
			AppLicenseProvider.LicenseRsa rsa = AppLicenseProvider.CreateRsa(key.ToXmlString(false), 1024);
			Assert.True(AppLicenseProvider.VerifySignature(rsa, data, signature));
			Assert.False(AppLicenseProvider.VerifySignature(rsa, Encoding.UTF8.GetBytes("licencE"), signature));
			// Flipping one bit of the signature must make verification fail.
			signature[7] ^= 1;
			Assert.False(AppLicenseProvider.VerifySignature(rsa, data, signature));
		}

		[Fact]
		public void KeyTextThatIsNoKeyIsRefused()
		{
			// Key text without a modulus yields null rather than throwing.
			Assert.Null(AppLicenseProvider.CreateRsa("<RSAKeyValue><Exponent>AQAB</Exponent></RSAKeyValue>", 1024));
			// A declared size that does not fit the key text also yields null.
			Assert.Null(AppLicenseProvider.CreateRsa(AppLicenseProvider.PublicKeyXml, 2048));
		}

		[Fact]
		public void ProtectedValuesComeBackAndForeignTextIsRefused()
		{
			Assert.Equal("<a>é</a>", AppLicenseProvider.DecryptText(AppLicenseProvider.EncryptText("<a>é</a>")));
			// Encoding must change the value, and decoding must restore it.
			Assert.NotEqual("636", AppLicenseProvider.EncodeValue("636"));
			Assert.Equal("636", AppLicenseProvider.DecodeValue(AppLicenseProvider.EncodeValue("636")));
			Assert.Null(AppLicenseProvider.DecryptText("not a licence"));
			Assert.Null(AppLicenseProvider.DecryptText("tampered"));
		}

		[Fact]
		public void GeneratorsSeededAlikeAgree()
		{
			AppLicenseProvider first = new AppLicenseProvider();
			AppLicenseProvider second = new AppLicenseProvider();
			first.Seed(42);
			second.Seed(42);
			for (int i = 0; i < 100; i++)
			{
				Assert.Equal(first.NextUInt(), second.NextUInt());
				Assert.Equal(first.NextBool(), second.NextBool());
			}
		}

		[Fact]
		public void BoundedCallsStayInTheirBounds()
		{
			AppLicenseProvider random = new AppLicenseProvider();
			random.Seed(7);
			for (int i = 0; i < 1000; i++)
			{
				Assert.InRange(random.NextInt(10), 0, 9);
				Assert.InRange(random.NextInt(-5, 5), -5, 4);
				// Spanning the whole int range must not overflow, and the upper bound stays
				// exclusive.
				Assert.InRange(random.NextInt(int.MinValue, int.MaxValue), int.MinValue, int.MaxValue - 1);
				// 0.9999999999 stands in for the open upper bound of 1.0.
				Assert.InRange(random.NextDouble(), 0.0, 0.9999999999);
				Assert.InRange(random.NextInt(), 0, int.MaxValue - 1);
			}
		}
	}
}
