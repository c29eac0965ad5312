/*
 * Same as the description attribute but pointed at NoteResources: the key goes to the base class,
 * and the overridden ResourceManager and Culture getters read NoteResources on every access.
 */
using System;

using App.Localization ;

namespace App.Devices
{
    [System.AttributeUsageAttribute(System.AttributeTargets.All)]
    internal sealed class LocalizedNoteAttribute : WelmeBex.Resources.ResourcefulDescriptionAttribute
    {
        public LocalizedNoteAttribute(string transcription) : base(transcription)
        {
        }

        public override System.Resources.ResourceManager ResourceManager
        {
            get => NoteResources.ResourceManager;
        }

        public override System.Globalization.CultureInfo Culture
        {
            get => NoteResources.Culture;
        }
    }
}
