/*
 * Turns fixed slices of one shared byte array into strings. Each static accessor passes a constant
 * start offset and a byte count to Encoding.GetString, using StringTable.textEncoding and
 * StringTable.encodedBytes. The digits in each method name equal the offset it passes, so a caller
 * picks a string by picking the accessor. Those two fields are the only state the accessors share,
 * and both must hold an Encoding and a byte[] before the first call. Nothing is cached: every call
 * decodes again. Several slices overlap or sit directly next to each other, so the array's layout
 * and these constants must change together.
 */
using System.Text;

namespace App.Strings
{

    internal sealed partial class StringTable
    {
        /// <summary>
        /// Decodes the four bytes 92704 through 92707 with textEncoding. The 4 counts bytes, not
        /// characters, so the length of the returned string depends on how textEncoding maps bytes
        /// to characters. Each accessor below follows the same pattern with its own constants.
        /// </summary>
        internal static string TextAt92704() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92704, 4);

        /// <summary>
        /// Both casts are checked at run time. If either field holds an object of another type, the
        /// call throws InvalidCastException. A null field casts to null: a null encoding then
        /// throws NullReferenceException on the GetString call, and a null array makes GetString
        /// throw ArgumentNullException.
        /// </summary>
        internal static string TextAt74874() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74874, 4);

        /// <summary>
        /// The body is a single expression and stores nothing, so each call runs the decode again.
        /// A caller that needs the same text many times, for example inside a polling loop, can
        /// keep the result in a local instead of calling repeatedly.
        /// </summary>
        internal static string TextAt8464() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8464, 4);

        internal static string TextAt43426() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 43426, 4);

        /// <summary>
        /// Reads 4382 through 4385. TextAt4376 reads 4376 through 4379, so bytes 4380 and 4381 fall
        /// between the two slices and belong to neither.
        /// </summary>
        internal static string TextAt4382() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4382, 4);

        internal static string TextAt49888() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 49888, 4);

        internal static string TextAt1956() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1956, 4);

        internal static string TextAt33812() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33812, 4);

        internal static string TextAt728() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 728, 4);

        /// <summary>
        /// Bytes 40216 through 40219 are the last four bytes of the 32-byte slice read by
        /// TextAt40188, since 40188 + 32 = 40220. Changing these bytes changes the result of both
        /// accessors.
        /// </summary>
        internal static string TextAt40216() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 40216, 4);

        internal static string TextAt12038() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12038, 4);

        internal static string TextAt27324() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27324, 4);

        internal static string TextAt6380() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6380, 4);

        internal static string TextAt37500() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37500, 4);

        internal static string TextAt4376() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4376, 4);

        internal static string TextAt62098() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 62098, 4);

        internal static string TextAt41430() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 41430, 4);

        internal static string TextAt13868() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13868, 4);

        internal static string TextAt14588() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14588, 4);

        internal static string TextAt920() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 920, 4);

        internal static string TextAt83028() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83028, 4);

        internal static string TextAt66600() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 66600, 4);

        internal static string TextAt5472() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5472, 4);

        internal static string TextAt55096() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 55096, 4);

        /// <summary>
        /// Reads 50492 through 50495, while TextAt50494 reads 50494 through 50497. The two slices
        /// share bytes 50494 and 50495, so neither pair can be rewritten without affecting the
        /// other accessor.
        /// </summary>
        internal static string TextAt50492() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 50492, 4);

        /// <summary>
        /// Covers 1446 through 1449, which overlaps TextAt1448 (1448 through 1451) on bytes 1448
        /// and 1449. Decoding still starts from each method's own offset, so the two strings are
        /// decoded independently of each other.
        /// </summary>
        internal static string TextAt1446() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1446, 4);

        internal static string TextAt38286() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38286, 4);

        internal static string TextAt16154() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 16154, 4);

        internal static string TextAt49606() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 49606, 4);

        internal static string TextAt37062() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37062, 4);

        internal static string TextAt85532() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 85532, 4);

        internal static string TextAt23002() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 23002, 4);

        internal static string TextAt9304() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 9304, 4);

        internal static string TextAt45826() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 45826, 4);

        internal static string TextAt47038() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 47038, 4);

        internal static string TextAt30726() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 30726, 4);

        internal static string TextAt1112() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1112, 4);

        internal static string TextAt5482() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5482, 4);

        internal static string TextAt84806() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 84806, 4);

        /// <summary>
        /// Reads 84806 through 84809. TextAt84804 reads 84804 through 84807, so the last two bytes
        /// of that slice are the first two of this one.
        /// </summary>
        internal static string TextAt106006() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106006, 4);

        internal static string TextAt20772() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20772, 4);

        /// <summary>
        /// Bytes 25062 through 25065 are also the last four of TextAt25054's 12-byte slice (25054 +
        /// 12 = 25066). This accessor therefore decodes a tail that the other accessor decodes as
        /// part of a longer run.
        /// </summary>
        internal static string TextAt25062() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25062, 4);

        internal static string TextAt79036() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 79036, 4);

        internal static string TextAt67418() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 67418, 4);

        internal static string TextAt13578() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13578, 4);

        internal static string TextAt21926() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21926, 4);

        internal static string TextAt37222() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37222, 4);

        internal static string TextAt14768() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14768, 4);

        internal static string TextAt84804() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 84804, 4);

        internal static string TextAt22534() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 22534, 4);

        internal static string TextAt68546() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 68546, 4);

        /// <summary>
        /// Covers 3868 through 3871, overlapping TextAt3870 (3870 through 3873) by two bytes.
        /// TextAt3860 takes 3860 and 3861 just before, leaving 3862 through 3867 unread by these
        /// three accessors.
        /// </summary>
        internal static string TextAt3868() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3868, 4);

        internal static string TextAt5740() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5740, 4);

        internal static string TextAt104396() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104396, 4);

        internal static string TextAt29748() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 29748, 4);

        internal static string TextAt89344() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89344, 4);

        internal static string TextAt40994() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 40994, 4);

        internal static string TextAt168() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 168, 4);

        internal static string TextAt83358() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83358, 4);

        internal static string TextAt11290() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11290, 4);

        internal static string TextAt46072() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 46072, 4);

        internal static string TextAt21488() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21488, 4);

        internal static string TextAt83238() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83238, 4);

        internal static string TextAt77908() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 77908, 4);

        internal static string TextAt19994() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 19994, 4);

        internal static string TextAt12148() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12148, 4);

        internal static string TextAt3836() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3836, 4);

        internal static string TextAt17164() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 17164, 4);

        internal static string TextAt45980() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 45980, 4);

        internal static string TextAt87184() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87184, 4);

        internal static string TextAt14680() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14680, 4);

        internal static string TextAt49938() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 49938, 4);

        internal static string TextAt15994() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15994, 4);

        internal static string TextAt30038() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 30038, 4);

        internal static string TextAt15804() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15804, 4);

        internal static string TextAt105546() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105546, 4);

        internal static string TextAt36530() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36530, 4);

        internal static string TextAt37530() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37530, 4);

        internal static string TextAt81896() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81896, 4);

        internal static string TextAt10540() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 10540, 4);

        internal static string TextAt50494() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 50494, 4);

        internal static string TextAt14390() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14390, 4);

        internal static string TextAt14310() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14310, 4);

        /// <summary>
        /// Reads 25012 through 25015 and shares 25012 and 25013 with TextAt25010, which reads 25010
        /// through 25013.
        /// </summary>
        internal static string TextAt25012() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25012, 4);

        internal static string TextAt37540() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37540, 4);

        internal static string TextAt70042() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 70042, 4);

        internal static string TextAt50624() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 50624, 4);

        internal static string TextAt27666() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27666, 4);

        internal static string TextAt81258() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81258, 4);

        internal static string TextAt12780() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12780, 4);

        internal static string TextAt81064() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81064, 4);

        internal static string TextAt23752() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 23752, 4);

        internal static string TextAt80892() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 80892, 4);

        internal static string TextAt8110() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8110, 4);

        /// <summary>
        /// Starts at 5040, directly after TextAt5036's slice (5036 through 5039). The two slices
        /// touch but do not overlap.
        /// </summary>
        internal static string TextAt5040() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5040, 4);

        internal static string TextAt1448() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1448, 4);

        internal static string TextAt3870() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3870, 4);

        internal static string TextAt468() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 468, 4);

        internal static string TextAt37174() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37174, 4);

        internal static string TextAt37304() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37304, 4);

        internal static string TextAt39796() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39796, 4);

        internal static string TextAt25010() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25010, 4);

        internal static string TextAt554() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 554, 4);

        internal static string TextAt100438() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100438, 4);

        internal static string TextAt79642() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 79642, 4);

        internal static string TextAt33254() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33254, 4);

        /// <summary>
        /// Bytes 33560 through 33563 lie inside the 182-byte slice of TextAt33408 (33408 through
        /// 33589). This is a short slice taken from the middle of a longer one, not from its start
        /// or end.
        /// </summary>
        internal static string TextAt33560() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33560, 4);

        /// <summary>
        /// Reads 5026 through 5029. Together with TextAt5036, TextAt5040 and TextAt5054, this
        /// places four short slices within 32 bytes of each other.
        /// </summary>
        internal static string TextAt5026() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5026, 4);

        internal static string TextAt5054() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5054, 4);

        internal static string TextAt8316() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8316, 4);

        internal static string TextAt79120() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 79120, 4);

        internal static string TextAt37124() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37124, 4);

        internal static string TextAt31400() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 31400, 4);

        internal static string TextAt5036() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5036, 4);

        internal static string TextAt78966() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78966, 4);

        internal static string TextAt24508() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 24508, 4);

        /// <summary>
        /// Every accessor above passes a count of 4. From here the counts vary. This one decodes 10
        /// bytes, 78808 through 78817. TextAt78704 also reads 10 bytes and ends at 78713, so the
        /// two slices do not touch.
        /// </summary>
        internal static string TextAt78808() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78808, 10);

        internal static string TextAt78704() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78704, 10);

        internal static string TextAt12268() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12268, 12);

        internal static string TextAt78344() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78344, 20);

        internal static string TextAt78096() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78096, 22);

        internal static string TextAt73658() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 73658, 6);

        /// <summary>
        /// Decodes 146 bytes, from 104056 to 104201. Long slices decode in the same single call as
        /// short ones, with no chunking or length check beyond what GetString itself performs.
        /// </summary>
        internal static string TextAt104056() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104056, 146);

        internal static string TextAt94628() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94628, 102);

        internal static string TextAt71150() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71150, 110);

        /// <summary>
        /// Reads 150 bytes, 99760 through 99909. Only TextAt33408 passes a larger count.
        /// </summary>
        internal static string TextAt99760() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99760, 150);

        internal static string TextAt97776() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 97776, 34);

        internal static string TextAt104650() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104650, 44);

        internal static string TextAt60196() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 60196, 44);

        /// <summary>
        /// Reads 86 bytes, 106152 through 106237. At 106238, its end is the highest of any accessor
        /// here, so encodedBytes must be at least 106238 bytes long. If it is shorter, GetString
        /// throws ArgumentOutOfRangeException for this call, even though shorter, earlier slices
        /// still decode.
        /// </summary>
        internal static string TextAt106152() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106152, 86);

        /// <summary>
        /// Bytes 6660 and 6661 are the final two bytes of TextAt6644's 18-byte slice (6644 + 18 =
        /// 6662), so this string is decoded from that slice's tail.
        /// </summary>
        internal static string TextAt6660() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6660, 2);

        /// <summary>
        /// Reads 32 bytes from 180 to 211. TextAt168 ends at 171, which leaves 172 through 179
        /// outside both slices.
        /// </summary>
        internal static string TextAt180() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 180, 32);

        /// <summary>
        /// Decodes 118 bytes, 1640 through 1757. TextAt1632 stops at 1635, so four bytes separate
        /// the two slices.
        /// </summary>
        internal static string TextAt1640() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1640, 118);

        internal static string TextAt47918() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 47918, 36);

        internal static string TextAt3510() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3510, 92);

        internal static string TextAt3954() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3954, 32);

        internal static string TextAt7416() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7416, 2);

        /// <summary>
        /// Covers 7400 through 7417. TextAt7416 reads only the last two of these bytes, so both
        /// accessors depend on bytes 7416 and 7417.
        /// </summary>
        internal static string TextAt7400() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7400, 18);

        /// <summary>
        /// A count of 2 is the smallest any accessor in this class passes. Every offset and every
        /// count here is even, so each slice starts and ends on a two-byte boundary.
        /// </summary>
        internal static string TextAt1096() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1096, 2);

        internal static string TextAt1106() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1106, 2);

        internal static string TextAt103378() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103378, 18);

        internal static string TextAt11070() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11070, 2);

        /// <summary>
        /// Reads 6644 through 6661, a range that contains the two bytes TextAt6660 reads.
        /// </summary>
        internal static string TextAt6644() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6644, 18);

        internal static string TextAt43996() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 43996, 96);

        internal static string TextAt39642() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39642, 26);

        internal static string TextAt4846() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4846, 46);

        internal static string TextAt15274() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15274, 16);

        internal static string TextAt8330() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8330, 26);

        internal static string TextAt71376() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71376, 14);

        internal static string TextAt910() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 910, 2);

        internal static string TextAt11000() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11000, 12);

        internal static string TextAt48774() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 48774, 24);

        internal static string TextAt16614() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 16614, 18);

        internal static string TextAt10062() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 10062, 30);

        internal static string TextAt100694() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100694, 26);

        internal static string TextAt9262() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 9262, 32);

        internal static string TextAt44428() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44428, 12);

        internal static string TextAt7984() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7984, 22);

        /// <summary>
        /// Reads 44 and 45. TextAt42 reads 42 and 43, so these two adjacent slices sit at the
        /// lowest offsets used here, and neither starts at 0.
        /// </summary>
        internal static string TextAt44() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44, 2);

        internal static string TextAt42() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 42, 2);

        internal static string TextAt55700() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 55700, 4);

        internal static string TextAt8684() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8684, 4);

        internal static string TextAt11708() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11708, 6);

        internal static string TextAt13080() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13080, 98);

        internal static string TextAt13366() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13366, 12);

        internal static string TextAt13728() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13728, 12);

        internal static string TextAt13888() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13888, 12);

        internal static string TextAt81172() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81172, 12);

        /// <summary>
        /// Starts at 11072, immediately after TextAt11070's bytes 11070 and 11071. The two slices
        /// abut without sharing any byte.
        /// </summary>
        internal static string TextAt11072() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11072, 12);

        /// <summary>
        /// Covers 79040 through 79051, beginning right after TextAt79036's slice, which ends at
        /// 79039.
        /// </summary>
        internal static string TextAt79040() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 79040, 12);

        internal static string TextAt14736() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14736, 12);

        internal static string TextAt14950() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14950, 12);

        internal static string TextAt15612() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15612, 58);

        internal static string TextAt95014() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95014, 12);

        internal static string TextAt25054() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25054, 12);

        internal static string TextAt61360() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 61360, 12);

        internal static string TextAt16962() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 16962, 66);

        internal static string TextAt82458() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 82458, 50);

        internal static string TextAt34364() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34364, 16);

        internal static string TextAt17708() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 17708, 16);

        internal static string TextAt81756() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81756, 16);

        internal static string TextAt54586() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 54586, 62);

        /// <summary>
        /// Reads 48 bytes, 18808 through 18855. The whole of TextAt18816's 16-byte slice (18816
        /// through 18831) sits inside this one, starting eight bytes in.
        /// </summary>
        internal static string TextAt18808() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 18808, 48);

        internal static string TextAt3860() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3860, 2);

        internal static string TextAt21198() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21198, 18);

        /// <summary>
        /// Bytes 21208 through 21215 are the tail of TextAt21198's 18-byte range (21198 + 18 =
        /// 21216). Both slices therefore end on the same byte.
        /// </summary>
        internal static string TextAt21208() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21208, 8);

        internal static string TextAt21626() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21626, 6);

        internal static string TextAt18816() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 18816, 16);

        internal static string TextAt20450() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20450, 14);

        internal static string TextAt102338() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102338, 20);

        internal static string TextAt58570() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 58570, 12);

        internal static string TextAt72140() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 72140, 8);

        internal static string TextAt79796() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 79796, 24);

        internal static string TextAt15082() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15082, 16);

        internal static string TextAt21808() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21808, 44);

        internal static string TextAt40482() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 40482, 10);

        internal static string TextAt6538() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6538, 52);

        internal static string TextAt23824() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 23824, 42);

        internal static string TextAt91426() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91426, 12);

        /// <summary>
        /// Reads 29752 through 29771, directly after the four bytes TextAt29748 decodes.
        /// </summary>
        internal static string TextAt29752() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 29752, 20);

        internal static string TextAt50884() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 50884, 16);

        internal static string TextAt28116() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 28116, 32);

        internal static string TextAt22460() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 22460, 14);

        internal static string TextAt22292() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 22292, 16);

        internal static string TextAt26192() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 26192, 6);

        /// <summary>
        /// Starts at 38290, one byte past the end of TextAt38286's slice (38286 through 38289).
        /// </summary>
        internal static string TextAt38290() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38290, 14);

        internal static string TextAt1632() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1632, 4);

        internal static string TextAt12848() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12848, 8);

        internal static string TextAt25748() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25748, 34);

        internal static string TextAt25834() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25834, 96);

        /// <summary>
        /// Covers 472 through 487, picking up exactly where TextAt468's bytes 468 through 471 stop.
        /// </summary>
        internal static string TextAt472() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 472, 16);

        internal static string TextAt2134() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2134, 14);

        /// <summary>
        /// Reads 26 bytes, 94988 through 95013. TextAt95014 begins at the very next byte.
        /// </summary>
        internal static string TextAt94988() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94988, 26);

        internal static string TextAt59568() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 59568, 120);

        internal static string TextAt30860() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 30860, 18);

        internal static string TextAt45236() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 45236, 22);

        internal static string TextAt74166() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74166, 34);

        internal static string TextAt29980() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 29980, 18);

        internal static string TextAt87384() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87384, 18);

        internal static string TextAt42438() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 42438, 48);

        /// <summary>
        /// At 182 bytes, this is the largest count in the class, covering 33408 through 33589. It
        /// includes TextAt33560's four bytes. TextAt33688 and TextAt33752 start after 33589 and
        /// fall outside it.
        /// </summary>
        internal static string TextAt33408() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33408, 182);

        internal static string TextAt34220() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34220, 14);

        internal static string TextAt33688() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33688, 10);

        internal static string TextAt34116() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34116, 14);

        internal static string TextAt88050() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 88050, 14);

        internal static string TextAt33752() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33752, 10);

        internal static string TextAt17418() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 17418, 20);

        internal static string TextAt35258() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 35258, 20);

        internal static string TextAt34592() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34592, 20);

        internal static string TextAt99000() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99000, 20);

        internal static string TextAt34858() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34858, 16);

        internal static string TextAt20396() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20396, 34);

        internal static string TextAt42914() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 42914, 12);

        internal static string TextAt31192() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 31192, 30);

        internal static string TextAt26000() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 26000, 14);

        internal static string TextAt43644() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 43644, 12);

        internal static string TextAt97120() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 97120, 12);

        internal static string TextAt27208() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27208, 12);

        internal static string TextAt53302() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 53302, 12);

        internal static string TextAt71898() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71898, 12);

        internal static string TextAt44660() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44660, 12);

        internal static string TextAt33908() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33908, 58);

        internal static string TextAt48162() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 48162, 70);

        internal static string TextAt47224() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 47224, 62);

        internal static string TextAt46384() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 46384, 72);

        internal static string TextAt2788() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2788, 10);

        internal static string TextAt40760() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 40760, 86);

        internal static string TextAt63694() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 63694, 16);

        internal static string TextAt24372() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 24372, 110);

        internal static string TextAt51712() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 51712, 104);

        internal static string TextAt50304() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 50304, 84);

        internal static string TextAt54130() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 54130, 24);

        internal static string TextAt53744() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 53744, 24);

        /// <summary>
        /// Reads 40188 through 40219. TextAt40216 decodes the last four of these bytes on its own.
        /// </summary>
        internal static string TextAt40188() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 40188, 32);

        internal static string TextAt58692() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 58692, 30);

        internal static string TextAt84074() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 84074, 30);

        internal static string TextAt27928() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27928, 28);

        internal static string TextAt43248() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 43248, 32);

        internal static string TextAt100912() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100912, 30);

        internal static string TextAt55046() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 55046, 30);

        internal static string TextAt99154() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99154, 28);

        /// <summary>
        /// Reads 28 bytes, 61920 through 61947. The accessors are not sorted by offset, and none
        /// depends on another, so their order in the class has no effect. If an offset or count in
        /// any accessor is changed, slices that once ended on a character boundary can end partway
        /// through one. What GetString returns then depends on the decoder fallback set on
        /// textEncoding.
        /// </summary>
        internal static string TextAt61920() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 61920, 28);
    }

}
