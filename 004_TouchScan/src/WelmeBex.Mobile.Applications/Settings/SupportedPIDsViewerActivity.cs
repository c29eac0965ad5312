/*
 * Lists supported SAE PIDs handed over through the static NeedsExtraData property. OnCreate takes
 * that list, clears the static, and builds rows grouped under numbered category headers. Each
 * header is a plain string, and each subcategory that is not user defined becomes a NameValueRow
 * with an empty value. All rows go to one SizedNameValueAdapter.
 */
using Adapters;
using App.Localization;
using ApplicationModel;
using Dashboards;
using IConfigurationManager;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace WelmeBex.Mobile.Applications.Settings
{
    [Android.App.Activity(Label = "Supported SAE PIDs")]
    public class SupportedPIDsViewerActivity : CommonListActivity
    {
        /// <summary>
        /// Must be set before the activity starts. OnCreate treats null as an empty list.
        /// </summary>
        internal static System.Collections.Generic.List<SupportedSaePid> NeedsExtraData { get; set; }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            
            Title = Strings.SAEPidsText;
            
            var gatewayCategories = NeedsExtraData ?? new System.Collections.Generic.List<SupportedSaePid>();
            // Cleared so that a later launch does not show the same data again.
            NeedsExtraData = null;
            AddCategoriesToListView(gatewayCategories);
        }
 
        private void AddCategoriesToListView(System.Collections.Generic.List<SupportedSaePid> categories)
        {
            var theData = new System.Collections.Generic.List<object>();
            
            // Headers are numbered from 1 and the counter grows once per category. With three
            // categories the headers read 1, 2 and 3, even when every row in one of them is
            // skipped.
            var categoryNumber = 1;
            foreach (var category in categories)
            {
                var categoryHeader = string.Format(StringTable.ReadTextBlock123(), categoryNumber);
                theData.Add(categoryHeader);

                foreach (var subCategory in category.SubCategories())
                {
                    // Exclude user defined
                    if (AppInfo.IsUserDefined(subCategory))
                    {
                        continue;
                    }
                    
                    var pidRow = new NameValueRow(string.Format(StringTable.ReadTextBlock124(), subCategory.OBDIdentifier(), subCategory.GetLabel()), string.Empty);
                    theData.Add(pidRow);
                }
                
                categoryNumber++;
            }
            
            // The list mixes header strings and NameValueRow objects, and the adapter renders
            // both.
            ListAdapter = new SizedNameValueAdapter(this, 2131427486, theData, false);
        }
    }
}
