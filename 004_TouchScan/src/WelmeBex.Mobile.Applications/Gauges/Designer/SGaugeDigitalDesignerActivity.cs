/*
 * Runs a designer screen for the digital gauge style: a live GaugeView preview, a slider that sets
 * the value the preview displays, and an SGaugeDesignerFrameView that edits the current style. The
 * base TemplateActivity reaches this class through the overrides. ReadState and WriteState move
 * the definition to and from XML. SaveTemplate, OnTemplateRemoved and the two list methods work
 * with ProfileStore's secondary entries, and LoadTemplate swaps in a chosen style. Edits in the
 * frame view raise Changed, which makes the preview redraw.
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
using GaugeDesigner;

namespace WelmeBex.Mobile.Applications.Gauges.Designer
{
   [Activity(Label = "Style Designer", WindowSoftInputMode = SoftInput.StateUnchanged)]
   internal class SGaugeDigitalDesignerActivity : TemplateActivity
   {
      private PaintStyleDefinition digitalGauge;
      private SGaugeDesignerFrameView frameEditor;
      private LinearLayout contentLayout;
      private SliderRow valueSlider;
      private GaugeView gauge;
      protected override void OnCreate(Bundle bundle)
      {
         base.OnCreate(bundle);
         this.SetContentView(Resource.Layout.SGaugeDigitalDesigner);
         this.contentLayout = base.FindViewById<LinearLayout>(Resource.Id.SGaugeDigitalDesiger_GaugeContainer);
         // In this class digitalGauge is assigned only by ReadState. The preview is built around
         // whatever definition it holds at this point.
         this.gauge = new GaugeView(new ContextHolder(this), this.digitalGauge, new PanelLayoutLocation());
         this.gauge.LayoutParameters = new LinearLayout.LayoutParams(-2, -1);
         this.contentLayout.AddView(this.gauge);
         this.valueSlider = new SliderRow(this);
         this.valueSlider.LayoutParameters = new LinearLayout.LayoutParams(-1, -2);
         this.valueSlider.FindViewById<LinearLayout>(Resource.Id.SliderRow_LinearLayout).SetBackgroundColor(Color.Transparent);
         this.valueSlider.SetPadding(10, 10, 10, 4);
         // The preview value range is fixed at -50 to 50, unlike the radial designer, which takes
         // its range from the definition.
         this.valueSlider.SetMinMax(-50, 50);
         this.valueSlider.SetTitle(WelmeBex.Resources.General.Strings.ValueText);
         this.valueSlider.HideValueText();
         this.valueSlider.ValueChanged = new Action(this.OnValueChanged);
         this.valueSlider.Value = 0.0f;
         // The callback is invoked once by hand so the preview shows the starting value of 0
         // before the slider is moved.
         this.valueSlider.ValueChanged();
         this.contentLayout.AddView(this.valueSlider);
         this.frameEditor = base.FindViewById<SGaugeDesignerFrameView>(Resource.Id.SGaugeDigitalDesiger_FrameView);
         // The handler is subscribed before binding, so every edit made after binding redraws the
         // preview.
         this.frameEditor.Changed += new EventHandler(this.OnStyleChanged);
         this.BindEditor();
      }
      
      /// <summary>
      /// Points the frame editor at the style currently in the definition. It is called again after
      /// a template load because the loaded style is a different object.
      /// </summary>
      private void BindEditor()
      {
         this.frameEditor.BindStyle(this.digitalGauge.Style.CurrentStyle);
      }
      
      internal override StyleDefinition GetState()
      {
         return this.digitalGauge;
      }
      
      protected override void OnTemplateRemoved(string l)
      {
         ProfileStore.DeleteSecondary(AppCore.DocumentsDirectory, l);
      }
      
      protected override void SaveTemplate(string l)
      {
         ProfileStore.SaveSecondary(AppCore.DocumentsDirectory, l, this.digitalGauge.Style);
      }
      
      internal override void LoadTemplate(SettingsBase l)
      {
         // The cast expects the loaded settings to be a StandardSkin and throws
         // InvalidCastException for any other type. The editor is re-bound last, so its rows pick
         // up the new style's values.
         this.digitalGauge.Style = (StandardSkin)l;
         this.digitalGauge.RaiseChanged();
         this.gauge.ForceRedraw();
         this.BindEditor();
      }
      
      protected override void WriteState(XmlWriter l, global::System.Globalization.CultureInfo m)
      {
         this.digitalGauge.Style.WriteContent(l, m);
      }
      
      protected override void ReadState(XmlNode l, global::System.Globalization.CultureInfo m)
      {
         this.digitalGauge = new PaintStyleDefinition();
         this.digitalGauge.FromXml(l, m);
      }
      
      protected override global::System.Collections.Generic.IList<TemplateActivity.TemplateItem> GetUserTemplates()
      {
         global::System.Collections.Generic.IList<ProfileEntry> o = ProfileStore.LoadSecondaryEntries(AppCore.DocumentsDirectory);
         List<TemplateActivity.TemplateItem> l = new List<TemplateActivity.TemplateItem>(o.Count);
         foreach (ProfileEntry n in o)
         {
            // User templates come from the documents directory and can be deleted. The built-in
            // ones below are added with IsRemovable set to false.
            l.Add(new SGaugeDigitalDesignerActivity.StyleItem() { Template = n, IsRemovable = true });
         }
         
         return l;
      }
      
      protected override global::System.Collections.Generic.IList<TemplateActivity.TemplateItem> GetBuiltInTemplates()
      {
         global::System.Collections.Generic.IList<ProfileEntry> o = ProfileStore.GetSecondaryEntries();
         List<TemplateActivity.TemplateItem> l = new List<TemplateActivity.TemplateItem>(o.Count);
         foreach (ProfileEntry n in o)
         {
            l.Add(new SGaugeDigitalDesignerActivity.StyleItem() { Template = n, IsRemovable = false });
         }
         
         return l;
      }
      
      /// <summary>
      /// Creates an empty StandardSkin and lets the base class fill it from the intent.
      /// </summary>
      internal static StandardSkin GetStyleFromIntent(Intent l)
      {
         StandardSkin m = new StandardSkin();
         TemplateActivity.RestoreFromIntent(l, m);
         return m;
      }
      
      /// <summary>
      /// Exceptions raised while pushing the value into the preview are logged and swallowed, so
      /// they do not propagate out of the slider callback.
      /// </summary>
      private void OnValueChanged()
      {
         try
         {
            ((EditableView)this.gauge).Lower = this.valueSlider.Value;
            this.gauge.CaptureValue();
            this.gauge.Invalidate();
         }
         catch (Exception l)
         {
            AppCore.ErrorReporter.LogException(l);
         }
        
      }
      
      private void OnStyleChanged(object l, EventArgs m)
      {
         this.gauge.ForceRedraw();
      }
      /// <summary>
      /// Entry in the template list. CreateView wraps the stored StandardSkin in a new definition
      /// for a new preview. BindView reuses an existing preview by swapping in the style and
      /// redrawing.
      /// </summary>
      internal class StyleItem : TemplateActivity.TemplateItem
      {
         internal override EditableView CreateView(Context l)
         {
            PaintStyleDefinition m = new PaintStyleDefinition((StandardSkin)this.Template.Value);
            return new GaugeView(new ContextHolder(l), m, new PanelLayoutLocation());
         }
         
         internal override void BindView(EditableView l)
         {
            GaugeView m = (GaugeView)l;
            m.ScaleFactor.Style = (StandardSkin)this.Template.Value;
            m.ForceRedraw();
         }
      }

   }

}
