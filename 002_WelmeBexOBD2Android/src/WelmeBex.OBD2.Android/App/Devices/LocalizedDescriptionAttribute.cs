/*
 * Attribute that hands its text key to ResourcefulDescriptionAttribute and, through the overridden
 * ResourceManager and Culture properties, points it at DescriptionResources; both getters read on
 * every access, so a culture change there is seen.
 */
using System;

using App.Localization ;

namespace App.Devices
{
    [System.AttributeUsageAttribute(System.AttributeTargets.All)]

    internal sealed class LocalizedDescriptionAttribute : WelmeBex.Resources.ResourcefulDescriptionAttribute
    {
        public LocalizedDescriptionAttribute(string transcription) : base(transcription)
        {
        }

        public override System.Resources.ResourceManager ResourceManager
        {
            get => DescriptionResources.ResourceManager;
        }

        public override System.Globalization.CultureInfo Culture
        {
            get => DescriptionResources.Culture;
        }
    }
}
