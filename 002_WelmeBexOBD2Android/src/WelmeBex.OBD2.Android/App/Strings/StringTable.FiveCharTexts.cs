#pragma warning disable 1591

using System.Text;

namespace App.Strings
{
	internal sealed partial class StringTable
	{
		/// <summary>
		/// Decodes bytes 88742 through 88751. GetString takes a start index and a count, so the end
		/// is exclusive at 88742 + 10 = 88752. The number in each method's name is the start index
		/// it passes, and every method in this class uses a count of 10.
		/// </summary>
		internal static string TextAt88742() {
			// The casts let the two fields have a broader static type. If textEncoding holds an
			// object that is not an Encoding, or encodedBytes holds something that is not a byte
			// array, the cast throws InvalidCastException. A null field passes the cast unchanged,
			// so a null encoding fails only at the call itself.
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 88742, 10);
		}

		/// <summary>
		/// Reads bytes 88840 through 88849. Encoding.GetString(byte[], int, int) throws
		/// ArgumentNullException for a null array. It throws ArgumentOutOfRangeException when index
		/// plus count runs past the array, which here means encodedBytes is shorter than 88850
		/// bytes.
		/// </summary>
		internal static string TextAt88840() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 88840, 10);
		}

		/// <summary>
		/// Reads bytes 95624 to 95633. The methods are not sorted by offset, and their order has no
		/// effect, because none of them calls another or changes shared state.
		/// </summary>
		internal static string TextAt95624() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95624, 10);
		}

		/// <summary>
		/// Reads bytes 5088 to 5097. With a two-byte encoding such as UTF-16, these 10 bytes give
		/// five characters; with a one-byte encoding they give ten. The length of the returned
		/// string therefore depends on textEncoding, not on this method.
		/// </summary>
		internal static string TextAt5088() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5088, 10);
		}

		/// <summary>
		/// Reads bytes 89442 to 89451. This method keeps no copy of its result, so every call runs
		/// the decoder again. Compare results with string equality, not by reference.
		/// </summary>
		internal static string TextAt89442() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89442, 10);
		}

		/// <summary>
		/// Reads bytes 89348 to 89357. This slice ends well before TextAt89442 starts, so the two
		/// share no bytes even though they sit next to each other in the class.
		/// </summary>
		internal static string TextAt89348() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89348, 10);
		}

		/// <summary>
		/// Reads bytes 89604 to 89613. TextAt89580 ends at 89589, which leaves a 14-byte gap before
		/// this slice.
		/// </summary>
		internal static string TextAt89604() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89604, 10);
		}

		/// <summary>
		/// Reads bytes 67792 to 67801. Every offset in this class is even. Under a two-byte
		/// encoding, each slice therefore starts on a character boundary; an odd start would shift
		/// every decoded unit by one byte.
		/// </summary>
		internal static string TextAt67792() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 67792, 10);
		}

		internal static string TextAt89792() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89792, 10);
		}

		/// <summary>
		/// Reads bytes 90066 to 90075. How undecodable bytes turn out depends on the
		/// DecoderFallback of textEncoding. A replacement fallback puts in substitute characters,
		/// and an exception fallback throws DecoderFallbackException from this call.
		/// </summary>
		internal static string TextAt90066() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 90066, 10);
		}

		/// <summary>
		/// Reads bytes 6984 to 6993. With a variable-width encoding such as UTF-8, a fixed 10-byte
		/// window could cut a multi-byte character at either edge. The fallback of textEncoding
		/// then decides what that partial character becomes.
		/// </summary>
		internal static string TextAt6984() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6984, 10);
		}

		internal static string TextAt90590() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 90590, 10);
		}

		internal static string TextAt90686() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 90686, 10);
		}

		/// <summary>
		/// Reads bytes 90730 to 90739. TextAt90686 ends at 90695, so the two slices stay apart.
		/// </summary>
		internal static string TextAt90730() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 90730, 10);
		}

		internal static string TextAt90964() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 90964, 10);
		}

		/// <summary>
		/// Reads bytes 91048 to 91057. The static fields are read on every call, so if textEncoding
		/// or encodedBytes is replaced at run time, every later call here returns text decoded from
		/// the new values.
		/// </summary>
		internal static string TextAt91048() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91048, 10);
		}

		internal static string TextAt91210() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91210, 10);
		}

		internal static string TextAt91276() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91276, 10);
		}

		/// <summary>
		/// Reads bytes 91396 to 91405. TextAt91386 covers 91386 to 91395 and ends exactly one byte
		/// before this slice. Lengthening either range, or moving this start down, would make the
		/// two overlap.
		/// </summary>
		internal static string TextAt91396() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91396, 10);
		}

		/// <summary>
		/// Reads bytes 39320 to 39329. The method takes no arguments, so its offset and length are
		/// fixed when it is compiled. Reading a different slice needs a method of its own.
		/// </summary>
		internal static string TextAt39320() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39320, 10);
		}

		internal static string TextAt91820() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91820, 10);
		}

		internal static string TextAt91938() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91938, 10);
		}

		internal static string TextAt86390() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 86390, 10);
		}

		internal static string TextAt92194() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92194, 10);
		}

		internal static string TextAt92286() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92286, 10);
		}

		internal static string TextAt92630() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92630, 10);
		}

		internal static string TextAt92708() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92708, 10);
		}

		internal static string TextAt92758() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92758, 10);
		}

		/// <summary>
		/// Reads bytes 93084 to 93093. A count of 10 is always passed, even when the decoded text
		/// comes out shorter because of the encoding.
		/// </summary>
		internal static string TextAt93084() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93084, 10);
		}

		internal static string TextAt93208() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93208, 10);
		}

		internal static string TextAt93306() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93306, 10);
		}

		internal static string TextAt93422() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93422, 10);
		}

		/// <summary>
		/// Reads bytes 93522 to 93531. This slice starts directly after TextAt93512 (93512 to
		/// 93521): the two are contiguous and share no byte.
		/// </summary>
		internal static string TextAt93522() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93522, 10);
		}

		internal static string TextAt93630() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93630, 10);
		}

		internal static string TextAt93674() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93674, 10);
		}

		internal static string TextAt93766() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93766, 10);
		}

		internal static string TextAt93806() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93806, 10);
		}

		/// <summary>
		/// Reads bytes 105218 to 105227. TextAt105238 starts ten bytes after this slice ends.
		/// </summary>
		internal static string TextAt105218() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105218, 10);
		}

		/// <summary>
		/// Reads bytes 15524 to 15533. TextAt15544 begins ten bytes later, at 15544.
		/// </summary>
		internal static string TextAt15524() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15524, 10);
		}

		internal static string TextAt94386() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94386, 10);
		}

		internal static string TextAt94440() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94440, 10);
		}

		/// <summary>
		/// Reads bytes 94510 to 94519. This slice begins immediately after TextAt94500 (94500 to
		/// 94509), so the two form one unbroken 20-byte run.
		/// </summary>
		internal static string TextAt94510() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94510, 10);
		}

		internal static string TextAt94618() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94618, 10);
		}

		internal static string TextAt94770() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94770, 10);
		}

		/// <summary>
		/// Reads bytes 600 to 609. Only an array of at least 610 bytes lets this call succeed.
		/// </summary>
		internal static string TextAt600() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 600, 10);
		}

		internal static string TextAt95036() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95036, 10);
		}

		internal static string TextAt95302() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95302, 10);
		}

		internal static string TextAt95414() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95414, 10);
		}

		internal static string TextAt95584() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95584, 10);
		}

		internal static string TextAt61270() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 61270, 10);
		}

		internal static string TextAt95844() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95844, 10);
		}

		internal static string TextAt95926() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95926, 10);
		}

		internal static string TextAt19112() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 19112, 10);
		}

		internal static string TextAt32968() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 32968, 10);
		}

		internal static string TextAt96458() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 96458, 10);
		}

		/// <summary>
		/// Reads bytes 65966 to 65975. A failure in the cast or in GetString is not caught here, so
		/// the exception reaches whoever asked for the text.
		/// </summary>
		internal static string TextAt65966() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 65966, 10);
		}

		internal static string TextAt96940() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 96940, 10);
		}

		internal static string TextAt96992() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 96992, 10);
		}

		internal static string TextAt97110() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 97110, 10);
		}

		internal static string TextAt20720() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20720, 10);
		}

		internal static string TextAt97746() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 97746, 10);
		}

		internal static string TextAt97820() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 97820, 10);
		}

		/// <summary>
		/// Reads bytes 67488 to 67497. Its offset lies between TextAt67256 (ending 67265) and
		/// TextAt67792, but the slice touches neither of them.
		/// </summary>
		internal static string TextAt67488() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 67488, 10);
		}

		internal static string TextAt98352() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 98352, 10);
		}

		internal static string TextAt98544() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 98544, 10);
		}

		internal static string TextAt98714() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 98714, 10);
		}

		internal static string TextAt98754() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 98754, 10);
		}

		internal static string TextAt98868() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 98868, 10);
		}

		internal static string TextAt52512() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 52512, 10);
		}

		internal static string TextAt99182() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99182, 10);
		}

		/// <summary>
		/// Reads bytes 99300 to 99309. TextAt99340 starts 30 bytes past this slice's end.
		/// </summary>
		internal static string TextAt99300() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99300, 10);
		}

		internal static string TextAt99570() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99570, 10);
		}

		internal static string TextAt9028() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 9028, 10);
		}

		internal static string TextAt99730() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99730, 10);
		}

		internal static string TextAt39086() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39086, 10);
		}

		/// <summary>
		/// Reads bytes 100008 to 100017, continuing at the byte right after TextAt99998 (99998 to
		/// 100007). GetString only checks that 100008 + 10 = 100018 does not exceed the array
		/// length.
		/// </summary>
		internal static string TextAt100008() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100008, 10);
		}

		internal static string TextAt70658() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 70658, 10);
		}

		internal static string TextAt100192() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100192, 10);
		}

		internal static string TextAt100428() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100428, 10);
		}

		internal static string TextAt100502() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100502, 10);
		}

		internal static string TextAt100604() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100604, 10);
		}

		internal static string TextAt88104() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 88104, 10);
		}

		internal static string TextAt100824() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100824, 10);
		}

		internal static string TextAt101006() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101006, 10);
		}

		/// <summary>
		/// Reads bytes 87754 to 87763. An empty or short encodedBytes makes this call throw rather
		/// than return an empty string, because the requested range must lie inside the array.
		/// </summary>
		internal static string TextAt87754() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87754, 10);
		}

		internal static string TextAt101550() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101550, 10);
		}

		internal static string TextAt101666() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101666, 10);
		}

		internal static string TextAt101746() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101746, 10);
		}

		internal static string TextAt42904() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 42904, 10);
		}

		/// <summary>
		/// Reads bytes 59158 to 59167. A null textEncoding ends in NullReferenceException from the
		/// instance call; a null encodedBytes ends in ArgumentNullException from GetString.
		/// </summary>
		internal static string TextAt59158() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 59158, 10);
		}

		internal static string TextAt102126() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102126, 10);
		}

		internal static string TextAt102244() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102244, 10);
		}

		internal static string TextAt102358() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102358, 10);
		}

		internal static string TextAt102486() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102486, 10);
		}

		internal static string TextAt29578() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 29578, 10);
		}

		internal static string TextAt102914() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102914, 10);
		}

		internal static string TextAt102964() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102964, 10);
		}

		internal static string TextAt103062() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103062, 10);
		}

		internal static string TextAt103158() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103158, 10);
		}

		internal static string TextAt103406() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103406, 10);
		}

		/// <summary>
		/// Reads bytes 17028 to 17037. Callers on several threads read the same two static fields,
		/// and this method writes nothing, so it adds no shared state of its own.
		/// </summary>
		internal static string TextAt17028() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 17028, 10);
		}

		internal static string TextAt31152() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 31152, 10);
		}

		internal static string TextAt46258() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 46258, 10);
		}

		internal static string TextAt103904() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103904, 10);
		}

		internal static string TextAt78028() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78028, 10);
		}

		internal static string TextAt104366() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104366, 10);
		}

		internal static string TextAt104440() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104440, 10);
		}

		internal static string TextAt18734() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 18734, 10);
		}

		internal static string TextAt104768() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104768, 10);
		}

		/// <summary>
		/// Reads bytes 99340 to 99349. TextAt99300 ends at 99309, 30 bytes before this slice.
		/// </summary>
		internal static string TextAt99340() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99340, 10);
		}

		internal static string TextAt105006() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105006, 10);
		}

		internal static string TextAt105090() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105090, 10);
		}

		internal static string TextAt105238() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105238, 10);
		}

		internal static string TextAt105446() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105446, 10);
		}

		internal static string TextAt105536() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105536, 10);
		}

		internal static string TextAt105674() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105674, 10);
		}

		internal static string TextAt50568() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 50568, 10);
		}

		internal static string TextAt67256() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 67256, 10);
		}

		internal static string TextAt106010() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106010, 10);
		}

		/// <summary>
		/// Reads bytes 106238 to 106247. Offset 106238 is the highest in this class, so
		/// encodedBytes must hold at least 106248 bytes for every method here to succeed.
		/// </summary>
		internal static string TextAt106238() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106238, 10);
		}

		internal static string TextAt6358() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6358, 10);
		}

		/// <summary>
		/// Reads bytes 90 to 99. Offset 90 is the lowest in this class, so no method here reads the
		/// first 90 bytes of encodedBytes.
		/// </summary>
		internal static string TextAt90() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 90, 10);
		}

		/// <summary>
		/// Reads bytes 222 to 231. This and TextAt90 are the two slices closest to the start of the
		/// array.
		/// </summary>
		internal static string TextAt222() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 222, 10);
		}

		internal static string TextAt52236() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 52236, 10);
		}

		internal static string TextAt68608() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 68608, 10);
		}

		internal static string TextAt662() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 662, 10);
		}

		internal static string TextAt838() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 838, 10);
		}

		internal static string TextAt940() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 940, 10);
		}

		internal static string TextAt1216() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1216, 10);
		}

		internal static string TextAt1294() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1294, 10);
		}

		internal static string TextAt54304() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 54304, 10);
		}

		/// <summary>
		/// Reads bytes 99998 to 100007. TextAt100008 picks up at the very next byte, so changing
		/// this count above 10 would spill into that slice.
		/// </summary>
		internal static string TextAt99998() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99998, 10);
		}

		internal static string TextAt1814() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1814, 10);
		}

		/// <summary>
		/// Reads bytes 93512 to 93521, ending one byte before TextAt93522 begins.
		/// </summary>
		internal static string TextAt93512() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93512, 10);
		}

		internal static string TextAt10802() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 10802, 10);
		}

		internal static string TextAt2240() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2240, 10);
		}

		internal static string TextAt2462() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2462, 10);
		}

		internal static string TextAt56428() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 56428, 10);
		}

		internal static string TextAt2818() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2818, 10);
		}

		internal static string TextAt2904() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2904, 10);
		}

		internal static string TextAt3016() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3016, 10);
		}

		internal static string TextAt12520() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12520, 10);
		}

		internal static string TextAt27656() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27656, 10);
		}

		internal static string TextAt42566() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 42566, 10);
		}

		internal static string TextAt3840() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3840, 10);
		}

		internal static string TextAt3910() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3910, 10);
		}

		/// <summary>
		/// Reads bytes 89580 to 89589. This slice sits between TextAt89442 and TextAt89604 without
		/// sharing a byte with either.
		/// </summary>
		internal static string TextAt89580() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89580, 10);
		}

		internal static string TextAt104640() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104640, 10);
		}

		internal static string TextAt4620() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4620, 10);
		}

		internal static string TextAt4702() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4702, 10);
		}

		internal static string TextAt4950() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4950, 10);
		}

		internal static string TextAt61026() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 61026, 10);
		}

		internal static string TextAt76140() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 76140, 10);
		}

		/// <summary>
		/// Reads bytes 91386 to 91395. TextAt91396 starts at the following byte, so the two ranges
		/// are exactly adjacent.
		/// </summary>
		internal static string TextAt91386() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91386, 10);
		}

		internal static string TextAt5504() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5504, 10);
		}

		internal static string TextAt5670() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5670, 10);
		}

		internal static string TextAt5710() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5710, 10);
		}

		internal static string TextAt5864() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5864, 10);
		}

		internal static string TextAt6120() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6120, 10);
		}

		internal static string TextAt6214() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6214, 10);
		}

		internal static string TextAt6420() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6420, 10);
		}

		internal static string TextAt6528() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6528, 10);
		}

		/// <summary>
		/// Reads bytes 18514 to 18523. TextAt18544 starts 20 bytes after this slice ends.
		/// </summary>
		internal static string TextAt18514() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 18514, 10);
		}

		internal static string TextAt6852() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6852, 10);
		}

		internal static string TextAt7126() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7126, 10);
		}

		internal static string TextAt7218() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7218, 10);
		}

		internal static string TextAt7370() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7370, 10);
		}

		internal static string TextAt7448() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7448, 10);
		}

		internal static string TextAt7674() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7674, 10);
		}

		internal static string TextAt20202() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20202, 10);
		}

		internal static string TextAt8124() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8124, 10);
		}

		internal static string TextAt8364() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8364, 10);
		}

		internal static string TextAt8468() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8468, 10);
		}

		internal static string TextAt8694() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8694, 10);
		}

		internal static string TextAt61602() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 61602, 10);
		}

		/// <summary>
		/// Reads bytes 6030 to 6039. TextAt6120 begins 80 bytes further on.
		/// </summary>
		internal static string TextAt6030() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6030, 10);
		}

		internal static string TextAt9310() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 9310, 10);
		}

		internal static string TextAt35718() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 35718, 10);
		}

		internal static string TextAt9528() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 9528, 10);
		}

		internal static string TextAt9712() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 9712, 10);
		}

		internal static string TextAt9900() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 9900, 10);
		}

		internal static string TextAt10188() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 10188, 10);
		}

		internal static string TextAt10350() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 10350, 10);
		}

		internal static string TextAt23774() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 23774, 10);
		}

		internal static string TextAt10722() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 10722, 10);
		}

		internal static string TextAt54120() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 54120, 10);
		}

		internal static string TextAt11022() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11022, 10);
		}

		internal static string TextAt11084() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11084, 10);
		}

		internal static string TextAt11230() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11230, 10);
		}

		internal static string TextAt11326() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11326, 10);
		}

		internal static string TextAt11430() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11430, 10);
		}

		internal static string TextAt40452() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 40452, 10);
		}

		internal static string TextAt11784() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11784, 10);
		}

		/// <summary>
		/// Reads bytes 11862 to 11871. This slice is contiguous with TextAt11852 (11852 to 11861).
		/// </summary>
		internal static string TextAt11862() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11862, 10);
		}

		internal static string TextAt12050() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12050, 10);
		}

		internal static string TextAt12152() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12152, 10);
		}

		internal static string TextAt12310() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12310, 10);
		}

		internal static string TextAt27366() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27366, 10);
		}

		internal static string TextAt12550() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12550, 10);
		}

		internal static string TextAt12756() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12756, 10);
		}

		internal static string TextAt13060() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13060, 10);
		}

		internal static string TextAt13208() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13208, 10);
		}

		internal static string TextAt13580() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13580, 10);
		}

		/// <summary>
		/// Reads bytes 14578 to 14587. It falls between TextAt14548 (ending 14557) and TextAt14614
		/// without touching either.
		/// </summary>
		internal static string TextAt14578() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14578, 10);
		}

		internal static string TextAt13900() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13900, 10);
		}

		internal static string TextAt14026() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14026, 10);
		}

		internal static string TextAt14252() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14252, 10);
		}

		internal static string TextAt14548() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14548, 10);
		}

		internal static string TextAt14614() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14614, 10);
		}

		internal static string TextAt14874() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14874, 10);
		}

		internal static string TextAt14980() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14980, 10);
		}

		internal static string TextAt15054() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15054, 10);
		}

		internal static string TextAt45830() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 45830, 10);
		}

		internal static string TextAt15380() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15380, 10);
		}

		internal static string TextAt15544() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15544, 10);
		}

		internal static string TextAt15680() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15680, 10);
		}

		/// <summary>
		/// Reads bytes 1450 to 1459. Like every method here, it returns a new decoding each call
		/// rather than a stored string.
		/// </summary>
		internal static string TextAt1450() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1450, 10);
		}

		internal static string TextAt16114() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 16114, 10);
		}

		internal static string TextAt16216() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 16216, 10);
		}

		internal static string TextAt16354() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 16354, 10);
		}

		internal static string TextAt16428() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 16428, 10);
		}

		internal static string TextAt79070() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 79070, 10);
		}

		/// <summary>
		/// Reads bytes 94500 to 94509. TextAt94510 continues at the next byte.
		/// </summary>
		internal static string TextAt94500() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94500, 10);
		}

		internal static string TextAt16902() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 16902, 10);
		}

		internal static string TextAt19860() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 19860, 10);
		}

		internal static string TextAt17202() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 17202, 10);
		}

		internal static string TextAt17260() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 17260, 10);
		}

		internal static string TextAt66814() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 66814, 10);
		}

		internal static string TextAt81318() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81318, 10);
		}

		internal static string TextAt17668() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 17668, 10);
		}

		internal static string TextAt17938() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 17938, 10);
		}

		internal static string TextAt18160() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 18160, 10);
		}

		internal static string TextAt35508() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 35508, 10);
		}

		internal static string TextAt18360() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 18360, 10);
		}

		internal static string TextAt68212() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 68212, 10);
		}

		internal static string TextAt18544() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 18544, 10);
		}

		internal static string TextAt18660() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 18660, 10);
		}

		internal static string TextAt18856() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 18856, 10);
		}

		internal static string TextAt19072() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 19072, 10);
		}

		internal static string TextAt19186() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 19186, 10);
		}

		internal static string TextAt19256() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 19256, 10);
		}

		internal static string TextAt19316() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 19316, 10);
		}

		internal static string TextAt19514() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 19514, 10);
		}

		/// <summary>
		/// Reads bytes 100482 to 100491. TextAt100502 starts ten bytes after this slice ends.
		/// </summary>
		internal static string TextAt100482() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100482, 10);
		}

		internal static string TextAt19792() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 19792, 10);
		}

		internal static string TextAt25116() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25116, 10);
		}

		internal static string TextAt40100() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 40100, 10);
		}

		internal static string TextAt55864() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 55864, 10);
		}

		internal static string TextAt20378() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20378, 10);
		}

		internal static string TextAt20474() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20474, 10);
		}

		internal static string TextAt20540() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20540, 10);
		}

		/// <summary>
		/// Reads bytes 11852 to 11861. TextAt11862 begins at the next byte, so the two must keep
		/// their lengths of 10 to stay separate.
		/// </summary>
		internal static string TextAt11852() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11852, 10);
		}

		internal static string TextAt20808() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20808, 10);
		}

		internal static string TextAt20924() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20924, 10);
		}

		internal static string TextAt58018() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 58018, 10);
		}

		internal static string TextAt73624() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 73624, 10);
		}

		/// <summary>
		/// Reads bytes 88878 to 88887. TextAt88840 ends at 88849, 28 bytes earlier.
		/// </summary>
		internal static string TextAt88878() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 88878, 10);
		}

		internal static string TextAt21520() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21520, 10);
		}

		internal static string TextAt21702() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21702, 10);
		}

		internal static string TextAt21884() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21884, 10);
		}

		/// <summary>
		/// Reads bytes 43884 to 43893. As with every method above, any exception from the casts,
		/// the range check or the decoder's fallback goes straight to the caller.
		/// </summary>
		internal static string TextAt43884() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 43884, 10);
		}
	}
}
#pragma warning restore 1591
