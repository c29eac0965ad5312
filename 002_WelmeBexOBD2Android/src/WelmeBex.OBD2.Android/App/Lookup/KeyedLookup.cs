/*
 * Derives from Obd.Base.DatabaseBase and passes its path straight to the base constructor. The
 * static constructor builds four label holders and reads one label from App.Strings.StringTable,
 * once per type. Each holder keeps the UTF-8 bytes of a '#'-padded literal and decodes a fixed
 * slice of them in ToString. KeyComparer compares Calibration.Element values by Id alone.
 */
namespace App.Lookup
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;

	partial class KeyedLookup : Obd.Base.DatabaseBase
	{
		private static readonly KeyedLookup.EncodedLabelA labelA;

		private static readonly KeyedLookup.EncodedLabelC labelC;

		private static readonly KeyedLookup.EncodedLabelB labelB;

		private static readonly KeyedLookup.EncodedLabelD labelD;

		private static readonly string label;

		internal KeyedLookup(string path)
            :base(path)
        {
        }

		/// <summary>
		/// Runs once, before the first use of the type. This makes all five static fields ready
		/// before any instance or nested class reads them.
		/// </summary>
		static KeyedLookup()
		{
			labelA = new KeyedLookup.EncodedLabelA();
			labelC = new KeyedLookup.EncodedLabelC();
			labelB = new KeyedLookup.EncodedLabelB();
			labelD = new KeyedLookup.EncodedLabelD();
			label = (string)App.Strings.StringTable.LookupLabel();
		}

		private class EncodedLabelA
		{
			public override string ToString()
			{
				// Decodes count bytes starting at offset. The literal is ASCII, so byte positions
				// match character positions. Here offset 2 and count 12 skip the two leading '#'
				// and end one byte before the trailing '#' (2 + 12 = 14 of 15 bytes).
				return System.Text.Encoding.UTF8.GetString(this.data, offset, count);
			}

			private readonly byte[] data = System.Text.Encoding.UTF8.GetBytes("##KEY_PART_A00#");

			private static readonly int offset = 2;

			private static readonly int count = 12;
		}

		private class EncodedLabelB
		{
			public override string ToString()
			{
				return System.Text.Encoding.UTF8.GetString(this.data, offset, count);
			}

			private readonly byte[] data = System.Text.Encoding.UTF8.GetBytes("####KEY_PART_B00#");

			/// <summary>
			/// With 17 bytes, offset 4 plus count 12 reaches byte 16, so the trailing '#' is
			/// dropped. If the slice ran past the array end, GetString would throw
			/// ArgumentOutOfRangeException.
			/// </summary>
			private static readonly int offset = 4;

			private static readonly int count = 12;
		}

		private class EncodedLabelC
		{
			public override string ToString()
			{
				return System.Text.Encoding.UTF8.GetString(this.data, offset, count);
			}

			private readonly byte[] data = System.Text.Encoding.UTF8.GetBytes("#####KEY_PART_C00####");

			private static readonly int offset = 5;

			private static readonly int count = 12;
		}

		private class EncodedLabelD
		{
			public override string ToString()
			{
				return System.Text.Encoding.UTF8.GetString(this.data, offset, count);
			}

			private readonly byte[] data = System.Text.Encoding.UTF8.GetBytes("#####KEY_PART_D00#");

			private static readonly int offset = 5;

			private static readonly int count = 12;
		}

		/// <summary>
		/// Equality and hash both use Id, so elements with the same Id count as duplicates in sets
		/// and dictionaries that use this comparer. A null argument throws when Id is read.
		/// </summary>
		private class KeyComparer : System.Collections.Generic.IEqualityComparer<Calibration.Element>
		{
			public bool Equals(Calibration.Element x, Calibration.Element y)
			{
				return x.Id == y.Id;
			}

			public int GetHashCode(Calibration.Element x)
			{
				return x.Id;
			}
		}
	}
}
