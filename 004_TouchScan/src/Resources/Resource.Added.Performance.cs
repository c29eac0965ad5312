#pragma warning disable 1591

// Resource ids the performance screens use that no Resource.Designer*.cs file holds (written like
// Resource.Added.cs). Values are taken from a block of their own (drawables 0x7f0707xx) so that they clash
// with no designer value, no literal id of the code and no other area's ids.
namespace WelmeBex.Mobile.Applications {
	
	public partial class Resource {
		
		public partial class Drawable {
			
			// 0x7f070700: the cells of the performance result grids (PerformanceFeatureGridRow strokes and fills their GradientDrawable)
			public const int performance_cell = 2131166976;
		}
	}
}
