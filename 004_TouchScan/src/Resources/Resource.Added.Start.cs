#pragma warning disable 1591

// Resource ids the start area's screens use that no Resource.Designer*.cs file holds (written like
// Resource.Added.cs). Values are taken from blocks of their own (ids 0x7f0805xx, strings 0x7f0f05xx)
// so that they clash with no designer value, no literal id of the code and no other area's ids.
namespace WelmeBex.Mobile.Applications {
	
	public partial class Resource {
		
		public partial class String {
			
			// 0x7f0f0500: MainDashboardPagerAdapter: caption of the launcher button of PerformanceActivity
			public const int PerformanceText = 2131690752;
		}
	}
}
