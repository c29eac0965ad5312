using ApplicationModel;

namespace Adapters
{
    /// <summary>
    ///     A price group row: its key, an optional rate and an optional price range.
    /// </summary>
    [Android.Runtime.Register("")]
    class PriceGroupItem
    {
        #region Constructors
        internal PriceGroupItem(ItemKey key)
        {
            Key = key;
        }
        #endregion

        #region Internal variables
        internal ItemKey Key { get; }

        internal PidValue Rate { get; set; }

        internal ItemModels.PriceRange Range { get; set; }
        #endregion
    }
}
