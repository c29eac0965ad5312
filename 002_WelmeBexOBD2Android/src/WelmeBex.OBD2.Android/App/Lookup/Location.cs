/*
 * Location stores a numbered, named entry with an optional detail string and parses that detail on
 * construction. Its text form and hash both come from a format chosen from the string table.
 * PageIndex maps revision keys to text for a PageDocument and skips revisions of kind None. It
 * also records whether a Default revision exists, and which one comes first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace App.Lookup
{
    internal partial class Location
    {
        private int number;

        private string section;

        private string name;

        private string detail;

        private string extra;

        private bool hasDetail;

        private bool isValid;

        private int start;

        private int end;

        private int length;

        internal Location(int number, string section, string name, string detail)
        {
            Number = number;
            Section = section;
            Name = name;
            Detail = detail;
            ParseDetail(detail);
        }

        public override string ToString()
        {
            // A null or empty Detail selects the three-placeholder format with Number, Section and
            // Name. Otherwise the detail format also receives Detail as its fourth argument.
            if (!string.IsNullOrEmpty(Detail))
            {
                return String.Format((string)App.Strings.StringTable.LocationDetailFormat(), new object[]
                {
                    Number,
                    Section,
                    Name,
                    Detail
                });
            }
            return String.Format((string)App.Strings.StringTable.LocationFormat(), Number, Section, Name);
        }

        public override int GetHashCode()
        {
            // The hash is built from the formatted text. Two Locations that format to the same
            // string, e.g. with the same number, section, name and detail, therefore hash equal.
            return ToString().GetHashCode();
        }
    }
}

namespace App.Indexing
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Actuators;

	partial class Measurement
	{
		private double value;

		private string unit;
	}

	partial class PageIndex
	{
		private PageDocument document;

		private Dictionary<long, string> texts;

		private bool hasDefault;

		private PageRevision defaultRevision;

		internal PageIndex(PageDocument document)
		{
			this.document = document;

			// If Revisions is null or empty, the constructor returns early. texts then stays null,
			// hasDefault stays false and defaultRevision keeps its default value.
			if (this.document.Revisions == null || this.document.Revisions.Length == 0)
				return;

			// The capacity is the full revision count, which is an upper bound because revisions
			// of kind None are filtered out below.
			this.texts = new Dictionary<long, string>(this.document.Revisions.Length);

			// Dictionary.Add throws ArgumentException if two revisions that are not None share a
			// Key.
			foreach (PageRevision revision in this.document.Revisions.Where(property => property.Kind != PageRevision.RevisionKind.None))
			{
				this.texts.Add(revision.Key, revision.Text);
			}

			this.hasDefault = this.document.Revisions.Any(property => property.Kind == PageRevision.RevisionKind.Default);

			// This is the first Default revision in array order, so it agrees with hasDefault. If
			// there is none, it is the type's default value.
			this.defaultRevision = this.document.Revisions.FirstOrDefault(property => property.Kind == PageRevision.RevisionKind.Default);
		}
	}
}
