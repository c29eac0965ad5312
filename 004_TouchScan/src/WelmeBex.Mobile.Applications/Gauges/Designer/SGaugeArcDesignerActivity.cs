/*
 * Runs the arc gauge style designer. OnCreate builds a live DashboardGauge preview from model and
 * a value slider that moves the preview's value. It also adds a spinner that switches the options
 * area between frame, axis and range panels. model must already be set when OnCreate runs, and in
 * this class it is assigned only in ReadState. Each panel is created on first selection, bound to
 * one part of model.Style, and its Changed event is forwarded to model.RaiseChanged. Templates are
 * saved, deleted and listed through the ProfileStore Tertiary methods, and LoadTemplate swaps
 * model.Style and rebinds any panels already made.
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
	class SGaugeArcDesignerActivity : TemplateActivity
	{
		DashboardGauge gauge;
		/// <summary>
		/// The style being designed. GetState returns it and WriteState serialises its Style.
		/// </summary>
		ChartSeries model;
		ScrollView optionsScrollView;
		ArcFrameView frameView;
		GaugeSettingsView axisView;
		GaugeEditorPanel rangeView;
		Spinner editableAreasSpinner;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(2131427540);

			var graph_holder = FindViewById<LinearLayout>(2131231119);
			// -2 and -1 are Android's wrap_content and match_parent. Index 0 places the preview
			// ahead of the holder's other children.
			gauge = new DashboardGauge(new ContextHolder(this), model, new PanelLayoutLocation()) { LayoutParameters = new LinearLayout.LayoutParams(-2, -1) };
			graph_holder.AddView(gauge, 0);

			optionsScrollView = FindViewById<ScrollView>(2131231120);

			var valueSlider = FindViewById<SliderRow>(2131231121);
			valueSlider.FindViewById<LinearLayout>(2131231232).SetBackgroundColor(Color.Transparent);
			// The slider spans Caption to TextModeValue, the same bounds the range panel is given.
			valueSlider.SetMinMax((float)model.Caption, (float)model.TextModeValue);
			valueSlider.SetTitle(WelmeBex.Resources.General.Strings.ValueText);
			valueSlider.HideValueText();
			valueSlider.ValueChanged = ApplyValue;
			// For example, Caption 20 and TextModeValue 120 give 20 + 0.5 × 100 = 70.
			valueSlider.Value = (float)(model.Caption + 0.5 * (model.TextModeValue - model.Caption));

			// Set initial gauge value to 50%.
			valueSlider.ValueChanged();

			editableAreasSpinner = FindViewById<Spinner>(2131231122);
			var options = new string[] { WelmeBex.Resources.Dashboard.Strings.FrameText, WelmeBex.Resources.Dashboard.Strings.AxisText, WelmeBex.Resources.Dashboard.Strings.RangeText };
			var dataAdapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, options);
			dataAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
			editableAreasSpinner.Adapter = dataAdapter;
			// The handler is attached before SetSelection(0) so the first selection can go through
			// OnEditableAreaSelected, which builds the frame panel.
			editableAreasSpinner.ItemSelected += OnEditableAreaSelected;
			editableAreasSpinner.SetSelection(0);

			// This rebinds only the panels that exist at this point; the others bind when they are
			// first created.
			RefreshStyle();

			// This local function captures valueSlider and copies its value into gauge.Lower
			// before redrawing. Exceptions are logged and swallowed, so a failed update leaves the
			// slider usable.
			void ApplyValue()
			{
				try
				{
					gauge.Lower = valueSlider.Value;
					gauge.SyncSmoothedValue();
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

			// Saves the spinner position so OnRestoreInstanceState can reopen the same panel.
			outState.PutInt(StringTable.ReadTextBlock191(), editableAreasSpinner.SelectedItemPosition);
		}

		protected override void OnRestoreInstanceState(Bundle savedInstanceState)
		{
			base.OnRestoreInstanceState(savedInstanceState);

			// The default of -1 means the key was not saved, in which case the current selection
			// is kept.
			int index = savedInstanceState.GetInt(StringTable.ReadTextBlock191(), -1);
			if (index >= 0)
				editableAreasSpinner.SetSelection(index);
		}

		/// <summary>
		/// Panels the user has not opened yet are still null and are skipped. They bind to the
		/// current style when OnEditableAreaSelected first creates them.
		/// </summary>
		void RefreshStyle()
		{
			if (frameView is not null)
				frameView.BindStyle(model.Style.Display);

			if (axisView is not null)
				axisView.Bind(model.Style.Parts);

			if (rangeView is not null)
				rangeView.Bind(model.Style.Indicator, (float)model.Caption, (float)model.TextModeValue);
		}

		internal override StyleDefinition GetState() => model;

		protected override void OnTemplateRemoved(string name) => ProfileStore.DeleteTertiary(AppCore.DocumentsDirectory, name);

		protected override void SaveTemplate(string name) => ProfileStore.SaveTertiary(AppCore.DocumentsDirectory, name, model.Style);

		/// <summary>
		/// Replaces the whole style, signals the change, then rebinds the existing panels so they
		/// show the template's values.
		/// </summary>
		internal override void LoadTemplate(SettingsBase style)
		{
			model.Style = (ThemeSet)style;
			model.RaiseChanged();
			RefreshStyle();
		}

		protected override void WriteState(XmlWriter writer, CultureInfo culture) => model.Style.WriteContent(writer, culture);

		/// <summary>
		/// Builds a fresh model from the XML each time, so any earlier model is discarded.
		/// </summary>
		protected override void ReadState(XmlNode xGauge, CultureInfo culture)
		{
			model = new ChartSeries();
			model.FromXml(xGauge, culture);
		}

		/// <summary>
		/// Each loaded template's Display.SecondaryColor is overwritten with the model's current
		/// value, so every preview uses the scheme chosen now. User templates are removable;
		/// built-in ones below are not.
		/// </summary>
		protected override IList<TemplateActivity.TemplateItem> GetUserTemplates()
		{
			var styles = ProfileStore.LoadTertiaryEntries(AppCore.DocumentsDirectory);
			var styleInfos = new List<TemplateActivity.TemplateItem>(styles.Count);

			foreach (var style in styles)
			{
				((ThemeSet)style.Value).Display.SecondaryColor = model.Style.Display.SecondaryColor;
				styleInfos.Add(new ArcStyleEntry() { Template = style, IsRemovable = true });
			}

			return styleInfos;
		}

		protected override IList<TemplateActivity.TemplateItem> GetBuiltInTemplates()
		{
			var styles = ProfileStore.GetTertiaryEntries();
			var result = new List<TemplateActivity.TemplateItem>(styles.Count);

			foreach (var style in styles)
			{
				((ThemeSet)style.Value).Display.SecondaryColor = model.Style.Display.SecondaryColor;
				result.Add(new ArcStyleEntry() { Template = style, IsRemovable = false });
			}

			return result;
		}

		/// <summary>
		/// Fills a new ThemeSet from the intent rather than reusing the model.
		/// </summary>
		internal static ThemeSet ReadStyleFromIntent(Intent data)
		{
			var style = new ThemeSet();
			TemplateActivity.RestoreFromIntent(data, style);

			return style;
		}

		/// <summary>
		/// Positions 0, 1 and 2 follow the order of the spinner options, and any other position
		/// does nothing. Panels are cached after first creation, so switching back keeps their
		/// bindings. The ScrollView is emptied before each AddView because it can hold only one
		/// direct child.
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
							frameView = new ArcFrameView(this, null);
							frameView.BindStyle(model.Style.Display);
							frameView.Changed += OnPropertyChanged;
						}

						optionsScrollView.RemoveAllViews();
						optionsScrollView.AddView(frameView);
						break;

					case 1: // radial axis
						if (axisView is null)
						{
							axisView = new GaugeSettingsView(this, null);
							axisView.Bind(model.Style.Parts);
							axisView.Changed += OnPropertyChanged;
						}

						optionsScrollView.RemoveAllViews();
						optionsScrollView.AddView(axisView);
						break;

					case 2: // fill range
						if (rangeView is null)
						{
							rangeView = new GaugeEditorPanel(this, null);
							rangeView.Bind(model.Style.Indicator, (float)model.Caption, (float)model.TextModeValue);
							rangeView.Changed += OnPropertyChanged;
						}

						optionsScrollView.RemoveAllViews();
						optionsScrollView.AddView(rangeView);
						break;
				}
			}
			catch (System.Exception ex)
			{
				// Failures while building or binding a panel are shown to the user on this
				// activity.
				AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
			}
		}

		/// <summary>
		/// Every panel edit ends here and becomes model.RaiseChanged.
		/// </summary>
		void OnPropertyChanged(object _1, EventArgs _2)
		{
			model.RaiseChanged();
		}

		/// <summary>
		/// Template list entry. CreateView builds a preview gauge from a new ChartSeries wrapped
		/// around the template's ThemeSet, and BindView points an existing gauge's
		/// ScaleFactor.Style at that ThemeSet.
		/// </summary>
		internal class ArcStyleEntry : TemplateActivity.TemplateItem
		{
			internal override EditableView CreateView(Context context)
			{
				var style = new ChartSeries((ThemeSet)Template.Value);
				return new DashboardGauge(new ContextHolder(context), style, new PanelLayoutLocation());
			}

			internal override void BindView(EditableView gauge)
			{
				((DashboardGauge)gauge).ScaleFactor.Style = (ThemeSet)Template.Value;
			}
		}
	}
}
