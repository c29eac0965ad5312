/*
 * Builds a settings panel for one gauge frame style. The constructors inflate the layout, and
 * BindStyle then finds each picker, slider and checkbox row in it, loads the row from the style,
 * and sets the row's callback. Each callback is a method on a small handler object that copies the
 * row's value back into the style and raises Changed. FrameHandlers holds the view and the style
 * cast to GlowEffect. AlternateColorHandler and ValueVisibleHandler add the style cast to
 * IAlternateInnerColorStyle or IValueVisibility. A row is set to Gone instead of bound when the
 * style lacks that capability or when HideValueStyle or HideValueFrameStyle turns its section off.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using App.Gauges;
using App.Localization;
using GaugeDesigner;

namespace WelmeBex.Mobile.Applications.Gauges.Designer
{
   public class SGaugeDesignerFrameView : LinearLayout
   {
      /// <summary>
      /// The style being edited. Every FrameHandlers setter writes into it through this field, and
      /// each BindStyle call replaces it.
      /// </summary>
      private ShadowEffect style;
      private ColorPickerRow innerColorRow;
      private ColorPickerRow alternateInnerColorRow;
      private ColorPickerRow outerColorRow;
      private SliderRow widthSlider;
      private SliderRow flatnessSlider;
      private ColorPickerRow primaryColorRow;
      private ColorPickerRow secondaryColorRow;
      private ColorPickerRow fontColorRow;
      private SliderRow fontScaleSlider;
      /// <summary>
      /// Protected so subclasses can reach the title position slider. Like every row field, it
      /// stays null until BindStyle has run.
      /// </summary>
      protected SliderRow positionSlider;
      private CheckBox valueVisibleCheckBox;
      private ColorPickerRow valueColorRow;
      private SliderRow valueFontScaleSlider;
      protected SliderRow valuePositionSlider;
      private ColorPickerRow valueFrameColorRow;
      private SliderRow valueFrameFontScaleSlider;
      protected SliderRow valueFramePositionSlider;
      /// <summary>
      /// Read only inside BindStyle, so it must be set before that call. Changing it afterwards
      /// does not show or hide rows that are already bound.
      /// </summary>
      private bool hideValueStyle;
      internal bool HideValueStyle
      {
         get { return this.hideValueStyle; }
         set { this.hideValueStyle = value; }
      }
   
      /// <summary>
      /// Controls the units rows the way HideValueStyle controls the value rows, and is likewise
      /// read only during BindStyle.
      /// </summary>
      private bool hideValueFrameStyle;
      internal bool HideValueFrameStyle
      {
         get { return this.hideValueFrameStyle; }
         set { this.hideValueFrameStyle = value; }
      }

      /// <summary>
      /// Runtime constructor used when a managed wrapper is made for an existing Java view. It
      /// inflates the layout the same way as the other two constructors.
      /// </summary>
      protected SGaugeDesignerFrameView(IntPtr l, Android.Runtime.JniHandleOwnership m) : base(l, m)
      {
         this.InflateLayout();
      }
      
      public SGaugeDesignerFrameView(Context context, IAttributeSet attrs) : base(context, attrs)
      {
         this.InflateLayout();
      }
      
      public SGaugeDesignerFrameView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
      {
         this.InflateLayout();
      }
      
      /// <summary>
      /// Inflates the layout with this view as its root, which gives BindStyle the child rows to
      /// find by ID. Because this method is virtual and called from the constructors, an override
      /// runs before the subclass constructor body.
      /// </summary>
      protected virtual void InflateLayout()
      {
         ((global::Android.Views.LayoutInflater)this.Context.GetSystemService(StringTable.DecodeText013())).Inflate(Resource.Layout.SGaugeDesignerFrameView, this);
      }
      
      /// <summary>
      /// Each call creates a fresh set of handler objects and replaces the row callbacks, so
      /// binding again after a template load points the rows at the new style. No branch here sets
      /// a Gone row back to Visible, except the alternate inner color row.
      /// </summary>
      internal virtual void BindStyle(ShadowEffect l)
      {
         // One FrameHandlers instance serves all rows of this bind. The other two handler objects
         // reach the view and its setters through it.
         SGaugeDesignerFrameView.FrameHandlers m = new SGaugeDesignerFrameView.FrameHandlers();
         m.frameView = this;
         this.style = l;
         SGaugeDesignerFrameView.AlternateColorHandler n = new SGaugeDesignerFrameView.AlternateColorHandler();
         n.handlers = m;
         // Rows are looked up by ID in the inflated layout. If the layout lacked one of these IDs,
         // the field would be null and the next line would throw.
         this.innerColorRow = base.FindViewById<ColorPickerRow>(Resource.Id.SGaugeDesignerFrameView_BackgroundInnerColorPicker);
         this.innerColorRow.SetCaption(WelmeBex.Resources.Dashboard.Strings.InnerColorText);
         this.innerColorRow.Color = this.style.PrimaryColor;
         this.innerColorRow.onColorChanged = new Action(n.handlers.SetInnerColor);
         ShadowEffect o = this.style;
         // Null when the style has no alternate inner color. In that case the alternate row is
         // left as the layout or an earlier bind left it.
         n.hasAlternateInnerBackgroundColor = o as IAlternateInnerColorStyle;
         if (n.hasAlternateInnerBackgroundColor != null)
         {
            this.alternateInnerColorRow = base.FindViewById<ColorPickerRow>(Resource.Id.SGaugeDesignerFrameView_AlternateBackgroundInnerColorPicker);
            // The caption is the inner color caption with a suffix appended.
            // SetAlternateInnerTitle can replace it later.
            this.alternateInnerColorRow.SetCaption(WelmeBex.Resources.Dashboard.Strings.InnerColorText + StringTable.ReadTextBlock184());
            this.alternateInnerColorRow.Visibility = ViewStates.Visible;
            this.alternateInnerColorRow.Color = n.hasAlternateInnerBackgroundColor.AlternateInnerBackgroundColor;
            this.alternateInnerColorRow.onColorChanged = new Action(n.SetAlternateInnerColor);
         }
         
         this.outerColorRow = base.FindViewById<ColorPickerRow>(Resource.Id.SGaugeDesignerFrameView_BackgroundOuterColorPicker);
         this.outerColorRow.SetCaption(WelmeBex.Resources.Dashboard.Strings.OuterColorText);
         this.outerColorRow.Color = this.style.SecondaryColor;
         this.outerColorRow.onColorChanged = new Action(n.handlers.SetOuterColor);
         this.widthSlider = base.FindViewById<SliderRow>(Resource.Id.SGaugeDesignerFrameView_BevelWidth);
         this.widthSlider.SetTitle(WelmeBex.Resources.General.Strings.WidthText);
         // Width runs from 0 to 0.25. The other sliders use 0 to 1 for flatness and positions, and
         // 0.02 to 0.5 for font scales.
         this.widthSlider.SetMinMax(0.0f, 0.25f);
         this.widthSlider.Value = this.style.TertiaryWidth;
         this.widthSlider.ValueChanged = new Action(m.SetWidth);
         this.flatnessSlider = base.FindViewById<SliderRow>(Resource.Id.SGaugeDesignerFrameView_BevelFlatness);
         this.flatnessSlider.SetTitle(WelmeBex.Resources.Dashboard.Strings.FlatnessText);
         this.flatnessSlider.SetMinMax(0.0f, 1.0f);
         this.flatnessSlider.Value = this.style.QuaternaryWidth;
         this.flatnessSlider.ValueChanged = new Action(m.SetFlatness);
         this.primaryColorRow = base.FindViewById<ColorPickerRow>(Resource.Id.SGaugeDesignerFrameView_BevelColor1Picker);
         // The caption is built from a format string with the general color caption as its
         // argument. The second bevel color row does the same with another format string.
         this.primaryColorRow.SetCaption(string.Format(StringTable.ReadTextBlock185(), WelmeBex.Resources.General.Strings.ColorText));
         this.primaryColorRow.Color = this.style.SenaryColor;
         this.primaryColorRow.onColorChanged = new Action(m.SetPrimaryColor);
         this.secondaryColorRow = base.FindViewById<ColorPickerRow>(Resource.Id.SGaugeDesignerFrameView_BevelColor2Picker);
         this.secondaryColorRow.SetCaption(string.Format(StringTable.ReadTextBlock186(), WelmeBex.Resources.General.Strings.ColorText));
         this.secondaryColorRow.Color = this.style.SeptenaryColor;
         this.secondaryColorRow.onColorChanged = new Action(m.SetSecondaryColor);
         this.fontColorRow = base.FindViewById<ColorPickerRow>(Resource.Id.SGaugeDesignerFrameView_TitleColorPicker);
         this.fontColorRow.SetCaption(WelmeBex.Resources.General.Strings.ColorText);
         this.fontColorRow.Color = this.style.OctonaryColor;
         this.fontColorRow.onColorChanged = new Action(m.SetColor);
         this.fontScaleSlider = base.FindViewById<SliderRow>(Resource.Id.SGaugeDesignerFrameView_TitleFontScale);
         this.fontScaleSlider.SetTitle(WelmeBex.Resources.Dashboard.Strings.FontScaleText);
         this.fontScaleSlider.SetMinMax(0.02f, 0.5f);
         this.fontScaleSlider.Value = this.style.QuinaryWidth;
         this.fontScaleSlider.ValueChanged = new Action(m.SetFontScale);
         this.positionSlider = base.FindViewById<SliderRow>(Resource.Id.SGaugeDesignerFrameView_TitlePosition);
         this.positionSlider.SetTitle(WelmeBex.Resources.Dashboard.Strings.PositionText);
         this.positionSlider.SetMinMax(0.0f, 1.0f);
         this.positionSlider.Value = this.style.SenaryWidth;
         this.positionSlider.ValueChanged = new Action(m.SetPosition);
         // Null unless the style is a GlowEffect. This single field decides whether both the value
         // section and the units section below are shown.
         m.valueFrameStyle = this.style as GlowEffect;
         SGaugeDesignerFrameView.ValueVisibleHandler p = new SGaugeDesignerFrameView.ValueVisibleHandler();
         p.handlers = m;
         this.valueVisibleCheckBox = base.FindViewById<CheckBox>(Resource.Id.SGaugeDesignerFrameView_ValueVisibleCheckbox);
         // When HideValueStyle is true, hasValueVisible stays null, so the checkbox is hidden even
         // if the style supports value visibility.
         if (this.HideValueStyle == false)
         {
            o = this.style;
            p.hasValueVisible = o as IValueVisibility;
         }
         
         if (p.hasValueVisible != null)
         {
            this.valueVisibleCheckBox.Text = WelmeBex.Resources.Dashboard.Strings.VisibleText;
            // Checked is set before this call's listener is attached, so loading the current value
            // does not trigger the new handler.
            this.valueVisibleCheckBox.Checked = p.hasValueVisible.ValueVisible;
            this.valueVisibleCheckBox.SetOnCheckedChangeListener(new CheckedChangeListener(new Action<bool>(p.SetValueVisible)));
         }
         else
         {
            // Gone takes the checkbox out of the layout as well as hiding it, so it leaves no gap.
            this.valueVisibleCheckBox.Visibility = ViewStates.Gone;
         }
         
         this.valueColorRow = base.FindViewById<ColorPickerRow>(Resource.Id.SGaugeDesignerFrameView_ValueColorPicker);
         // The row is shown only when value styling is not hidden and the style is a GlowEffect.
         // The font scale and position rows below repeat the same test.
         if (this.HideValueStyle == false && p.handlers.valueFrameStyle != null)
         {
            this.valueColorRow.SetCaption(WelmeBex.Resources.General.Strings.ColorText);
            this.valueColorRow.Color = p.handlers.valueFrameStyle.QuaternaryColor;
            this.valueColorRow.onColorChanged = new Action(p.handlers.SetValueColor);
         }
         else
         {
            this.valueColorRow.Visibility = ViewStates.Gone;
         }
         
         this.valueFontScaleSlider = base.FindViewById<SliderRow>(Resource.Id.SGaugeDesignerFrameView_ValueFontScale);
         if (this.HideValueStyle == false && p.handlers.valueFrameStyle != null)
         {
            this.valueFontScaleSlider.SetTitle(WelmeBex.Resources.Dashboard.Strings.FontScaleText);
            this.valueFontScaleSlider.SetMinMax(0.02f, 0.5f);
            this.valueFontScaleSlider.Value = p.handlers.valueFrameStyle.SecondaryWidth;
            this.valueFontScaleSlider.ValueChanged = new Action(p.handlers.SetValueFontScale);
         }
         else
         {
            this.valueFontScaleSlider.Visibility = ViewStates.Gone;
         }
         
         this.valuePositionSlider = base.FindViewById<SliderRow>(Resource.Id.SGaugeDesignerFrameView_ValuePosition);
         if (this.HideValueStyle == false && p.handlers.valueFrameStyle != null)
         {
            this.valuePositionSlider.SetTitle(WelmeBex.Resources.Dashboard.Strings.PositionText);
            this.valuePositionSlider.SetMinMax(0.0f, 1.0f);
            this.valuePositionSlider.Value = p.handlers.valueFrameStyle.Enabled;
            this.valuePositionSlider.ValueChanged = new Action(p.handlers.SetValuePosition);
         }
         else
         {
            this.valuePositionSlider.Visibility = ViewStates.Gone;
         }
         
         // This is the negation of the test used for the three value rows, so the section label is
         // hidden exactly when they are.
         if (this.HideValueStyle == true || p.handlers.valueFrameStyle == null)
         {
            base.FindViewById<TextView>(Resource.Id.SGaugeDesignerFrameView_ValueLabel).Visibility = ViewStates.Gone;
         }
         
         this.valueFrameColorRow = base.FindViewById<ColorPickerRow>(Resource.Id.SGaugeDesignerFrameView_UnitsColorPicker);
         // The units rows depend on HideValueFrameStyle instead of HideValueStyle, but on the same
         // GlowEffect cast as the value rows.
         if (this.HideValueFrameStyle == false && m.valueFrameStyle != null)
         {
            this.valueFrameColorRow.SetCaption(WelmeBex.Resources.General.Strings.ColorText);
            this.valueFrameColorRow.Color = m.valueFrameStyle.PrimaryColor;
            this.valueFrameColorRow.onColorChanged = new Action(m.SetValueFrameColor);
         }
         else
         {
            this.valueFrameColorRow.Visibility = ViewStates.Gone;
         }
         
         this.valueFrameFontScaleSlider = base.FindViewById<SliderRow>(Resource.Id.SGaugeDesignerFrameView_UnitsFontScale);
         if (this.HideValueFrameStyle == false && m.valueFrameStyle != null)
         {
            this.valueFrameFontScaleSlider.SetTitle(WelmeBex.Resources.Dashboard.Strings.FontScaleText);
            this.valueFrameFontScaleSlider.SetMinMax(0.02f, 0.5f);
            this.valueFrameFontScaleSlider.Value = m.valueFrameStyle.SecondaryColor;
            this.valueFrameFontScaleSlider.ValueChanged = new Action(m.SetValueFrameFontScale);
         }
         else
         {
            this.valueFrameFontScaleSlider.Visibility = ViewStates.Gone;
         }
         
         this.valueFramePositionSlider = base.FindViewById<SliderRow>(Resource.Id.SGaugeDesignerFrameView_UnitsPosition);
         if (this.HideValueFrameStyle == false && m.valueFrameStyle != null)
         {
            this.valueFramePositionSlider.SetTitle(WelmeBex.Resources.Dashboard.Strings.PositionText);
            this.valueFramePositionSlider.SetMinMax(0.0f, 1.0f);
            this.valueFramePositionSlider.Value = m.valueFrameStyle.PrimaryWidth;
            this.valueFramePositionSlider.ValueChanged = new Action(m.SetValueFramePosition);
         }
         else
         {
            this.valueFramePositionSlider.Visibility = ViewStates.Gone;
         }
         
         if (this.HideValueFrameStyle == true || m.valueFrameStyle == null)
         {
            base.FindViewById<TextView>(Resource.Id.SGaugeDesignerFrameView_UnitsLabel).Visibility = ViewStates.Gone;
         }
         
      }
      
      /// <summary>
      /// For subclasses that show no title section. It uses fields assigned in BindStyle, so
      /// calling it before BindStyle throws a NullReferenceException.
      /// </summary>
      protected void HideFontRows()
      {
         this.fontColorRow.Visibility = ViewStates.Gone;
         this.fontScaleSlider.Visibility = ViewStates.Gone;
         this.positionSlider.Visibility = ViewStates.Gone;
         base.FindViewById<TextView>(Resource.Id.SGaugeDesignerFrameView_TitleLabel).Visibility = ViewStates.Gone;
      }
      
      /// <summary>
      /// Hides the units rows and their label regardless of style. It has the same precondition as
      /// HideFontRows: BindStyle must have assigned the fields first.
      /// </summary>
      protected void HideValueFrameRows()
      {
         this.valueFrameColorRow.Visibility = ViewStates.Gone;
         this.valueFrameFontScaleSlider.Visibility = ViewStates.Gone;
         this.valueFramePositionSlider.Visibility = ViewStates.Gone;
         base.FindViewById<TextView>(Resource.Id.SGaugeDesignerFrameView_UnitsLabel).Visibility = ViewStates.Gone;
      }
      
      /// <summary>
      /// Does nothing unless an earlier BindStyle received a style with an alternate inner color,
      /// because only then is the row field set.
      /// </summary>
      internal void SetAlternateInnerTitle(string l)
      {
         if (this.alternateInnerColorRow != null)
         {
            this.alternateInnerColorRow.SetCaption(l);
         }
         
      }
      
      /// <summary>
      /// Raised after any row writes a value into the bound style. The hosting activities use it to
      /// redraw their preview.
      /// </summary>
      internal event EventHandler Changed;
      
      protected void RaiseChanged(EventArgs l)
      {
         // Copying the delegate to a local keeps the null check and the call on the same value,
         // even if a handler is removed in between.
         EventHandler m = this.Changed;
         if (m != null)
         {
            m(this, l);
         }
         
      }
      /// <summary>
      /// Holds the state that the row callbacks need. Each setter copies the current value of one
      /// row into one style property and then raises Changed, so listeners always see the style
      /// already updated.
      /// </summary>
      private sealed class FrameHandlers
      {
         public SGaugeDesignerFrameView frameView;
      
         /// <summary>
         /// The bound style as a GlowEffect, or null. The six value and units setters write through
         /// it.
         /// </summary>
         public GlowEffect valueFrameStyle;
         public void SetInnerColor()
         {
            this.frameView.style.PrimaryColor = this.frameView.innerColorRow.Color;
            this.frameView.RaiseChanged(EventArgs.Empty);
         }
         
         public void SetOuterColor()
         {
            this.frameView.style.SecondaryColor = this.frameView.outerColorRow.Color;
            this.frameView.RaiseChanged(EventArgs.Empty);
         }
         
         public void SetWidth()
         {
            this.frameView.style.TertiaryWidth = this.frameView.widthSlider.Value;
            this.frameView.RaiseChanged(EventArgs.Empty);
         }
         
         public void SetFlatness()
         {
            this.frameView.style.QuaternaryWidth = this.frameView.flatnessSlider.Value;
            this.frameView.RaiseChanged(EventArgs.Empty);
         }
         
         public void SetPrimaryColor()
         {
            this.frameView.style.SenaryColor = this.frameView.primaryColorRow.Color;
            this.frameView.RaiseChanged(EventArgs.Empty);
         }
         
         public void SetSecondaryColor()
         {
            this.frameView.style.SeptenaryColor = this.frameView.secondaryColorRow.Color;
            this.frameView.RaiseChanged(EventArgs.Empty);
         }
         
         public void SetColor()
         {
            this.frameView.style.OctonaryColor = this.frameView.fontColorRow.Color;
            this.frameView.RaiseChanged(EventArgs.Empty);
         }
         
         public void SetFontScale()
         {
            this.frameView.style.QuinaryWidth = this.frameView.fontScaleSlider.Value;
            this.frameView.RaiseChanged(EventArgs.Empty);
         }
         
         public void SetPosition()
         {
            this.frameView.style.SenaryWidth = this.frameView.positionSlider.Value;
            this.frameView.RaiseChanged(EventArgs.Empty);
         }
         
         public void SetValueColor()
         {
            // Only reachable when valueFrameStyle is not null, because BindStyle sets this
            // callback only under that test. The same holds for the five setters below.
            this.valueFrameStyle.QuaternaryColor = this.frameView.valueColorRow.Color;
            this.frameView.RaiseChanged(EventArgs.Empty);
         }
         
         public void SetValueFontScale()
         {
            this.valueFrameStyle.SecondaryWidth = this.frameView.valueFontScaleSlider.Value;
            this.frameView.RaiseChanged(EventArgs.Empty);
         }
         
         public void SetValuePosition()
         {
            this.valueFrameStyle.Enabled = this.frameView.valuePositionSlider.Value;
            this.frameView.RaiseChanged(EventArgs.Empty);
         }
         
         public void SetValueFrameColor()
         {
            this.valueFrameStyle.PrimaryColor = this.frameView.valueFrameColorRow.Color;
            this.frameView.RaiseChanged(EventArgs.Empty);
         }
         
         public void SetValueFrameFontScale()
         {
            this.valueFrameStyle.SecondaryColor = this.frameView.valueFrameFontScaleSlider.Value;
            this.frameView.RaiseChanged(EventArgs.Empty);
         }
         
         public void SetValueFramePosition()
         {
            this.valueFrameStyle.PrimaryWidth = this.frameView.valueFramePositionSlider.Value;
            this.frameView.RaiseChanged(EventArgs.Empty);
         }
                  
      }
      
      /// <summary>
      /// Callback state for the alternate inner color row. It is created on every bind, but its
      /// setter is wired only when the style implements IAlternateInnerColorStyle.
      /// </summary>
      private sealed class AlternateColorHandler
      {
         public IAlternateInnerColorStyle hasAlternateInnerBackgroundColor;
         public SGaugeDesignerFrameView.FrameHandlers handlers;
         
         public void SetAlternateInnerColor()
         {
            this.hasAlternateInnerBackgroundColor.AlternateInnerBackgroundColor = this.handlers.frameView.alternateInnerColorRow.Color;
            this.handlers.frameView.RaiseChanged(EventArgs.Empty);
         }
         
      }
      
      /// <summary>
      /// Callback state for the value visible checkbox. SetValueVisible takes the new checked state
      /// from the listener instead of reading the checkbox.
      /// </summary>
      private sealed class ValueVisibleHandler
      {
         public IValueVisibility hasValueVisible;
         public SGaugeDesignerFrameView.FrameHandlers handlers;
         
         public void SetValueVisible(bool l)
         {
            this.hasValueVisible.ValueVisible = l;
            this.handlers.frameView.RaiseChanged(EventArgs.Empty);
         }
         
      }
   }
}
