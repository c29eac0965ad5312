namespace Entities
{
    public partial class StoredRecord
    {
        public string Label { get; set; }

        public string Note { get; set; }
    }

    internal partial class ColumnNames
    {
        private static string[] names;

        /// <summary>The name of a key: the keys number the names in the order they are declared.</summary>
        internal static string GetName(ColumnKey id)
        {
            names ??= new[]
            {
                NameKey00, NameKey01, NameKey02, TableDtcColNotationConfirmed,
                TableDtcColUnits, TableDtcColCarBrand, TableDtcColSystem, TableFreezeFrameColNotationConfirmed,
                TableFreezeFrameColRangeStart, TableFreezeFrameColRangeEnd, TableFreezeFrameColRangeEtalon, TableFreezeFrameColRangeStop,
                TableFreezeFrameColDescriptionNumber, TableFreezeFrameColUnits, TableFreezeFrameColSystem, TableMonitorColDescAcronym,
                TableMonitorColSupportedNotation, TableMonitorColToRateMoreOrEquals, TableMonitorColSystem, TableMonitorColNotCompleteNotation,
                TableMonitorColOk, TableMonitorColToRateLessThan, TableMonitorColResultNotation, TableMonitorColNoToleranceNotation,
                TableColDescription, TableColIndex, TableColNotation, TableColNotation_inm,
                TableColShrtNotation, TableColNotSupportedMessage, TableColNotAvailableMessage, TableColFailureNotation,
                TableColPassNotation, TableColRange, TableColValueNotation, TableColFailuresCount,
                TableColPassCount, TableColRangeHex, TableColSupportedNotation, TableDecodedDataColIdentifier,
                TableDecodedDataColMeasureNotation, TableDecodedDataColMinMeasures, TableDecodedDataColMaxMeasures, TableDecodedDataColDefaultMeasures,
                TableDecodedDataColMinMeasures_inm, TableDecodedDataColMaxMeasures_inm, TableColUnitsType, TableDtcColStatus,
            };
            return names[(int)id];
        }
    }
}
