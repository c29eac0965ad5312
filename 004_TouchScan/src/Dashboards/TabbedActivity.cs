using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using App.Helpers;
using WelmeBex.Mobile.Applications;

namespace Dashboards
{
    /// <summary>
    /// An activity of tabs: a strip of tab captions over a pager that holds one fragment per tab.
    /// </summary>
    public abstract class TabbedActivity : CommonFragmentActivity, ViewPager.IOnPageChangeListener
    {
        private NavigationTab[] tabs;
        private LinearLayout tabStrip;

        /// <summary>
        /// The activity's layout: it holds the tab strip and the pager (the ids of Layout.NavigationFragment).
        /// </summary>
        internal abstract int LayoutResourceId { get; }

        protected ViewPager Pager { get; private set; }

        protected abstract string[] GetTabTitles();

        protected abstract NavigationTab[] CreateTabs();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(LayoutResourceId);

            tabs = CreateTabs();
            string[] titles = GetTabTitles();
            Pager = FindViewById<ViewPager>(Resource.Id.NavigationFragment_ViewPager);
            tabStrip = FindViewById<LinearLayout>(Resource.Id.NavigationFragment_TabLayout);
            for (int i = 0; i < tabs.Length; i++)
            {
                View tab = LayoutInflater.Inflate(Resource.Layout.NavigationFragmentTab, tabStrip, false);
                tab.FindViewById<TextView>(Resource.Id.NavigationFragment_TabText).Text = titles[i];
                int position = i;
                tab.Click += (sender, e) => Pager.SetCurrentItem(position, true);
                tabStrip.AddView(tab);
            }

            Pager.AddOnPageChangeListener(this);
            Pager.Adapter = new TabPagerAdapter(this);
            OnPageSelected(Pager.CurrentItem);
        }

        public void OnPageScrollStateChanged(int state)
        {
        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
        }

        /// <summary>
        /// Marks the tab of the page shown, gives it the options menu and reports it.
        /// </summary>
        public void OnPageSelected(int position)
        {
            try
            {
                for (int i = 0; i < tabStrip.ChildCount; i++)
                {
                    tabStrip.GetChildAt(i).Selected = i == position;
                }
                ShowMenuOfPage(position);
                TroubleCodeReporter.StartSync(tabs[position].Label);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Only the fragment of the page shown adds to the options menu (the tabs' fragments leave that to their host).
        /// </summary>
        private void ShowMenuOfPage(int position)
        {
            for (int i = 0; i < tabs.Length; i++)
            {
                Fragment fragment = SupportFragmentManager.FindFragmentByTag(tabs[i].Tag);
                if (fragment != null)
                {
                    fragment.HasOptionsMenu = i == position;
                }
            }
        }

        /// <summary>
        /// The tabs' fragments as the pager's pages, each added to the pager under its tag.
        /// </summary>
        private class TabPagerAdapter : PagerAdapter
        {
            private readonly TabbedActivity activity;
            private readonly FragmentManager fragmentManager;
            private readonly NavigationTab[] tabs;

            internal TabPagerAdapter(TabbedActivity activity)
            {
                this.activity = activity;
                fragmentManager = activity.SupportFragmentManager;
                tabs = activity.tabs;
            }

            public override int Count => tabs.Length;

            public override bool IsViewFromObject(View view, Java.Lang.Object @object)
            {
                return ((Fragment)@object).View == view;
            }

            public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
            {
                NavigationTab tab = tabs[position];
                Fragment fragment = fragmentManager.FindFragmentByTag(tab.Tag);
                if (fragment == null)
                {
                    fragment = tab.Create();
                    fragmentManager.BeginTransaction().Add(container.Id, fragment, tab.Tag).Commit();
                    fragmentManager.ExecutePendingTransactions();
                    activity.ShowMenuOfPage(activity.Pager.CurrentItem);
                }
                return fragment;
            }

            public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
            {
                fragmentManager.BeginTransaction().Remove((Fragment)@object).Commit();
                fragmentManager.ExecutePendingTransactions();
            }
        }
    }
}
