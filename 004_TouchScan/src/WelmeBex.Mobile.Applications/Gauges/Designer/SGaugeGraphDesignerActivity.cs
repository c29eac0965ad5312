/*
 * Hosts the chart gauge style designer on top of TemplateActivity. It shows a live ChartGauge
 * preview, a slider that moves the preview's value, and a spinner that swaps a frame editor and a
 * style editor in and out of one scroll view. The edited style lives in meterStyle, which
 * ReadState builds from XML and WriteState writes back. Templates are listed and stored through
 * ProfileStore. LoadTemplate copies a chosen template into meterStyle, then redraws the preview
 * and rebinds whichever editors exist.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;
using Android.App;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;
using Android.Graphics;
using Android.OS;
using Android.Content;
using App.Gauges;
using App.Helpers;
using GaugeDesigner;

namespace WelmeBex.Mobile.Applications.Gauges.Designer
{
    [Android.App.ActivityAttribute(Label = "Style Designer")]
    internal class SGaugeGraphDesignerActivity : TemplateActivity
    {
        /// <summary>
        /// Template list entry. CreateView builds a gauge from the template's ExtendedSkin and
        /// fills it with random values. BindView puts that skin into an existing view's
        /// ScaleFactor.Style and forces a redraw.
        /// </summary>
        internal class GraphEntry : TemplateActivity.TemplateItem
        {
            internal override EditableView CreateView(Android.Content.Context l)
            {
                var graph = new MeterStyleDefinition((ExtendedSkin)Template.Value);
                var pController = new ChartGauge(new ContextHolder(l), graph, new PanelLayoutLocation());
                pController.RandomizeValues();

                return pController;
            }

            internal override void BindView(EditableView l)
            {
                var c = (ChartGauge)l;
                var v = c.ScaleFactor;
                var s = (ExtendedSkin)Template.Value;
                v.Style = s;
                c.ForceRedraw();
            }
        }
        /// <summary>
        /// The style being edited. ReadState is the only member here that assigns it, and OnCreate
        /// reads it to build the preview, the slider range and the editors.
        /// </summary>
        MeterStyleDefinition meterStyle;
        ScrollView scrollView;
        SGaugeDesignerFrameView frameView;
        GaugeStyleEditor styleEditor;
        LinearLayout graphLayout;
        Spinner viewTypeSpinner;
        ChartGauge preview;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(2131427547);

            graphLayout = FindViewById<LinearLayout>(2131231167);
            preview = new ChartGauge(new ContextHolder(this), meterStyle, new PanelLayoutLocation());
            preview.LayoutParameters = new global::Android.Widget.LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent);
            preview.RandomizeValues();
            // Index 0 places the preview ahead of anything the layout already holds in
            // graphLayout.
            graphLayout.AddView((View)preview, 0);

            scrollView = FindViewById<ScrollView>(2131231168);

            var valueSlider = FindViewById<SliderRow>(2131231169);
            ((View)valueSlider.FindViewById<LinearLayout>(2131231232)).SetBackgroundColor(Android.Graphics.Color.Transparent);
            // The slider range runs from the style's CurrentText to its NeedleWidth.
            valueSlider.SetMinMax((float)meterStyle.CurrentText, (float)meterStyle.NeedleWidth);
            valueSlider.SetTitle(WelmeBex.Resources.General.Strings.ValueText);
            valueSlider.HideValueText();
            valueSlider.ValueChanged = () =>
            {
                try
                {
                    ((EditableView)preview).Lower = valueSlider.Value;
                    // After Lower takes the slider value, CaptureValue and Invalidate redraw the
                    // preview at that value. Errors here are only logged.
                    preview.CaptureValue();
                    preview.Invalidate();
                }
                catch (Exception iexc)
                {
                    AppCore.ErrorReporter.LogException(iexc);
                }
            };
            // Starts the slider at the midpoint: with CurrentText 0 and NeedleWidth 100, the value
            // is 0 + .5 * 100 = 50. The handler is then invoked by hand so the preview shows that
            // value at once.
            valueSlider.Value = (float)(meterStyle.CurrentText + .5 * (meterStyle.NeedleWidth - meterStyle.CurrentText));
            valueSlider.ValueChanged.Invoke();

            viewTypeSpinner = FindViewById<Spinner>(2131231170);

            // Item order matters: position 0 selects the frame editor and position 1 the style
            // editor in the switch below. OnSaveInstanceState stores that position.
            var spinnerArrayAdapter = new ArrayAdapter<string>((Android.Content.Context)this, global::Android.Resource.Layout.SimpleSpinnerItem, new string[]
            {
                WelmeBex.Resources.Dashboard.Strings.FrameText,
                WelmeBex.Resources.Dashboard.Strings.AxisText
            });
            spinnerArrayAdapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);

            viewTypeSpinner.Adapter = spinnerArrayAdapter;
            viewTypeSpinner.ItemSelected += (l,m) =>
            {
                try
                {
                    switch (m.Position)
                    {
                        case 0:
                            // Each editor is built and bound on its first selection, then reused.
                            // The scroll view is cleared first so it holds only the current
                            // editor.
                            if (frameView == null)
                            {
                                frameView = new SGaugeDesignerFrameView((Android.Content.Context)this, (Android.Util.IAttributeSet)null);
                                frameView.HideValueStyle = true;
                                frameView.BindStyle(meterStyle.Style.CurrentStyle);
                                frameView.Changed += (_, __) =>
                                {
                                    preview.ForceRedraw();
                                };
                            }
                            scrollView.RemoveAllViews();
                            scrollView.AddView(frameView);
                            break;
                        case 1:
                            if (styleEditor == null)
                            {
                                styleEditor = new GaugeStyleEditor((Android.Content.Context)this, (Android.Util.IAttributeSet)null);
                                styleEditor.LoadStyle(meterStyle.Label.RootName);
                                styleEditor.StyleChanged += (_, __)=>
                               {
                                   preview.ForceRedraw();
                               };
                            }
                            scrollView.RemoveAllViews();
                            scrollView.AddView(styleEditor);
                            break;
                    }
                }
                catch (Exception e)
                {
                    // Unlike the slider handler, errors here are shown on the activity rather than
                    // only logged.
                    AppCore.ErrorReporter.ShowErrorOnActivity(this, e);
                }
            };
            // Opens on the frame page; OnRestoreInstanceState may later select the saved page
            // instead.
            viewTypeSpinner.SetSelection(0);

            Load();
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            outState.PutInt("viewType", viewTypeSpinner.SelectedItemPosition);
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
            // -1 marks a missing key, and in that case the current page stays.
            var i = savedInstanceState.GetInt("viewType", -1);
            if (i >= 0) {
                viewTypeSpinner.SetSelection(i);
            }
        }

        /// <summary>
        /// Rebinds only the editors that already exist to the current meterStyle. An editor not yet
        /// created is bound when it is first shown.
        /// </summary>
        void Load()
        {
            if (frameView != null) {
                frameView.HideValueStyle = true;
                frameView.BindStyle(meterStyle.Style.CurrentStyle);
            }
            if (styleEditor != null) {
                styleEditor.LoadStyle(meterStyle.Label.RootName);
            }
        }

        internal override StyleDefinition GetState()
        {
            return meterStyle;
        }

        protected override void OnTemplateRemoved(string l)
        {
            ProfileStore.DeleteQuinary(AppCore.DocumentsDirectory, l);
        }

        /// <summary>
        /// Saves meterStyle.Label under the given name in the documents directory.
        /// OnTemplateRemoved deletes by that same name.
        /// </summary>
        protected override void SaveTemplate(string l)
        {
            ProfileStore.SaveQuinary(AppCore.DocumentsDirectory, l, meterStyle.Label);
        }

        /// <summary>
        /// The template must be an ExtendedSkin or the cast throws. After the style is replaced,
        /// RaiseChanged, ForceRedraw and Load bring the preview and editors up to date.
        /// </summary>
        internal override void LoadTemplate(SettingsBase l)
        {
            meterStyle.Style = (ExtendedSkin)l;
            meterStyle.RaiseChanged();
            preview.ForceRedraw();

            Load();
        }

        /// <summary>
        /// Writes the content of meterStyle.Style using the given culture.
        /// </summary>
        protected override void WriteState(XmlWriter l, CultureInfo m)
        {
            var s = meterStyle.Style;
            s.WriteContent(l, m);
        }

        /// <summary>
        /// Replaces meterStyle with a fresh definition parsed from the node; the preview and
        /// editors are not rebound here.
        /// </summary>
        protected override void ReadState(XmlNode l, CultureInfo m)
        {
            meterStyle = new MeterStyleDefinition();
            meterStyle.FromXml(l, m);
        }

        #region Style Creation

        /// <summary>
        /// User templates come from the documents directory and are marked removable. The built-in
        /// list below leaves IsRemovable at its default.
        /// </summary>
        protected override IList<TemplateActivity.TemplateItem> GetUserTemplates()
        {
            var bi = ProfileStore.LoadQuinaryEntries(AppCore.DocumentsDirectory);
            var result = new List<TemplateActivity.TemplateItem>(bi.Count);
            foreach (var i in bi)
            {
                result.Add(new GraphEntry
                {
                    Template = i,
                    IsRemovable = true
                });
            }

            return result;
        }

        protected override System.Collections.Generic.IList<TemplateActivity.TemplateItem> GetBuiltInTemplates()
        {
            var bi = ProfileStore.GetQuinaryEntries();
            var result = new List<TemplateActivity.TemplateItem>(bi.Count);
            foreach (var i in bi)
            {
                result.Add(new GraphEntry
                {
                    Template = i
                });
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Fills a new ExtendedSkin from the intent through TemplateActivity.RestoreFromIntent.
        /// </summary>
        internal static ExtendedSkin GetStyleFromIntent(Intent l)
        {
            var r = new ExtendedSkin();
            TemplateActivity.RestoreFromIntent(l, r);
            return r;
        }
    }
}
