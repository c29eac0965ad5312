/*
 * Declares contracts for edit-mode listeners, saving a configuration and controlling a map; System
 * is imported for the Action callback that SaveConfiguration receives.
 */
using System;

namespace WelmeBex.Mobile.Applications
{
    public interface IEditModeListener
    {
        void EditModeChanged(bool isInEditMode);
    }

    public interface IStoreLoggingConfiguration
    {
        void SaveConfiguration(Action saveCompletedAction);
    }
}

namespace WelmeBex.Mobile.Applications.Maps
{
    public interface IMapProvider
    {
        bool MyLocationEnabled { get; set; }

        bool MyLocationButtonEnabled { get; set; }

        bool CompassEnabled { get; set; }

        bool ZoomControlsEnabled { get; set; }

        /// <summary>
        /// Write-only: callers can set the display mode, but this interface gives no getter to read
        /// it back.
        /// </summary>
        ColorScales.MapDisplayMode MapDisplayMode { set; }

        void Clear();
    }
}
