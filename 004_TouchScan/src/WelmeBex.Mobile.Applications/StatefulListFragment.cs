/*
 * Keeps a list fragment's state across recreation as XML bytes stored in the saved-instance
 * Bundle. Subclasses supply GetState, WriteState and ReadState. OnSaveInstanceState wraps
 * WriteState's output in a root element and stores the bytes under a fixed key. OnCreate reads
 * that key back, parses the XML and hands the root element to ReadState. Both directions use the
 * invariant culture, so numbers written under one locale parse under another.
 */
using Android.OS;
using Android.Widget;
using AndroidX.Fragment.App;
using App.Helpers;
using App.Localization;
using WelmeBex.Mobile.Applications;
using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace WelmeBex.Mobile.Applications
{
    public abstract class StatefulListFragment<T> : ListFragment
    {
        protected abstract T GetState();

        protected abstract void WriteState(T state, XmlWriter writer, CultureInfo culture);

        protected abstract void ReadState(XmlNode node, CultureInfo culture);

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Null on first creation, so state is restored only when the fragment is being
            // recreated.
            if (savedInstanceState != null)
            {
                try
                {
                    byte[] buffer = savedInstanceState.GetByteArray(StringTable.DecodeText0872());
                    if (buffer != null && buffer.Length > 0)
                    {
                        using (var memoryStream = new MemoryStream(buffer, false))
                        {
                            var document = new XmlDocument();
                            document.XmlResolver = null;
                            document.Load(memoryStream);
                            // FirstChild is the wrapper element, because the writer emits no XML
                            // declaration before it.
                            ReadState(document.FirstChild, CultureInfo.InvariantCulture);
                        }
                    }
                }
                catch (Exception e)
                {
                    // A corrupt or unreadable buffer is only logged, and the fragment then starts
                    // without restored state.
                    AppCore.ErrorReporter.LogException(e);
                }
            }
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            try
            {
                var state = GetState();
                // A null state stores nothing, so the next OnCreate finds no buffer and skips
                // ReadState.
                if (state != null)
                {
                    using (var memoryStream = new MemoryStream())
                    {
                        using (var writer = new XmlTextWriter(memoryStream, System.Text.Encoding.UTF8))
                        {
                            writer.Indentation = 0;
                            writer.WriteStartElement(StringTable.DecodeText0862());

                            WriteState(state, writer, CultureInfo.InvariantCulture);

                            writer.WriteEndElement();
                        }
                        // ToArray runs after the writer has been disposed, which flushes its
                        // buffered output into the stream. Reading the stream earlier could store
                        // truncated XML.
                        outState.PutByteArray(StringTable.DecodeText0872(), memoryStream.ToArray());
                    }
                }
            }
            catch (Exception e)
            {
                AppCore.ErrorReporter.LogException(e);
            }
        }

        protected TextView TitleView;
    }
}
