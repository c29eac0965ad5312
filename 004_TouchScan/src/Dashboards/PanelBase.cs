using System;
using System.Globalization;
using System.Linq;
using System.Xml;
using App.Gauges;
using App.Helpers;
using App.Localization;
using ApplicationModel;
using Summaries;
using ItemModels;
using Sensors;
using Exception = System.Exception;

namespace Dashboards
{
    class PanelState
    {
        #region Private Fields

        VehicleSummary catalog;
        ItemStatus currentState;
        ItemStatus selectedState;
        Vehicle product;

        #endregion

        #region Internal Properties

        internal VehicleSummary Catalog
        {
            get
            {
                return catalog;
            }
            private set
            {
                catalog = value;
            }
        }

        internal ItemStatus CurrentState
        {
            get
            {
                return currentState;
            }
            private set
            {
                currentState = value;
            }
        }

        internal ItemStatus SelectedState
        {
            get
            {
                return selectedState;
            }
            set
            {
                selectedState = value;
            }
        }

        internal Vehicle Product
        {
            get
            {
                return product;
            }
            private set
            {
                product = value;
            }
        }

        #endregion

        #region Internal Constructors

        internal PanelState( VehicleSummary catalog, Vehicle product )
        {
            Catalog = catalog;
            Product = product;
            CurrentState = DetermineState();
            SelectedState = CurrentState;
        }

        #endregion

        #region Private Methods

        private ItemStatus DetermineState()
        {
            if( !Catalog.IsAvailable() || !Catalog.GetProductCodes().Contains( Product.GetProductCode() ) )
            {
                return ItemStatus.NotAvailable;
            }

            return ItemStatus.Visible;

        }

        #endregion
    }

    abstract class PanelBase
    {
        #region Protected Fields

        protected DashboardStore Owner;

        #endregion

        #region Private Fields

        private LoggableItem source;
        private WelmeBex.Mobile.Applications.PanelLayoutLocation location;
        private static readonly String SourceElementName;
        private static readonly String LocationElementName;
        private static readonly String TypeElementName;
        private static readonly String StyleElementName;
        private static readonly String UnknownTypeMessage;

        #endregion

        #region Internal Constructors

        internal PanelBase( LoggableItem item, WelmeBex.Mobile.Applications.PanelLayoutLocation layoutLocation, DashboardStore owner )
        {
            Source = item;
            Location = layoutLocation;
            Owner = owner;
        }

        #endregion

        #region Internal Properties

        internal abstract GaugeType PanelType { get; }
        internal abstract StyleDefinition Data { get; }
        internal abstract EditableView View { get; }

        internal LoggableItem Source
        {
            get
            {
                return source;
            }
            set
            {
                if( !ReferenceEquals( source, value ) )
                {
                    source = value;
                    View?.RefreshState();
                }
            }
        }

        internal WelmeBex.Mobile.Applications.PanelLayoutLocation Location
        {
            get
            {
                return location;
            }
            private set
            {
                location = value;
            }
        }

        #endregion

        #region Internal Methods

        internal abstract void SetValue( double value );

        internal abstract bool IsReady();

        internal abstract void Redraw();

        internal abstract void ApplyState( ContextHolder context );

        internal abstract void Stop();

        internal void Invalidate()
        {
            View?.ResetLayout();
        }

        internal virtual void UpdateValueText()
        {
            Data.Label = GetSourceText( Source );
        }

        internal string GetSourceText( LoggableItem item )
        {
            if( item != null )
            {
                return item.GetDisplayName();
            }
            return String.Empty;
        }

        internal virtual void ResetValue()
        {
            SetValue( 0 );
        }

