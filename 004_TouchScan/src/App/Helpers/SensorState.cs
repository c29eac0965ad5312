/*
 * Holds state for a dialog presenter: the presenter itself, a sequence of actions, a callback, and
 * ready and active flags. It holds no logic, and every member except Source can be set freely.
 */
using System;
using System.Collections.Generic;
using Android.Hardware;
using Android.Content;
using Android.Views;

namespace App.Helpers
{
    class SensorState
    {
        private IDialogPresenter source;
        private IEnumerable<Action> actions;
        private Action callback;
        private bool isReady;
        private bool isActive;
        /// <summary>
        /// The presenter is set once here, because Source has only a private setter.
        /// </summary>
        internal SensorState(IDialogPresenter source)
        {
            this.source = source;
        }

        internal IDialogPresenter Source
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
