using System;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

using AndroidX.RecyclerView.Widget;

using App.Helpers;

using WelmeBex.Mobile.Applications.Dashboard;
using WelmeBex.Mobile.Applications.Diagnostics;
using WelmeBex.Mobile.Applications.Logs;
using WelmeBex.Mobile.Applications.Maps.Google;
using WelmeBex.Mobile.Applications.Monitors;
using WelmeBex.Mobile.Applications.Performance;
using WelmeBex.Mobile.Applications.Settings;

namespace WelmeBex.Mobile.Applications
{
    /// <summary>
    /// The launcher pages of the main screen: each page (Layout.MainPageFragment) holds up to six buttons, each of which
    /// starts one part of the application.
    /// </summary>
    internal class MainDashboardPagerAdapter : RecyclerView.Adapter
    {
        private static readonly Int32[] ButtonIds =
        {
            Resource.Id.Main_Button0, Resource.Id.Main_Button1, Resource.Id.Main_Button2,
            Resource.Id.Main_Button3, Resource.Id.Main_Button4, Resource.Id.Main_Button5,
        };

        private static readonly (Int32 Caption, Type Activity)[] Modules =
        {
            (Resource.String.DashboardText, typeof(DashboardActivity)),
            (Resource.String.DiagnosticsText, typeof(DiagnosticsActivity)),
            (Resource.String.MonitorsText, typeof(MonitorsActivity)),
            (Resource.String.LogsText, typeof(LogsActivity)),
            (Resource.String.PerformanceText, typeof(PerformanceActivity)),
            (Resource.String.SettingsText, typeof(SettingsActivity)),
            (Resource.String.MapsText, typeof(MapPane)),
        };

        private readonly Activity activity;

        internal MainDashboardPagerAdapter(Activity activity)
        {
            this.activity = activity;
        }

        public override Int32 ItemCount => (Modules.Length + ButtonIds.Length - 1) / ButtonIds.Length;

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, Int32 viewType)
        {
            View page = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.MainPageFragment, parent, false);
            return new PageHolder(this, page);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, Int32 position)
        {
            ((PageHolder)holder).Bind(position);
        }

        private void StartModule(Int32 module)
        {
            try
            {
                this.activity.StartActivity(new Intent(this.activity, Modules[module].Activity));
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this.activity, ex);
            }
        }

        private class PageHolder : RecyclerView.ViewHolder
        {
            private readonly Button[] buttons = new Button[ButtonIds.Length];
            private Int32 page;

            internal PageHolder(MainDashboardPagerAdapter adapter, View itemView) : base(itemView)
            {
                for (Int32 i = 0; i < ButtonIds.Length; i++)
                {
                    Int32 slot = i;
                    this.buttons[i] = itemView.FindViewById<Button>(ButtonIds[i]);
                    this.buttons[i].Click += (sender, e) => adapter.StartModule((this.page * ButtonIds.Length) + slot);
                }
            }

            internal void Bind(Int32 page)
            {
                this.page = page;
                for (Int32 i = 0; i < ButtonIds.Length; i++)
                {
                    Int32 module = (page * ButtonIds.Length) + i;
                    if (module < Modules.Length)
                    {
                        this.buttons[i].Text = this.ItemView.Context.Resources.GetString(Modules[module].Caption);
                        this.buttons[i].Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        this.buttons[i].Visibility = ViewStates.Invisible;
                    }
                }
            }
        }
    }
}
