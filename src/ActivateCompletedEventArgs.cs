using System;

namespace TalriNex.LicensingHelper
{
	internal partial class AppLicenseProvider
	{
		internal partial class ActivateCompletedEventArgs
		{
			/// <summary>
			/// Kept as given; exception, cancelled and userState go to the base.
			/// </summary>
			internal ActivateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
			{
				this.results = results;
			}
		}
	}
}
