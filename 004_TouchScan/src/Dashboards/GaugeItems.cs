/*
 * Three dashboard panel items wrap a style definition and a view that exists only between
 * ApplyState and Stop: a digital gauge, a chart gauge and a push button. Each stores its
 * definition at construction, builds its view from a parent in ApplyState and releases it in Stop.
 * Value, readiness and redraw calls read the view field into a local once and do nothing, or
 * report not ready, while it is null. HandleActivation calls ApplyDefault, raises the definition's
 * change notification, then hands over to the base class.
 */
using System;

using WelmeBex.Mobile.Applications;

using App.Gauges;
using App.Helpers;

namespace Dashboards
{
    #region Digital and Graph Gauge Items
    class DigitalGaugeItem : PanelBase
    {
        private PaintStyleDefinition gaugeDefinition;

        /// <summary>
        /// Null before ApplyState and again after Stop; every member that touches it checks for
        /// null first.
        /// </summary>
        private GaugeView gaugeView;

        internal DigitalGaugeItem(ItemModels.LoggableItem gourd,
                   PaintStyleDefinition gauge, PanelLayoutLocation pll, DashboardStore obdLayoutController) :
              base(gourd, pll, obdLayoutController)
        {
            // Stored before ApplyDefault runs, so the definition is already set when defaults are
            // applied.
            this.gaugeDefinition = gauge;

            ApplyDefault();
        }

        internal override GaugeType PanelType
        { get { return GaugeType.DigitalGauge; } }

        internal override StyleDefinition Data
        { get { return this.gaugeDefinition; } }

        internal override EditableView View
        { get { return this.gaugeView; } }

        internal override void ApplyState(ContextHolder parent)
        {
            // A new view is built on every call from parent, the stored definition and Location;
            // View, SetValue, IsReady and Redraw only act once this has run.
            this.gaugeView = new GaugeView(parent, this.gaugeDefinition, this.Location);
        }

        internal override void Stop()
        {
            // The field is cleared before the view is released, so members that copy it see null
            // rather than a released view, and a second Stop finds null and does nothing.
            GaugeView tsdgv = this.gaugeView; this.gaugeView = null;

            if (tsdgv != null)
                tsdgv.ReleaseResources();
        }

        internal override void SetValue(double cycleCount)
        {
            GaugeView tsdgv = this.gaugeView;

            if (tsdgv != null)
                ((EditableView)tsdgv).Lower = cycleCount;
        }
        internal override Boolean IsReady()
        {
            GaugeView tsdgv = this.gaugeView;

            // Ready only when a view exists and that view reports itself interactive.
            return ((tsdgv != null) && tsdgv.IsInteractive());
        }

        internal override void Redraw()
        {
            GaugeView tsdgv = this.gaugeView;

            if (tsdgv != null)
                tsdgv.Invalidate();
        }

        internal override void HandleActivation(Boolean reflow)
        {
            ApplyDefault();

            // Raised after ApplyDefault so listeners see the definition with defaults in place,
            // and before the base class handles the reflow flag.
            this.gaugeDefinition.RaiseChanged();

            base.HandleActivation(reflow);
        }
        
    }

    class GraphGaugeItem : PanelBase
    {
        private MeterStyleDefinition GraphDefinition;

        private ChartGauge chartGauge;

        internal GraphGaugeItem(ItemModels.LoggableItem gourd,
                   MeterStyleDefinition gauge, PanelLayoutLocation pll, DashboardStore obdLayoutController) :
              base(gourd, pll, obdLayoutController)
        {
            this.GraphDefinition = gauge;

            ApplyDefault();
        }

        internal override GaugeType PanelType
        { get { return GaugeType.GraphGauge; } }

        internal override StyleDefinition Data
        { get { return this.GraphDefinition; } }

        internal override EditableView View
        { get { return this.chartGauge; } }


        internal override void ApplyState(ContextHolder parent)
        {
            // Same lifecycle as the digital gauge: the chart view lives from this call until Stop.
            this.chartGauge = new ChartGauge(parent, this.GraphDefinition, this.Location);
        }

        internal override void Stop()
        {
            ChartGauge tsdgv = this.chartGauge; this.chartGauge = null;

            if (tsdgv != null)
                tsdgv.ReleaseResources();
        }

        internal override void SetValue(double cycleCount)
        {
            ChartGauge tsdgv = this.chartGauge;
            
            if (tsdgv != null)
                ((EditableView)tsdgv).Lower = cycleCount;
        }

        /// <summary>
        /// Overridden as empty, so a reset leaves the chart untouched instead of running the base
        /// behaviour.
        /// </summary>
        internal override void ResetValue()
        { }

        internal override Boolean IsReady()
        {
            ChartGauge tsdgv = this.chartGauge;

            return ((tsdgv != null) && tsdgv.IsInteractive());
        }

        internal override void Redraw()
        {
            ChartGauge tsdgv = this.chartGauge;

            if (tsdgv != null)
                tsdgv.Invalidate();
        }

        internal override void HandleActivation(Boolean reflow)
        {
            ApplyDefault();

            this.GraphDefinition.RaiseChanged();

            base.HandleActivation(reflow);
        }
    }
    #endregion

    #region Push Button Item
    class PushButtonItem : PanelBase
    {
        private ActionItem CommandButton;

        private ActionTile pb;

        internal PushButtonItem(ActionItem cBttn, PanelLayoutLocation pll, DashboardStore obdLayoutController) :
            base(null, pll, obdLayoutController)
        {
            this.CommandButton = cBttn;

            ApplyDefault();
        }

        internal override GaugeType PanelType
        { get { return GaugeType.PushButton; } }

        internal override StyleDefinition Data
        { get { return this.CommandButton; } }

        internal override EditableView View
        { get { return this.pb; } }

        internal override void ApplyState(ContextHolder parent)
        {
            // DataPush mode is fixed here, whatever the ActionItem holds.
            this.pb = new ActionTile(parent, CommandButton, this.Location, ActionTile.DisplayMode.DataPush);
        }

        internal override void Stop()
        {
            ActionTile tspb = this.pb;
            // Cleared before release for the same reason as in the gauge items.
            this.pb = null;
            
            if (tspb != null)
                tspb.ReleaseResources();
        }

        /// <summary>
        /// Value updates, resets and text refreshes are all ignored, so feeding data to a button
        /// panel changes nothing on screen.
        /// </summary>
        internal override void SetValue(double cycleCount)
        { }

        internal override void ResetValue()
        { }

        internal override void UpdateValueText()
        { }
        
        internal override Boolean IsReady()
        {
            ActionTile tspb = this.pb;

            return ((tspb != null) && tspb.IsInteractive());
        }

        internal override void Redraw()
        {
            ActionTile tspb = this.pb;

            if (tspb != null)
                tspb.Invalidate();
        }

        /// <summary>
        /// Empty, so the calls from the constructor and HandleActivation apply no defaults for
        /// buttons.
        /// </summary>
        protected override void ApplyDefault()
        { }

        internal override void HandleActivation(Boolean reflow)
        {
            ApplyDefault();

            // Still notifies listeners of the ActionItem on every activation even though no
            // defaults were applied.
            this.CommandButton.RaiseChanged();

            base.HandleActivation(reflow);
        }
        
    }
    #endregion
    
}
