/*
 * Hosts the push-button style designer on top of TemplateActivity, with an ActionTile preview
 * beside a frame editor taken from the layout. ReadState builds the edited ActionItem, WriteState
 * writes its Label, and SaveTemplate stores that Label as a user template. LoadTemplate swaps in a
 * chosen template's SkinSection. Frame edits and template loads both refresh the preview's cache
 * so it shows the new style.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;
using Android.Graphics;
using Android.OS;
using App.Gauges;
using App.Helpers;
using Dashboards;
using GaugeDesigner;

namespace WelmeBex.Mobile.Applications.Gauges.Designer
{
    [Activity(Label = "Style Designer")]
    internal class SGaugePushButtonDesignerActivity : TemplateActivity
    {
        /// <summary>
        /// ReadState is the only member here that assigns this. OnCreate needs it set before it
        /// builds the preview and binds the frame editor.
        /// </summary>
        ActionItem actionItem;

        SGaugeDesignerFrameView frameView;
        LinearLayout graphLayout;
        ActionTile preview;

        /// <summary>
        /// Template list entry. CreateView makes a Thumbnail-mode tile from the template's
        /// SkinSection. BindView puts that section into an existing tile's ScaleFactor.Label and
        /// refreshes its cache.
        /// </summary>
        internal class PushButtonEntry : TemplateActivity.TemplateItem
        {
            internal override EditableView CreateView(Android.Content.Context l)
            {
                var graph = new ActionItem((SkinSection)Template.Value);
                var pController = new ActionTile(new ContextHolder(l), graph, new PanelLayoutLocation(), ActionTile.DisplayMode.Thumbnail);

                return pController;
            }

            internal override void BindView(EditableView l)
            {
                var c = (ActionTile)l;
                var o = (SkinSection)Template.Value;
                c.ScaleFactor.Label = o;
                c.RefreshCache();
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(2131427549);

            graphLayout = FindViewById<LinearLayout>(2131231172);
            // Preview mode here, unlike the Thumbnail mode used by the template entries.
            preview = new ActionTile(new ContextHolder(this), actionItem, new PanelLayoutLocation(), ActionTile.DisplayMode.Preview);
            preview.LayoutParameters = new Android.Widget.LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent);
            graphLayout.AddView(preview, 0);

            frameView = FindViewById<SGaugeDesignerFrameView>(2131231171);
            frameView.Changed += (_, __) =>
            {
                preview.RefreshCache();
            };

            // Load binds the frame editor to actionItem.Label.Style; the inner title is replaced
            // with the pushed-state text only after that.
            Load();

            frameView.SetAlternateInnerTitle(WelmeBex.Resources.Dashboard.Strings.PushedBackInnerColorText);
        }

        /// <summary>
        /// Hides both value sections of the frame editor, then binds it to the label's style.
        /// </summary>
        void Load()
        {
            if (frameView != null) {
                frameView.HideValueStyle = true;
                frameView.HideValueFrameStyle = true;
                frameView.BindStyle(actionItem.Label.Style);
            }
        }

        protected override void WriteState(XmlWriter l, CultureInfo m)
        {
            var s = actionItem.Label;
            s.WriteContent(l, m);
        }

        protected override void OnTemplateRemoved(string l)
        {
            ProfileStore.DeleteSenary(AppCore.DocumentsDirectory, l);
        }

        #region Style Creation

        /// <summary>
        /// Built-in templates are explicitly marked not removable, while the user templates below
        /// are removable.
        /// </summary>
        protected override IList<TemplateActivity.TemplateItem> GetBuiltInTemplates()
        {
            var bi = ProfileStore.GetSenaryEntries();
            var result = new List<TemplateActivity.TemplateItem>(bi.Count);
            foreach (var i in bi)
            {
                result.Add(new PushButtonEntry
                {
                    Template = i,
                    IsRemovable = false
                });
            }

            return result;
        }

        protected override IList<TemplateActivity.TemplateItem> GetUserTemplates()
        {
            var bi = ProfileStore.LoadSenaryEntries(AppCore.DocumentsDirectory);
            var result = new List<TemplateActivity.TemplateItem>(bi.Count);

            foreach (var i in bi)
            {
                result.Add(new PushButtonEntry
                {
                    Template = i,
                    IsRemovable = true
                });
            }

            return result;
        }

        protected override void ReadState(XmlNode l, CultureInfo m)
        {
            actionItem = new ActionItem();
            actionItem.FromXml(l, m);
        }

        #endregion

        /// <summary>
        /// Saves actionItem.Label under the given name in the documents directory.
        /// OnTemplateRemoved deletes by that same name.
        /// </summary>
        protected override void SaveTemplate(string l)
        {
            ProfileStore.SaveSenary(AppCore.DocumentsDirectory, l, actionItem.Label);
        }

        internal override StyleDefinition GetState()
        {
            return actionItem;
        }

        /// <summary>
        /// The template must be a SkinSection or the cast throws. The label is replaced, the change
        /// is raised, the preview cache is refreshed and the frame editor is rebound.
        /// </summary>
        internal override void LoadTemplate(SettingsBase l)
        {
            actionItem.Label = (SkinSection)l;
            actionItem.RaiseChanged();
            preview.RefreshCache(); 

            Load();
        }

        /// <summary>
        /// Fills a new SkinSection from the intent through TemplateActivity.RestoreFromIntent.
        /// </summary>
        internal static SkinSection GetStyleFromIntent(Intent l)
        {
            var r = new SkinSection();
            TemplateActivity.RestoreFromIntent(l, r);
            return r;
        }
    }
}
