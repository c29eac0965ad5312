/*
 * Runs the compass gauge style designer. OnCreate builds a live CompassGauge2 preview from model,
 * a value slider for the needle value, and a spinner that switches between frame, axis, needle and
 * rose panels. model must be set before OnCreate runs, and in this class only ReadState assigns
 * it. Each panel is created on first selection and bound to one part of the model. The rose panel
 * uses model.Label.RootName, while the others use parts of model.Style. Panel edits call
 * gauge.RefreshCache rather than model.RaiseChanged. Templates go through the ProfileStore
 * Quaternary methods, and their colours are left as loaded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using App.Gauges;
using App.Helpers;
using App.Localization;
using GaugeDesigner;

namespace WelmeBex.Mobile.Applications.Gauges.Designer
{
	[Activity(Label = "Style Designer")]
	class SGaugeCompassDesignerActivity : TemplateActivity
	{
		CompassGauge2 gauge;
		/// <summary>
		/// The style being designed. GetState returns it, and the rose panel edits its
		/// Label.RootName.
		/// </summary>
		ArcGauge2 model;

		ScrollView optionsScrollView;
		CompassFrameView frameView;
		GaugeSettingsView axisView;
		BorderSettingsView needleView;
		CompassRoseView roseView;

		Spinner editableAreasSpinner;
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(2131427542);

			var graphHolder = FindViewById<LinearLayout>(2131231129);
			// -2 and -1 are wrap_content width and match_parent height, and the preview is
			// inserted ahead of the holder's other children.
			gauge = new CompassGauge2(new ContextHolder(this), model, new PanelLayoutLocation()) { LayoutParameters = new LinearLayout.LayoutParams(-2, -1) };
			graphHolder.AddView(gauge, 0);

			this.optionsScrollView = FindViewById<ScrollView>(2131231130);

			var valueSlider = FindViewById<SliderRow>(2131231131);
			valueSlider.FindViewById<LinearLayout>(2131231232).SetBackgroundColor(Color.Transparent);
			valueSlider.SetMinMax((float)model.Caption, (float)model.TextModeValue);
			valueSlider.SetTitle(WelmeBex.Resources.General.Strings.ValueText);
			valueSlider.HideValueText();
			valueSlider.ValueChanged = ApplyValue;
			// For example, Caption 0 and TextModeValue 360 give 0 + 0.5 × 360 = 180.
			valueSlider.Value = (float)(model.Caption + 0.5 * (model.TextModeValue - model.Caption));

			// Set initial gauge value to 50%.
			valueSlider.ValueChanged();

			editableAreasSpinner = FindViewById<Spinner>(2131231132);
			var options = new string[] { WelmeBex.Resources.Dashboard.Strings.FrameText, WelmeBex.Resources.Dashboard.Strings.AxisText, WelmeBex.Resources.Dashboard.Strings.NeedleText, WelmeBex.Resources.Dashboard.Strings.RoseText };
			var dataAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, options);
			dataAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
			editableAreasSpinner.Adapter = dataAdapter;
			editableAreasSpinner.ItemSelected += OnEditableAreaSelected;
			editableAreasSpinner.SetSelection(0);

			RefreshStyle();

			void ApplyValue()
			{
				try
				{
					((EditableView)gauge).Lower = valueSlider.Value;
					gauge.ResetNeedle();
					gauge.Invalidate();
				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.LogException(ex);
				}
			}
		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);

			// Stores the selected panel index so the same panel reopens after re-creation.
			outState.PutInt(StringTable.ReadTextBlock190(), editableAreasSpinner.SelectedItemPosition);
		}

		protected override void OnRestoreInstanceState(Bundle savedInstanceState)
		{
			base.OnRestoreInstanceState(savedInstanceState);

			// -1 means the key is absent, and in that case the selection is left as it is.
			int index = savedInstanceState.GetInt(StringTable.ReadTextBlock190(), -1);
			if (index >= 0)
				editableAreasSpinner.SetSelection(index);
		}

		/// <summary>
		/// Only panels that already exist are rebound. The rose panel is rebound to
		/// model.Label.RootName rather than to part of model.Style.
		/// </summary>
		void RefreshStyle()
		{
			if (frameView is not null) // design frame
				frameView.BindStyle(model.Style.Gradient);

			if (axisView is not null) // radial axis
				axisView.Bind(model.Style.Borders);

			if (needleView is not null) // needle
				needleView.Bind(model.Style.Face);

			if (roseView is not null) // rose
				roseView.BindModel(model.Label.RootName);
		}

		internal override StyleDefinition GetState() => model;

		protected override void OnTemplateRemoved(string name) => ProfileStore.DeleteQuaternary(AppCore.DocumentsDirectory, name);

		protected override void SaveTemplate(string name) => ProfileStore.SaveQuaternary(AppCore.DocumentsDirectory, name, model.Style);

		/// <summary>
		/// After the style is swapped, the model raises its change and the gauge cache is refreshed
		/// so the preview draws the template. Then any open panels are rebound to the new objects.
		/// </summary>
		internal override void LoadTemplate(SettingsBase style)
		{
			model.Style = (CheckButtonSpec)style;
			model.RaiseChanged();

			gauge.RefreshCache();

			RefreshStyle();
		}

		protected override void WriteState(XmlWriter writer, CultureInfo culture) => model.Style.WriteContent(writer, culture);

		protected override void ReadState(XmlNode xGauge, CultureInfo culture)
		{
			// A new model is created on every read and becomes the object that the preview and the
			// panels work on.
			model = new ArcGauge2();
			model.FromXml(xGauge, culture);
		}

		/// <summary>
		/// Unlike the arc designer, the templates are listed as loaded; user entries are removable
		/// and built-in ones are not.
		/// </summary>
		protected override IList<TemplateActivity.TemplateItem> GetUserTemplates()
		{
			var styles = ProfileStore.LoadQuaternaryEntries(AppCore.DocumentsDirectory);
			var styleInfos = new List<TemplateActivity.TemplateItem>(styles.Count);

			foreach (var style in styles)
				styleInfos.Add(new CompassStyleEntry() { Template = style, IsRemovable = true });

			return styleInfos;
		}

		protected override IList<TemplateActivity.TemplateItem> GetBuiltInTemplates()
		{
			var styles = ProfileStore.GetQuaternaryEntries();
			var styleInfos = new List<TemplateActivity.TemplateItem>(styles.Count);

			foreach (var style in styles)
				styleInfos.Add(new CompassStyleEntry() { Template = style, IsRemovable = false });

			return styleInfos;
		}

		internal static CheckButtonSpec ReadStyleFromIntent(Intent data)
		{
			var style = new CheckButtonSpec();
			TemplateActivity.RestoreFromIntent(data, style);

			return style;
		}

		/// <summary>
		/// Positions 0 to 3 follow the order of the spinner options: frame, axis, needle, rose. The
		/// axis panel hides its visible and rotate checkboxes, and the needle panel hides its
		/// visible checkbox, when first built. Cached panels are reused, and the ScrollView is
		/// cleared first since it holds a single child.
		/// </summary>
		void OnEditableAreaSelected(object _1, AdapterView.ItemSelectedEventArgs e)
		{
			try
			{
				switch (e.Position)
				{
					case 0: // frame
						if (frameView is null)
						{
							frameView = new CompassFrameView(this, null);
							frameView.BindStyle(model.Style.Gradient);
							frameView.Changed += OnPropertyChanged;
						}

						optionsScrollView.RemoveAllViews();
						optionsScrollView.AddView(frameView);
						break;

					case 1: // radial axis
						if (axisView is null)
						{
							axisView = new GaugeSettingsView(this, null);
							axisView.Bind(model.Style.Borders);
							axisView.HideVisibleCheckBox();
							axisView.HideRotateCheckBox();
							axisView.Changed += OnPropertyChanged;
						}

						optionsScrollView.RemoveAllViews();
						optionsScrollView.AddView(axisView);
						break;

					case 2: // needle
						if (needleView is null)
						{
							needleView = new BorderSettingsView(this, null);
							needleView.Bind(model.Style.Face);
							needleView.HideVisibleCheckBox();
							needleView.Changed += OnPropertyChanged;
						}

						optionsScrollView.RemoveAllViews();
						optionsScrollView.AddView(needleView);
						break;

					case 3:
						if (roseView is null)
						{
							roseView = new CompassRoseView(this, null);
							roseView.BindModel(model.Label.RootName);
							roseView.Changed += OnPropertyChanged;
						}

						optionsScrollView.RemoveAllViews();
						optionsScrollView.AddView(roseView);
						break;
				}
			}
			catch (System.Exception ex)
			{
				AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
			}
		}

		/// <summary>
		/// Every panel edit ends here, and the gauge's cache is refreshed so the preview reflects
		/// the change.
		/// </summary>
		void OnPropertyChanged(object _1, EventArgs _2)
		{
			gauge.RefreshCache();
		}

		/// <summary>
		/// Template list entry. CreateView wraps the template's CheckButtonSpec in a new ArcGauge2
		/// for a preview gauge. BindView points an existing gauge's ScaleFactor.Style at that spec
		/// and refreshes its cache.
		/// </summary>
		internal class CompassStyleEntry : TemplateActivity.TemplateItem
		{
			internal override EditableView CreateView(Context context)
			{
				var style = new ArcGauge2((CheckButtonSpec)Template.Value);
				return new CompassGauge2(new ContextHolder(context), style, new PanelLayoutLocation());
			}

			internal override void BindView(EditableView view)
			{
				var gauge = (CompassGauge2)view;
				gauge.ScaleFactor.Style = (CheckButtonSpec)Template.Value;
				gauge.RefreshCache();
			}
		}
	}
}
