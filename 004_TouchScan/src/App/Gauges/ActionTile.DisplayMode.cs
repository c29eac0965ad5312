namespace App.Gauges
{
    partial class ActionTile
    {
        /// <summary>
        /// What a tap on the button does where it is shown
        /// </summary>
        internal enum DisplayMode
        {
            /// <summary>On a dashboard: a tap runs the button's action</summary>
            DataPush,

            /// <summary>In the button designer: a tap only shows the button pressed</summary>
            Preview,

            /// <summary>In a list of button styles: taps are ignored</summary>
            Thumbnail,
        }

        DisplayMode displayMode;
    }
}
