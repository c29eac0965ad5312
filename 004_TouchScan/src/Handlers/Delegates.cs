/*
 * Two delegate types with one signature for color-changed events.
 */
using MonoDroid.ColorPickers;

namespace Handlers
{
    internal delegate void ChangeHandler(object sender, ColorChangedEventArgs e);

    internal delegate void ColorChangedHandler(object sender, ColorChangedEventArgs e);
}
