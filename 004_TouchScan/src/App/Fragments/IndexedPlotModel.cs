/*
 * Extends an OxyPlot plot model with an index that is set once at construction; ChartPlotView
 * takes this model.
 */
using OxyPlot;

namespace App.Fragments
{
	class IndexedPlotModel : PlotModel
	{
		private int plotIndex;

		internal IndexedPlotModel(int plotIndex)
		{
			this.PlotIndex = plotIndex;
		}

		internal int PlotIndex
		{
			get
			{
				return plotIndex;
			}
			private set
			{
				plotIndex = value;
			}
		}
	}
}
