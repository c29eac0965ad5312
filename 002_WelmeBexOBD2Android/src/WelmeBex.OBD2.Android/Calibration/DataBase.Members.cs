using System;
using System.Collections.Generic;

using SQLite;

namespace Calibration
{
    partial class ColumnNames
    {
        private static string[] names;

        internal static string GetName(ColumnId id)
        {
            names ??= new[]
            {
                column00, column01, column02, column03, column04, column05, column06, column07, column08, column09,
                column10, column11, column12, column13, column14, column15, column16, column17, column18, column19,
                column20, column21, column22, column23, column24, column25, column26, column27, column28, column29,
                column30, column31, column32, column33, column34, column35, column36, column37, column38, column39,
                column40, column41, column42, column43, column44, column45, column46, column47, column48, column49,
                column50, column51, column52, column53, column54, column55, column56, column57, column58, column59,
                column60, column61, column62, column63, column64, column65, column66, column67, column68, column69,
                column70, column71, column72, column73, column74, column75, column76, column77, column78, column79,
                column80,
            };
            return names[(int)id];
        }
    }

    /// <summary>
    /// The vehicle a record belongs to: make, model and model year.
    /// </summary>
    public abstract class IdentityBase
    {
        [NamedColumn(ColumnNames.ColumnId.Column16)]
        public string Make { get; set; }

        [NamedColumn(ColumnNames.ColumnId.Column17)]
        public string Model { get; set; }

        [NamedColumn(ColumnNames.ColumnId.Column18)]
        public int Year { get; set; }

        /// <summary>Same make and model (case and outer blanks aside) and same year.</summary>
        public bool Matches(IdentityBase other) => Year == other.Year && Same(Make, other.Make) && Same(Model, other.Model);