        internal void WriteXml(XmlWriter writer, CultureInfo culture )
        {
            if( Source != null )
            {
                writer.WriteStartElement( SourceElementName );
                LoggableItem.WriteXml( Source, writer, culture );
                writer.WriteEndElement();
            }

            writer.WriteStartElement( LocationElementName );
            Location.WriteXml( writer, culture );
            writer.WriteEndElement();

            writer.WriteStartElement( TypeElementName );
            writer.WriteString( PanelType.ToString() );
            writer.WriteEndElement();

            writer.WriteStartElement(StyleElementName);
            Data.ToXml( writer, culture );
            writer.WriteEndElement();
        }

        internal static PanelBase ReadPanel(XmlNode node, CultureInfo culture, DashboardStore owner )
        {
            LoggableItem item = null;

            XmlElement sourceNode = node[ SourceElementName ];
            if( sourceNode != null )
            {
                item = LoggableItem.ReadXml( sourceNode, culture );
            }

            Boolean createdDefault = false;
            if( item == null )
            {
                item = new KeyedItem( ItemKey.GetDefaults().Undefined );
                createdDefault = true;
            }

            GaugeType panelType = (GaugeType)System.Enum.Parse( typeof( GaugeType ), node[ TypeElementName ].InnerText );
            WelmeBex.Mobile.Applications.PanelLayoutLocation layoutLocation = WelmeBex.Mobile.Applications.PanelLayoutLocation.FromXml( node[ LocationElementName ], culture );

            if( panelType == GaugeType.RadialGauge )
            {
                RangeStyleDefinition rangeStyle = new RangeStyleDefinition();
                rangeStyle.FromXml( node[ StyleElementName ], culture );
                if( createdDefault )
                {
                    ((StyleDefinition)rangeStyle).Label = String.Empty;
                }
                return new RadialGaugeItem( item, rangeStyle, layoutLocation, owner );
            }

            if( panelType == GaugeType.DigitalGauge )
            {
                PaintStyleDefinition paintStyle = new PaintStyleDefinition();
                paintStyle.FromXml( node[ StyleElementName ], culture );
                if( createdDefault )
                {
                    paintStyle.Label = String.Empty;
                }
                return new DigitalGaugeItem( item, paintStyle, layoutLocation, owner );
            }

            if( panelType == GaugeType.CompassGauge )
            {
                ArcGauge2 compass = new ArcGauge2();
                compass.FromXml( node[ StyleElementName ], culture );
                return new CompassGaugeItem( compass, layoutLocation, owner );
            }

            if( panelType == GaugeType.GraphGauge )
            {
                MeterStyleDefinition meterStyle = new MeterStyleDefinition();
                meterStyle.FromXml( node[ StyleElementName ], culture );
                return new GraphGaugeItem( item, meterStyle, layoutLocation, owner );
            }

            if( panelType == GaugeType.PushButton )
            {
                ActionItem action = new ActionItem();
                action.FromXml( node[ StyleElementName ], culture );
                return new PushButtonItem( action, layoutLocation, owner );
            }

            if( panelType == GaugeType.ArcGauge )
            {
                ChartSeries series = new ChartSeries();
                series.FromXml( node[ StyleElementName ], culture );
                return new ArcGaugeItem( item, series, layoutLocation, owner );
            }

            throw new Exception( UnknownTypeMessage );
        }

        internal virtual void HandleActivation( Boolean save )
        {
            if( save )
            {
                Owner.SaveInBackground();
            }
        }

        internal void Reset()
        {
            ApplyDefault();
            HandleActivation( false );
        }

        protected virtual void ApplyDefault()
        {
            Data.Caption = Source.GetUnitText( AppCore.Clock.GetCurrent().GetUnitSystem() );
        }

        #endregion

        static PanelBase()
        {
            SourceElementName = (String)StringTable.DecodeText1182();
            LocationElementName = (String)StringTable.DecodeText1192();
            TypeElementName = (String)StringTable.DecodeText1202();
            StyleElementName = (String)StringTable.DecodeText1212();
            UnknownTypeMessage = (String)StringTable.DecodeText1222();
        }
    }
}
