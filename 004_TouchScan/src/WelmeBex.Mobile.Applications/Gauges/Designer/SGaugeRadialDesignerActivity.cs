/*
 * Runs a designer screen for the radial gauge style: a DashboardGauge2 preview, a value slider
 * that moves its needle, and a spinner that switches a single ScrollView between four editors for
 * the frame, axis, needle and range parts of the style. Each editor is created on its first
 * selection, bound to its part of radialGauge.Style, and then kept; its Changed event makes the
 * preview refresh its cache. The template overrides follow the digital designer's pattern but use
 * ProfileStore's primary entries and a ButtonSpec style. The spinner position is stored in the
 * instance state bundle and restored from it.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using App.Gauges;
using App.Helpers;
using App.Localization;
using GaugeDesigner;
using Exception = System.Exception;

namespace WelmeBex.Mobile.Applications.Gauges.Designer
{
   [Activity(Label = "Style Designer")]
   internal class SGaugeRadialDesignerActivity : TemplateActivity
   {
      private RangeStyleDefinition radialGauge;
      private ScrollView editorContainer;
      private GaugeFrameSettingsView frameEditor;
      private GaugeSettingsView axisEditor;
      private BorderSettingsView needleEditor;
      private GaugeEditorPanel rangeEditor;
      private Spinner editorSelector;
      private DashboardGauge2 gauge;
      protected override void OnCreate(Bundle bundle)
      {
         // Holds this activity and the slider for the value callback. Its fields are filled in as
         // OnCreate proceeds, before the callback is first invoked.
         SliderBinding l = new SliderBinding();
         l.activity = this;
         base.OnCreate(bundle);
         this.SetContentView(Resource.Layout.SGaugeRadialDesigner);
         LinearLayout o = base.FindViewById<LinearLayout>(Resource.Id.SGaugeRadialDesigner_GaugeContainer);
         this.gauge = new DashboardGauge2(new ContextHolder(this), this.radialGauge, new PanelLayoutLocation());
         this.gauge.LayoutParameters = new LinearLayout.LayoutParams(-2, -1);
         o.AddView(this.gauge, 0);
         this.editorContainer = base.FindViewById<ScrollView>(Resource.Id.SGaugeRadialDesigner_ScrollView);
         l.valueSlider = base.FindViewById<SliderRow>(Resource.Id.SGaugeRadialDesigner_ValueSlider);
         l.valueSlider.FindViewById<LinearLayout>(Resource.Id.SliderRow_LinearLayout).SetBackgroundColor(Color.Transparent);
         // The slider range runs from the definition's Caption to its TextModeValue, the same
         // bounds that are passed to the range editor.
         l.valueSlider.SetMinMax((float)this.radialGauge.Caption, (float)this.radialGauge.TextModeValue);
         l.valueSlider.SetTitle(WelmeBex.Resources.General.Strings.ValueText);
         l.valueSlider.HideValueText();
         l.valueSlider.ValueChanged = new Action(l.ApplyValueSlider);
         // Starts at the midpoint. With Caption 0 and TextModeValue 100 this is 0 + 0.5 × 100 =
         // 50; with -20 and 80 it is -20 + 0.5 × 100 = 30.
         l.valueSlider.Value = (float)(this.radialGauge.Caption + 0.5 * (this.radialGauge.TextModeValue - this.radialGauge.Caption));
         // Invoked by hand so the needle starts at the midpoint without waiting for the slider to
         // be moved.
         l.valueSlider.ValueChanged();
         this.editorSelector = base.FindViewById<Spinner>(Resource.Id.SGaugeRadialDesigner_ViewSpinner);
         // The order of these four captions must match cases 0 to 3 in OnEditorSelected.
         string[] m = new string[]{WelmeBex.Resources.Dashboard.Strings.FrameText, WelmeBex.Resources.Dashboard.Strings.AxisText, WelmeBex.Resources.Dashboard.Strings.NeedleText, WelmeBex.Resources.Dashboard.Strings.RangeText};
         ArrayAdapter<string> n = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, m);
         n.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
         this.editorSelector.Adapter = n;
         this.editorSelector.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(this.OnEditorSelected);
         // OnCreate itself creates no editor. The frame editor is created in OnEditorSelected once
         // a selection event for position 0 is delivered.
         this.editorSelector.SetSelection(0);
         // Binds only the editors that already exist. The others are bound when they are first
         // created.
         this.BindEditors();
      }
      
      protected override void OnSaveInstanceState(Bundle outState)
      {
         base.OnSaveInstanceState(outState);
         // Stores which editor is showing, under a key from the string table that
         // OnRestoreInstanceState reads back.
         outState.PutInt(StringTable.ReadTextBlock183(), this.editorSelector.SelectedItemPosition);
      }
      
      protected override void OnRestoreInstanceState(Bundle savedInstanceState)
      {
         base.OnRestoreInstanceState(savedInstanceState);
         // -1 marks a missing key, so a bundle without it leaves the current selection unchanged.
         int l = savedInstanceState.GetInt(StringTable.ReadTextBlock183(), -1);
         if (l >= 0)
         {
            this.editorSelector.SetSelection(l);
         }
         
      }
      
      /// <summary>
      /// Points every editor created so far at the matching part of the current style. This is
      /// needed after LoadTemplate replaces Style, because otherwise the editors still hold the old
      /// parts.
      /// </summary>
      private void BindEditors()
      {
         if (this.frameEditor != null)
         {
            this.frameEditor.BindStyle(this.radialGauge.Style.Gradient);
         }
         
         if (this.axisEditor != null)
         {
            this.axisEditor.Bind(this.radialGauge.Style.Borders);
         }
         
         if (this.needleEditor != null)
         {
            this.needleEditor.Bind(this.radialGauge.Style.Face);
         }
         
         if (this.rangeEditor != null)
         {
            // Besides the style part, the range editor receives the definition's Caption and
            // TextModeValue as its bounds.
            this.rangeEditor.Bind(this.radialGauge.Style.Label, (float)this.radialGauge.Caption, (float)this.radialGauge.TextModeValue);
         }
         
      }
      
      internal override StyleDefinition GetState()
      {
         return this.radialGauge;
      }
      
      protected override void OnTemplateRemoved(string l)
      {
         ProfileStore.DeletePrimary(AppCore.DocumentsDirectory, l);
      }
      
      protected override void SaveTemplate(string l)
      {
         ProfileStore.SavePrimary(AppCore.DocumentsDirectory, l, this.radialGauge.Style);
      }
      
      internal override void LoadTemplate(SettingsBase l)
      {
         // The cast expects a ButtonSpec. This designer refreshes with RefreshCache where the
         // digital designer calls ForceRedraw.
         this.radialGauge.Style = (ButtonSpec)l;
         this.radialGauge.RaiseChanged();
         this.gauge.RefreshCache();
         this.BindEditors();
      }
      
      protected override void WriteState(XmlWriter l, global::System.Globalization.CultureInfo m)
      {
         this.radialGauge.Style.WriteContent(l, m);
      }
      
      protected override void ReadState(XmlNode l, global::System.Globalization.CultureInfo m)
      {
         this.radialGauge = new RangeStyleDefinition();
         this.radialGauge.FromXml(l, m);
      }
      protected override global::System.Collections.Generic.IList<TemplateActivity.TemplateItem> GetUserTemplates()
      {
         global::System.Collections.Generic.IList<ProfileEntry> o = ProfileStore.LoadPrimaryEntries(AppCore.DocumentsDirectory);
         List<TemplateActivity.TemplateItem> l = new List<TemplateActivity.TemplateItem>(o.Count);
         foreach (ProfileEntry n in o)
         {
            l.Add(new SGaugeRadialDesignerActivity.StyleItem() { Template = n, IsRemovable = true });
         }
         
         return l;
      }
      
      protected override global::System.Collections.Generic.IList<TemplateActivity.TemplateItem> GetBuiltInTemplates()
      {
         global::System.Collections.Generic.IList<ProfileEntry> o = ProfileStore.GetPrimaryEntries();
         List<TemplateActivity.TemplateItem> l = new List<TemplateActivity.TemplateItem>(o.Count);
         foreach (ProfileEntry n in o)
         {
            l.Add(new SGaugeRadialDesignerActivity.StyleItem() { Template = n, IsRemovable = false });
         }
         
         return l;
      }
      
      internal static ButtonSpec GetStyleFromIntent(Intent l)
      {
         ButtonSpec m = new ButtonSpec();
         TemplateActivity.RestoreFromIntent(l, m);
         return m;
      }
      
      /// <summary>
      /// Each case creates its editor once, binds it, subscribes its change handler and then shows
      /// it. Later selections reuse the same instance, so the handler is subscribed only once and
      /// the editor keeps its state.
      /// </summary>
      private void OnEditorSelected(object l, AdapterView.ItemSelectedEventArgs m)
      {
         try
         {
            switch (m.Position)
            {
               case 0:
                  
                  if (this.frameEditor == null)
                  {
                     this.frameEditor = new GaugeFrameSettingsView(this, null);
                     this.frameEditor.BindStyle(this.radialGauge.Style.Gradient);
                     this.frameEditor.Changed += new EventHandler(this.OnFrameChanged);
                  }
                  
                  // A ScrollView can hold only one direct child, so the previous editor is removed
                  // before the next one is added.
                  this.editorContainer.RemoveAllViews();
                  this.editorContainer.AddView(this.frameEditor);
                  break;
               
               case 1:
                  
                  if (this.axisEditor == null)
                  {
                     this.axisEditor = new GaugeSettingsView(this, null);
                     this.axisEditor.Bind(this.radialGauge.Style.Borders);
                     this.axisEditor.Changed += new EventHandler(this.OnAxisChanged);
                  }
                  
                  this.editorContainer.RemoveAllViews();
                  this.editorContainer.AddView(this.axisEditor);
                  break;
               
               case 2:
                  
                  if (this.needleEditor == null)
                  {
                     this.needleEditor = new BorderSettingsView(this, null);
                     this.needleEditor.Bind(this.radialGauge.Style.Face);
                     // Only the needle editor has a picker hidden: its second color choice is
                     // removed.
                     this.needleEditor.HideSecondColorPicker();
                     this.needleEditor.Changed += new EventHandler(this.OnNeedleChanged);
                  }
                  
                  this.editorContainer.RemoveAllViews();
                  this.editorContainer.AddView(this.needleEditor);
                  break;
               
               case 3:
                  
                  if (this.rangeEditor == null)
                  {
                     this.rangeEditor = new GaugeEditorPanel(this, null);
                     this.rangeEditor.Bind(this.radialGauge.Style.Label, (float)this.radialGauge.Caption, (float)this.radialGauge.TextModeValue);
                     this.rangeEditor.Changed += new EventHandler(this.OnRangeChanged);
                  }
                  
                  this.editorContainer.RemoveAllViews();
                  this.editorContainer.AddView(this.rangeEditor);
                  break;
               
            }
            
         }
         catch (Exception l1)
         {
            // Failures while building or showing an editor are shown to the user. Failures in the
            // value slider callback are only logged.
            AppCore.ErrorReporter.ShowErrorOnActivity(this, l1);
         }
        
      }
      
      /// <summary>
      /// All four change handlers call RefreshCache, so the preview reflects the edited style
      /// whichever editor made the change.
      /// </summary>
      private void OnFrameChanged(object l, EventArgs m)
      {
         this.gauge.RefreshCache();
      }
      
      private void OnAxisChanged(object l, EventArgs m)
      {
         this.gauge.RefreshCache();
      }
      
      private void OnNeedleChanged(object l, EventArgs m)
      {
         this.gauge.RefreshCache();
      }
      
      private void OnRangeChanged(object l, EventArgs m)
      {
         this.gauge.RefreshCache();
      }
      
      /// <summary>
      /// Entry in the template list. CreateView wraps the stored ButtonSpec in a new
      /// RangeStyleDefinition for a new preview. BindView reuses an existing preview by swapping in
      /// the style and refreshing its cache.
      /// </summary>
      internal class StyleItem : TemplateActivity.TemplateItem
      {
         internal override EditableView CreateView(Context l)
         {
            RangeStyleDefinition m = new RangeStyleDefinition((ButtonSpec)this.Template.Value);
            return new DashboardGauge2(new ContextHolder(l), m, new PanelLayoutLocation());
         }
         
         internal override void BindView(EditableView l)
         {
            DashboardGauge2 m = (DashboardGauge2)l;
            m.ScaleFactor.Style = (ButtonSpec)this.Template.Value;
            m.RefreshCache();
         }
      }

      /// <summary>
      /// Callback state for the value slider. OnCreate sets both fields before it invokes
      /// ApplyValueSlider for the first time.
      /// </summary>
      private sealed class SliderBinding
      {
         public SGaugeRadialDesignerActivity activity;
      
         public SliderRow valueSlider;
         /// <summary>
         /// Sets the preview value from the slider, then calls ResetNeedle and Invalidate. Any
         /// exception is logged and not rethrown.
         /// </summary>
         public void ApplyValueSlider()
         {
            try
            {
               ((EditableView)this.activity.gauge).Lower = this.valueSlider.Value;
               this.activity.gauge.ResetNeedle();
               this.activity.gauge.Invalidate();
            }
            catch (Exception l)
            {
               AppCore.ErrorReporter.LogException(l);
            }
           
         }
      }

   }

}