        private static bool Same(string a, string b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// One parameter the manufacturer database defines: how to ask for it and how to scale its answer.
    /// </summary>
    [NamedTable(ColumnNames.ColumnId.Column00)]
    public class Element
    {
        [NamedColumn(ColumnNames.ColumnId.Column01)]
        public int Id { get; set; }

        [NamedColumn(ColumnNames.ColumnId.Column02)]
        public string Name { get; set; }

        [NamedColumn(ColumnNames.ColumnId.Column03)]
        public string Header { get; set; }

        [NamedColumn(ColumnNames.ColumnId.Column04)]
        public string Command { get; set; }

        [NamedColumn(ColumnNames.ColumnId.Column05)]
        public string Formula { get; set; }

        [NamedColumn(ColumnNames.ColumnId.Column06)]
        public double Scale { get; set; }

        [NamedColumn(ColumnNames.ColumnId.Column07)]
        public double Bias { get; set; }

        [NamedColumn(ColumnNames.ColumnId.Column08)]
        public int Precision { get; set; }

        [NamedColumn(ColumnNames.ColumnId.Column09)]
        public bool Signed { get; set; }

        [NamedColumn(ColumnNames.ColumnId.Column10)]
        public long Mask { get; set; }

        [NamedColumn(ColumnNames.ColumnId.Column11)]
        public int Shift { get; set; }

        [NamedColumn(ColumnNames.ColumnId.Column12)]
        public int Protocol { get; set; }

        [NamedColumn(ColumnNames.ColumnId.Column13)]
        public int Address { get; set; }

        [NamedColumn(ColumnNames.ColumnId.Column76)]
        public string Unit { get; set; }

        [NamedColumn(ColumnNames.ColumnId.Column38)]
        public double Minimum { get; set; }

        [NamedColumn(ColumnNames.ColumnId.Column39)]
        public double Maximum { get; set; }

        [NamedColumn(ColumnNames.ColumnId.Column75)]
        public string Details { get; set; }

        public override string ToString() => Name;
    }

    [NamedTable(ColumnNames.ColumnId.Column63)]
    public partial class PageList
    {
        [NamedColumn(ColumnNames.ColumnId.Column01)]
        public int Id { get => id; set => id = value; }

        /// <summary>The list's entries (PageKey rows whose ParentId is this list), in position order.</summary>
        [Ignore]
        public List<PageKey> Keys { get => keys; set => keys = value; }
    }

    public partial class PageKey
    {
        [NamedColumn(ColumnNames.ColumnId.Column01)]
        public int Id { get => id; set => id = value; }

        [NamedColumn(ColumnNames.ColumnId.Column68)]
        public int ParentId { get => parentId; set => parentId = value; }

        [NamedColumn(ColumnNames.ColumnId.Column02)]
        public string Name { get => name; set => name = value; }

        [NamedColumn(ColumnNames.ColumnId.Column69)]
        public int Position { get => position; set => position = value; }

        [NamedColumn(ColumnNames.ColumnId.Column70)]
        public long Offset { get => offset; set => offset = value; }

        [NamedColumn(ColumnNames.ColumnId.Column23)]
        public long Size { get => size; set => size = value; }

        [NamedColumn(ColumnNames.ColumnId.Column71)]
        public long Timestamp { get => timestamp; set => timestamp = value; }

        /// <summary>A name as compared: trimmed, with one kind of path separator.</summary>
        internal static string Normalize(string name) => name == null ? string.Empty : name.Trim().Replace('\\', '/');
    }

    public partial class PageTag
    {
        [NamedColumn(ColumnNames.ColumnId.Column01)]
        public int Id { get => id; set => id = value; }

        [NamedColumn(ColumnNames.ColumnId.Column26)]
        public string Text { get => text; set => text = value; }
    }

    public partial class PageStats
    {
        [NamedColumn(ColumnNames.ColumnId.Column01)]
        public int Id { get => id; set => id = value; }

        [NamedColumn(ColumnNames.ColumnId.Column74)]
        public int OwnerId { get => ownerId; set => ownerId = value; }

        [NamedColumn(ColumnNames.ColumnId.Column48)]
        public int Count { get => count; set => count = value; }

        [NamedColumn(ColumnNames.ColumnId.Column38)]
        public int Minimum { get => minimum; set => minimum = value; }

        [NamedColumn(ColumnNames.ColumnId.Column39)]
        public int Maximum { get => maximum; set => maximum = value; }

        [NamedColumn(ColumnNames.ColumnId.Column75)]
        public string Description { get => description; set => description = value; }
    }

    public partial class PageSummary
    {
        [NamedColumn(ColumnNames.ColumnId.Column01)]
        public int Id { get => id; set => id = value; }

        [NamedColumn(ColumnNames.ColumnId.Column74)]
        public int OwnerId { get => ownerId; set => ownerId = value; }

        [NamedColumn(ColumnNames.ColumnId.Column61)]
        public string Title { get => title; set => title = value; }

        [NamedColumn(ColumnNames.ColumnId.Column75)]
        public string Description { get => description; set => description = value; }

        [NamedColumn(ColumnNames.ColumnId.Column59)]
        public int Order { get => order; set => order = value; }

        [NamedColumn(ColumnNames.ColumnId.Column15)]
        public SignalLevel Level { get => level; set => level = value; }
    }

    public partial class PageLabel
    {
        [NamedColumn(ColumnNames.ColumnId.Column01)]
        public int Id { get => id; set => id = value; }

        [NamedColumn(ColumnNames.ColumnId.Column26)]
        public string Text { get => text; set => text = value; }
    }

    public partial class PageNote
    {
        [NamedColumn(ColumnNames.ColumnId.Column01)]
        public int Id { get => id; set => id = value; }

        [NamedColumn(ColumnNames.ColumnId.Column26)]
        public string Text { get => text; set => text = value; }
    }

    /// <summary>The database's version, as text.</summary>
    public partial class PageLink
    {
        [NamedColumn(ColumnNames.ColumnId.Column01)]
        public int Id { get => id; set => id = value; }

        [NamedColumn(ColumnNames.ColumnId.Column26)]
        public string Text { get => text; set => text = value; }
    }
}
