using System;
using System.Collections.Generic;
using Android.Hardware;
using Android.Content;
using Android.Views;

namespace App.Helpers
{
    class SensorState
    {
        private SensorSource source;
        private IEnumerable<Action> actions;
        private Action callback;
        private bool isReady;
        private bool isActive;
        internal SensorState(SensorSource source)
        {
            this.source = source;
        }

        internal SensorSource Source
        {
            get { return source; }
            private set { this.source = value; }
        }

        internal IEnumerable<Action> Actions
        {
            get { return actions; }
            set { actions = value; }
        }

        internal Action Callback
        {
            get { return callback; }
            set { callback = value; }
        }

        internal bool IsReady
        {
            get { return isReady; }
            set { isReady = value; }
        }

        internal bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }
    }
}
