using Xunit;

namespace TalriNex.LicensingHelper
{
	public class HardwareTests
	{
		[Fact]
		public void IdIsStableAndFollowsTheSelectedComponents()
		{
			string id = AppLicenseProvider.BuildHardwareId(true, true, true, true, true, true, true);
			Assert.Equal(id, AppLicenseProvider.BuildHardwareId(true, true, true, true, true, true, true));
			// Eight groups of four uppercase hex digits, joined by hyphens.
			Assert.Matches("^([0-9A-F]{4}-){7}[0-9A-F]{4}$", id);
			string machine = "cpu|bios|board|disk|mac|volume|os";
			string all = AppLicenseProvider.BuildHardwareKeyFor(machine, true, true, true, true, true, true);
			// Clearing one flag changes the key, as does a different MAC field.
			Assert.NotEqual(all, AppLicenseProvider.BuildHardwareKeyFor(machine, true, false, true, true, true, true));
			Assert.NotEqual(all, AppLicenseProvider.BuildHardwareKeyFor("cpu|bios|board|disk|other mac|volume|os", true, true, true, true, true, true));
			// With the first flag off, the CPU field has no effect on the key.
			Assert.Equal(AppLicenseProvider.BuildHardwareKeyFor(machine, false, true, true, true, true, true), AppLicenseProvider.BuildHardwareKeyFor("other cpu|bios|board|disk|mac|volume|os", false, true, true, true, true, true));
		}

		[Fact]
		public void PlaceholdersAreNoIdsAndHypervisorNamesAreVirtual()
		{
			Assert.True(AppLicenseProvider.IsValidId("WD-WCC4N1234567"));
			// Whitespace, board placeholder text and an all-zero UUID count as no id.
			Assert.False(AppLicenseProvider.IsValidId(" "));
			Assert.False(AppLicenseProvider.IsValidId("To be filled by O.E.M."));
			Assert.False(AppLicenseProvider.IsValidId("00000000-0000-0000-0000-000000000000"));
			Assert.True(AppLicenseProvider.IsVirtualId("VMware-56 4d 8a"));
			Assert.True(AppLicenseProvider.IsVirtualId("QEMU HARDDISK"));
			Assert.False(AppLicenseProvider.IsVirtualId("WD-WCC4N1234567"));
		}
	}
}
