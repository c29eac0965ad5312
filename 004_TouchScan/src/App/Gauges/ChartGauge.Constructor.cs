using WelmeBex.Mobile.Applications;
using App.Helpers;

namespace App.Gauges
{
    partial class ChartGauge
    {
        readonly RollingStatistics step = new RollingStatistics();

        internal ChartGauge(ContextHolder context, MeterStyleDefinition configuration, PanelLayoutLocation panelLayoutLocation)
            : base(context, configuration = configuration ?? new MeterStyleDefinition(), panelLayoutLocation)
        {
            ApplyConfiguration(configuration);
        }
    }
}
