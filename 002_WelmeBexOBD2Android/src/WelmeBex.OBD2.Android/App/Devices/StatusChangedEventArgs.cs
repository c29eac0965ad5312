/*
 * Event data carrying two booleans given at construction.
 */
using System;

namespace App.Devices
{
    public partial class StatusChangedEventArgs : EventArgs
    {
        bool first;
        bool second;

        public StatusChangedEventArgs(bool a, bool b)
        {
            First = a;
            Second = b;
        }
    }
}
