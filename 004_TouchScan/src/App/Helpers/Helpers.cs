/*
 * Contracts and enums shared across the app. IDialogPresenter shows, updates and dismisses dialogs
 * keyed by DialogId. IXmlPersistable lets an object write itself to XML and read itself back.
 * AdapterType lists the supported OBD adapters, each with a display label.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml;

namespace App.Helpers
{
    /// <summary>
    /// Every call names a DialogId, so SetMessage and Dismiss act on the dialog that Show opened
    /// for that id.
    /// </summary>
    internal interface IDialogPresenter
    {
        void Show(DialogId dialogId, string message);

        void Show(DialogId dialogId, Exception ex);

        void SetMessage(DialogId dialogId, string message);

        void Dismiss(DialogId dialogId);
    }

    /// <summary>
    /// Both directions take a CultureInfo, so writing and reading can use the same number and date
    /// formatting.
    /// </summary>
    internal interface IXmlPersistable
    {
        void ToXml(XmlWriter writer, CultureInfo cultureInfo);

        void FromXml(XmlNode xmlNode, CultureInfo cultureInfo);
    }

    /// <summary>
    /// A fixed list of adapter kinds; Custom is the option not tied to a listed adapter.
    /// </summary>
    internal enum AdapterType
    {
        [Description("ELM327 Generic")]
        Elm327Generic = 0,
        [Description("OBDLink MX Wi-Fi")]
        OBDLinkMXWifi = 1,
        [Description("OBDLink Wi-Fi")]
        OBDLinkWifi = 2,
        [Description("Kiwi Wi-Fi")]
        KiwiWifi = 3,
        [Description("OBDKey WLAN")]
        OBDKeyWLAN = 4,
        [Description("Custom")]
        Custom = 5,
    }

    internal enum DialogId
    {
        Connecting = 0,
        ConnectionFailure = 1,
        CommunicationError = 2,
        GeneralError = 3,
        DemoModeConnected = 4,
    }
}
