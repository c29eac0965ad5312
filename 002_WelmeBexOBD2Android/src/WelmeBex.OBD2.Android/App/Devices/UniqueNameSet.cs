/*
 * Keeps names in a hash set, so each distinct name, compared case-sensitively by the default
 * comparer, is held once.
 */
using System.Collections.Generic ;

using Android.Bluetooth ;
using Android.Content ;
using Android.Runtime ;

namespace App.Devices
{
    internal partial class UniqueNameSet
    {
        private HashSet<string> names = new HashSet<string>();

        internal UniqueNameSet()
        {
        }
    }
}
