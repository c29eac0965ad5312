using global::System;
using global::System.Text;

namespace App.Strings
{
    internal sealed partial class StringTable
    {
		internal static string ReadText1() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12570, 10);
		}
		internal static string ReadText2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1812, 4);
		}
		internal static string ReadText3() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1356, 4);
		}
		internal static string ReadText4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100136, 8);
		}
		internal static string ReadText5() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25382, 8);
		}
		internal static string ReadText6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36138, 12);
		}
		internal static string ReadText7() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2306, 4);
		}
		internal static string ReadText8() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 69934, 6);
		}
		internal static string ReadText9() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37070, 4);
		}
		internal static string ReadText10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36314, 8);
		}
		internal static string ReadText11() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100688, 6);
		}
		internal static string ReadText12() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36556, 10);
		}
		internal static string ReadText13() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36556, 6);
		}
		internal static string ReadText14() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36846, 12);
		}
		internal static string ReadText15() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37728, 10);
		}
		internal static string ReadText16() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37826, 4);
		}
		internal static string ReadText17() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3482, 4);
		}
		internal static string ReadText18() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102012, 4);
		}
		internal static string ReadText19() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12046, 4);
		}
		internal static string ReadText20() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 138, 4);
		}
		internal static string ReadText21() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102136, 6);
		}
		internal static string ReadText22() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78666, 8);
		}
		internal static string ReadText23() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102238, 6);
		}
		internal static string ReadText24() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102274, 4);
		}
		internal static string ReadText25() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 904, 16);
		}
		internal static string ReadText26() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37950, 12);
		}
		internal static string ReadText27() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 31750, 4);
		}
		internal static string ReadText28() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 180, 2);
		}
		internal static string ReadText29() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6224, 4);
		}
		internal static string ReadText30() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74994, 4);
		}
		internal static string ReadText31() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 31294, 4);
		}
		internal static string ReadText32() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38064, 8);
		}
		internal static string ReadText33() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104308, 6);
		}
		internal static string ReadText34() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38266, 10);
		}
		internal static string ReadText35() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38268, 8);
		}
		internal static string ReadText36() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34094, 10);
		}
		internal static string ReadText37() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 28044, 6);
		}
		internal static string ReadText38() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38884, 22);
		}
		internal static string ReadText39() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 69902, 16);
		}
		internal static string ReadText40() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39218, 16);
		}
		internal static string ReadText41() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39452, 16);
		}
		internal static string ReadText42() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 634, 8);
		}
		internal static string ReadText43() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105900, 8);
		}
		internal static string ReadText44() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21692, 2);
		}
		internal static string ReadText45() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 188, 2);
		}
		internal static string ReadText46() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 46374, 10);
		}
		internal static string ReadText47() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 40006, 8);
		}
		internal static string ReadText48() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 41024, 78);
		}
		internal static string ReadText49() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 88916, 28);
		}
		internal static string ReadText50() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6040, 26);
		}
		internal static string ReadText51() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3612, 28);
		}
		internal static string ReadText52() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102516, 34);
		}
		internal static string ReadText53() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102194, 34);
		}
		internal static string ReadText54() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39678, 20);
		}
		internal static string ReadText55() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 43104, 34);
		}
		internal static string ReadText56() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94916, 44);
		}
		internal static string ReadText57() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93836, 44);
		}
		internal static string ReadText58() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 77068, 42);
		}
		internal static string ReadText59() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 76160, 42);
		}
		internal static string ReadText60() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87488, 44);
		}
		internal static string ReadText61() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93562, 44);
		}
		internal static string ReadText62() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 76578, 42);
		}
		internal static string ReadText63() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 75482, 42);
		}
		internal static string ReadText64() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14, 24);
		}
		internal static string ReadText65() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 77658, 44);
		}
		internal static string ReadText66() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34202, 18);
		}
		internal static string ReadText67() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 22396, 24);
		}
		internal static string ReadText68() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83192, 26);
		}
		internal static string ReadText69() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 51176, 40);
		}
		internal static string ReadText70() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 70486, 30);
		}
		internal static string ReadText71() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 136, 32);
		}
		internal static string ReadText72() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39274, 36);
		}
		internal static string ReadText73() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20580, 40);
		}
		internal static string ReadText74() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 66980, 40);
		}
		internal static string ReadText75() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 76736, 60);
		}
		internal static string ReadText76() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 65534, 40);
		}
		internal static string ReadText77() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 75422, 60);
		}
		internal static string ReadText78() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 63936, 40);
		}
		internal static string ReadText79() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74292, 60);
		}
		internal static string ReadText80() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 62474, 40);
		}
		internal static string ReadText81() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 72674, 60);
		}
		internal static string ReadText82() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 60416, 40);
		}
		internal static string ReadText83() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71640, 60);
		}
		internal static string ReadText84() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 58722, 40);
		}
		internal static string ReadText85() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 70378, 60);
		}
		internal static string ReadText86() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 56836, 40);
		}
		internal static string ReadText87() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 69076, 60);
		}
		internal static string ReadText88() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 55400, 40);
		}
		internal static string ReadText89() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 23692, 60);
		}
		internal static string ReadText90() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21334, 22);
		}
		internal static string ReadText91() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20580, 42);
		}
		internal static string ReadText92() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15460, 40);
		}
		internal static string ReadText93() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 848, 46);
		}
		internal static string ReadText94() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 88704, 28);
		}
		internal static string ReadText95() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39698, 50);
		}
		internal static string ReadText96() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104450, 48);
		}
		internal static string ReadText97() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2628, 32);
		}
		internal static string ReadText98() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 54324, 56);
		}
		internal static string ReadText99() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 66980, 58);
		}
		internal static string ReadText100() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 52432, 56);
		}
		internal static string ReadText101() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 65534, 58);
		}
		internal static string ReadText102() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 64654, 56);
		}
		internal static string ReadText103() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 63936, 58);
		}
		internal static string ReadText104() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 49324, 56);
		}
		internal static string ReadText105() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 62474, 58);
		}
		internal static string ReadText106() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 47462, 56);
		}
		internal static string ReadText107() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 60416, 58);
		}
		internal static string ReadText108() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33258, 56);
		}
		internal static string ReadText109() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 58722, 58);
		}
		internal static string ReadText110() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44328, 56);
		}
		internal static string ReadText111() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 56836, 58);
		}
		internal static string ReadText112() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 42586, 56);
		}
		internal static string ReadText113() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 55400, 58);
		}
		internal static string ReadText114() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 65170, 24);
		}
		internal static string ReadText115() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44840, 16);
		}
		internal static string ReadText116() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104552, 50);
		}
		internal static string ReadText117() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 692, 28);
		}
		internal static string ReadText118() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34390, 54);
		}
		internal static string ReadText119() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 52032, 50);
		}
		internal static string ReadText120() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3464, 46);
		}
		internal static string ReadText121() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95654, 36);
		}
		internal static string ReadText122() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 54324, 70);
		}
		internal static string ReadText123() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 53436, 58);
		}
		internal static string ReadText124() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 52432, 70);
		}
		internal static string ReadText125() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 51526, 58);
		}
		internal static string ReadText126() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 88622, 70);
		}
		internal static string ReadText127() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 46544, 58);
		}
		internal static string ReadText128() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 49324, 70);
		}
		internal static string ReadText129() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 48002, 58);
		}
		internal static string ReadText130() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 47462, 70);
		}
		internal static string ReadText131() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81006, 58);
		}
		internal static string ReadText132() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 45720, 70);
		}
		internal static string ReadText133() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 17958, 58);
		}
		internal static string ReadText134() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44328, 70);
		}
		internal static string ReadText135() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 43328, 58);
		}
		internal static string ReadText136() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 42586, 70);
		}
		internal static string ReadText137() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 41722, 58);
		}
		internal static string ReadText138() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92468, 62);
		}
		internal static string ReadText139() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 90834, 62);
		}
		internal static string ReadText140() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91576, 62);
		}
		internal static string ReadText141() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89856, 62);
		}
		internal static string ReadText142() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87988, 28);
		}
		internal static string ReadText143() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 68242, 54);
		}
		internal static string ReadText144() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 68462, 40);
		}
		internal static string ReadText145() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1892, 34);
		}
		internal static string ReadText146() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 68896, 46);
		}
		internal static string ReadText147() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4902, 48);
		}
		internal static string ReadText148() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101708, 28);
		}
		internal static string ReadText149() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1376, 50);
		}
		internal static string ReadText150() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 738, 50);
		}
		internal static string ReadText151() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105908, 50);
		}
		internal static string ReadText152() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105386, 50);
		}
		internal static string ReadText153() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104860, 50);
		}
		internal static string ReadText154() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 73056, 50);
		}
		internal static string ReadText155() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 84214, 32);
		}
		internal static string ReadText156() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83782, 56);
		}
		internal static string ReadText157() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 67422, 36);
		}
		internal static string ReadText158() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 86254, 36);
		}
		internal static string ReadText159() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 410, 16);
		}
		internal static string ReadText160() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102152, 42);
		}
		internal static string ReadText161() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3448, 62);
		}
		internal static string ReadText162() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 32340, 48);
		}
		internal static string ReadText163() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93120, 78);
		}
		internal static string ReadText164() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91078, 78);
		}
		internal static string ReadText165() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74888, 76);
		}
		internal static string ReadText166() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 73122, 76);
		}
		internal static string ReadText167() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91986, 78);
		}
		internal static string ReadText168() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 82636, 78);
		}
		internal static string ReadText169() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 73968, 76);
		}
		internal static string ReadText170() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71910, 76);
		}
		internal static string ReadText171() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2612, 48);
		}
		internal static string ReadText172() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 9058, 64);
		}
		internal static string ReadText173() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93378, 44);
		}
		internal static string ReadText174() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39234, 40);
		}
		internal static string ReadText175() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1256, 38);
		}
		internal static string ReadText176() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 23224, 16);
		}
		internal static string ReadText177() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44722, 40);
		}
		internal static string ReadText178() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87716, 28);
		}
		internal static string ReadText179() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 45884, 62);
		}
		internal static string ReadText180() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102790, 50);
		}
		internal static string ReadText181() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34540, 42);
		}
		internal static string ReadText182() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38814, 50);
		}
		internal static string ReadText183() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38072, 54);
		}
		internal static string ReadText184() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36626, 54);
		}
		internal static string ReadText185() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 35844, 54);
		}
		internal static string ReadText186() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 58080, 54);
		}
		internal static string ReadText187() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100532, 62);
		}
		internal static string ReadText188() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101140, 56);
		}
		internal static string ReadText189() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 69476, 56);
		}
		internal static string ReadText190() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 48546, 36);
		}
		internal static string ReadText191() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 68952, 36);
		}
		internal static string ReadText192() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 69762, 88);
		}
		internal static string ReadText193() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 43666, 50);
		}
		internal static string ReadText194() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 43104, 50);
		}
		internal static string ReadText195() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81344, 72);
		}
		internal static string ReadText196() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 86400, 64);
		}
		internal static string ReadText197() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 51176, 64);
		}
		internal static string ReadText198() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 84608, 64);
		}
		internal static string ReadText199() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83848, 64);
		}
		internal static string ReadText200() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83042, 64);
		}
		internal static string ReadText201() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 82252, 64);
		}
		internal static string ReadText202() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81426, 64);
		}
		internal static string ReadText203() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 82192, 60);
		}
		internal static string ReadText204() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104202, 54);
		}
		internal static string ReadText205() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 60168, 18);
		}
		internal static string ReadText206() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 80486, 60);
		}
		internal static string ReadText207() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103436, 54);
		}
		internal static string ReadText208() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 45002, 18);
		}
		internal static string ReadText209() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36180, 44);
		}
		internal static string ReadText210() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36010, 60);
		}
		internal static string ReadText211() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7914, 60);
		}
		internal static string ReadText212() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 75166, 60);
		}
		internal static string ReadText213() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6994, 60);
		}
		internal static string ReadText214() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 28560, 86);
		}
		internal static string ReadText215() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27478, 92);
		}
		internal static string ReadText216() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25126, 92);
		}
		internal static string ReadText217() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 26506, 92);
		}
		internal static string ReadText218() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 24014, 92);
		}
		internal static string ReadText219() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 85786, 84);
		}
		internal static string ReadText220() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 73852, 66);
		}
		internal static string ReadText221() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6154, 50);
		}
		internal static string ReadText222() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 73056, 66);
		}
		internal static string ReadText223() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5514, 50);
		}
		internal static string ReadText224() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14, 68);
		}
		internal static string ReadText225() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78844, 52);
		}
		internal static string ReadText226() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78862, 34);
		}
		internal static string ReadText227() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 35626, 40);
		}
		internal static string ReadText228() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74702, 52);
		}
		internal static string ReadText229() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74720, 34);
		}
		internal static string ReadText230() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103338, 40);
		}
		internal static string ReadText231() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44134, 86);
		}
		internal static string ReadText232() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 77732, 68);
		}
		internal static string ReadText233() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 77750, 50);
		}
		internal static string ReadText234() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 76826, 68);
		}
		internal static string ReadText235() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 76844, 50);
		}
		internal static string ReadText236() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27780, 108);
		}
		internal static string ReadText237() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 29608, 84);
		}
		internal static string ReadText238() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 28746, 84);
		}
		internal static string ReadText239() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93890, 66);
		}
		internal static string ReadText240() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 84150, 46);
		}
		internal static string ReadText241() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93452, 40);
		}
		internal static string ReadText242() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83438, 46);
		}
		internal static string ReadText243() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93044, 40);
		}
		internal static string ReadText244() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95332, 54);
		}
		internal static string ReadText245() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94550, 54);
		}
		internal static string ReadText246() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 61798, 82);
		}
		internal static string ReadText247() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 61172, 78);
		}
		internal static string ReadText248() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25940, 60);
		}
		internal static string ReadText249() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71034, 78);
		}
		internal static string ReadText250() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 24922, 60);
		}
		internal static string ReadText251() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 22052, 34);
		}
		internal static string ReadText252() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21486, 34);
		}
		internal static string ReadText253() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20284, 58);
		}
		internal static string ReadText254() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 70212, 54);
		}
		internal static string ReadText255() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21132, 36);
		}
		internal static string ReadText256() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101086, 54);
		}
		internal static string ReadText257() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20676, 36);
		}
		internal static string ReadText258() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2148, 68);
		}
		internal static string ReadText259() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3692, 52);
		}
		internal static string ReadText260() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2914, 52);
		}
		internal static string ReadText261() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83106, 56);
		}
		internal static string ReadText262() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38002, 32);
		}
		internal static string CloseParenthesisText() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106248, 2);
		}
		internal static string ColumnName00() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106250, 14);
		}
		internal static string ColumnName01() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106264, 4);
		}
		internal static string ColumnName02() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106268, 8);
		}
		internal static string ColumnName03() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106276, 12);
		}
		internal static string ColumnName04() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106288, 14);
		}
		internal static string ColumnName05() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106302, 14);
		}
		internal static string ColumnName06() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106316, 10);
		}
		internal static string ColumnName07() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106326, 8);
		}
		internal static string ColumnName08() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106334, 18);
		}
		internal static string ColumnName09() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106352, 12);
		}
		internal static string ColumnName10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106364, 8);
		}
		internal static string ColumnName11() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106372, 10);
		}
		internal static string ColumnName12() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106382, 16);
		}
		internal static string ColumnName13() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106398, 14);
		}
		internal static string ColumnName14() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106412, 14);
		}
		internal static string ColumnName15() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106426, 10);
		}
		internal static string ColumnName16() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106436, 8);
		}
		internal static string ColumnName17() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106444, 10);
		}
		internal static string ColumnName18() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106454, 8);
		}
		internal static string ColumnName19() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106462, 20);
		}
		internal static string ColumnName20() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106482, 16);
		}
		internal static string ColumnName21() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106498, 10);
		}
		internal static string ColumnName22() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106508, 16);
		}
		internal static string ColumnName23() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106524, 8);
		}
		internal static string ColumnName24() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106532, 20);
		}
		internal static string ColumnName25() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106552, 16);
		}
		internal static string ColumnName26() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106568, 8);
		}
		internal static string ColumnName27() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106576, 26);
		}
		internal static string ColumnName28() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106602, 6);
		}
		internal static string ColumnName29() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106608, 6);
		}
		internal static string ColumnName30() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106614, 20);
		}
		internal static string ColumnName31() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106634, 16);
		}
		internal static string ColumnName32() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106650, 16);
		}
		internal static string ColumnName33() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106666, 16);
		}
		internal static string ColumnName34() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106682, 12);
		}
		internal static string ColumnName35() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106694, 12);
		}
		internal static string ColumnName36() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106706, 24);
		}
		internal static string ColumnName37() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106730, 16);
		}
		internal static string ColumnName38() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106746, 14);
		}
		internal static string ColumnName39() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106760, 14);
		}
		internal static string ColumnName40() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106774, 14);
		}
		internal static string ColumnName41() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106788, 10);
		}
		internal static string ColumnName42() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106798, 16);
		}
		internal static string ColumnName43() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106814, 14);
		}
		internal static string ColumnName44() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106828, 16);
		}
		internal static string ColumnName45() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106844, 18);
		}
		internal static string ColumnName46() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106862, 16);
		}
		internal static string ColumnName47() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106878, 22);
		}
		internal static string ColumnName48() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106900, 10);
		}
		internal static string ColumnName49() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106910, 14);
		}
		internal static string ColumnName50() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106924, 16);
		}
		internal static string ColumnName51() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106940, 12);
		}
		internal static string ColumnName52() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106952, 14);
		}
		internal static string ColumnName53() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106966, 18);
		}
		internal static string ColumnName54() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106984, 24);
		}
		internal static string ColumnName55() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107008, 10);
		}
		internal static string ColumnName56() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107018, 8);
		}
		internal static string ColumnName57() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107026, 10);
		}
		internal static string ColumnName58() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107036, 12);
		}
		internal static string ColumnName59() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107048, 18);
		}
		internal static string ColumnName60() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107066, 8);
		}
		internal static string ColumnName61() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107074, 10);
		}
		internal static string ColumnName62() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107084, 18);
		}
		internal static string ColumnName63() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107102, 16);
		}
		internal static string ColumnName64() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107118, 18);
		}
		internal static string ColumnName65() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107136, 18);
		}
		internal static string ColumnName66() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107154, 24);
		}
		internal static string ColumnName67() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107178, 14);
		}
		internal static string ColumnName68() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107192, 16);
		}
		internal static string ColumnName69() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107208, 16);
		}
		internal static string ColumnName70() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107224, 20);
		}
		internal static string ColumnName71() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107244, 18);
		}
		internal static string ColumnName72() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107262, 14);
		}
		internal static string ColumnName73() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107276, 18);
		}
		internal static string ColumnName74() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107294, 18);
		}
		internal static string ColumnName75() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107312, 14);
		}
		internal static string ColumnName76() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107326, 8);
		}
		internal static string ColumnName77() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107334, 22);
		}
		internal static string ColumnName78() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107356, 18);
		}
		internal static string ColumnName79() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107374, 16);
		}
		internal static string ColumnName80() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107390, 16);
		}
		internal static string ColumnText01() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107406, 14);
		}
		internal static string ColumnText02() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107420, 6);
		}
		internal static string ColumnText03() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107426, 8);
		}
		internal static string ColumnText04() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107434, 16);
		}
		internal static string ColumnText05() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107450, 16);
		}
		internal static string ColumnText06() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107466, 18);
		}
		internal static string ColumnText07() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107484, 22);
		}
		internal static string ColumnText08() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107506, 48);
		}
		internal static string ColumnText09() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107554, 26);
		}
		internal static string ColumnText10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107580, 4);
		}
		internal static string ColumnText11() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107584, 10);
		}
		internal static string ColumnText12() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107594, 16);
		}
		internal static string ColumnText13() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107610, 24);
		}
		internal static string ColumnText14() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107634, 24);
		}
		internal static string ColumnText15() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107658, 38);
		}
		internal static string ColumnText16() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107696, 38);
		}
		internal static string ColumnText17() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107734, 30);
		}
		internal static string ColumnText18() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107764, 24);
		}
		internal static string ColumnText19() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107788, 10);
		}
		internal static string ColumnText20() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107798, 26);
		}
		internal static string ColumnText21() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107824, 18);
		}
		internal static string ColumnText22() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107842, 16);
		}
		internal static string ColumnText23() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107858, 20);
		}
		internal static string DecodeEntry13() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107878, 24);
		}
		internal static string DecodeEntry14() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107902, 30);
		}
		internal static string DecodeEntry15() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107932, 12);
		}
		internal static string DecodeEntry20() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107944, 10);
		}
		internal static string DecodeEntry21() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107954, 10);
		}
		internal static string DecodeEntry22() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107964, 10);
		}
		internal static string DecodeEntry23() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107974, 18);
		}
		internal static string DecodeEntry24() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 107992, 12);
		}
		internal static string DecodeEntry25() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108004, 10);
		}
		internal static string DecodeEntry26() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108014, 8);
		}
		internal static string DecodeEntry27() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108022, 6);
		}
		internal static string DecodeEntry28() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 0, 0);
		}
		internal static string DecodeEntry29() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108028, 12);
		}
		internal static string DecodeEntry30() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108040, 40);
		}
		internal static string DecodeEntry31() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 0, 0);
		}
		internal static string DecodeEntry37() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108080, 40);
		}
		internal static string DecodeEntry38() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108120, 56);
		}
		internal static string DecodeEntry39() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108176, 20);
		}
		internal static string DecodeEntry40() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108196, 16);
		}
		internal static string DecodeEntry41() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108212, 22);
		}
		internal static string DecodeEntry42() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108234, 18);
		}
		internal static string DecodeEntry43() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108252, 34);
		}
		internal static string DecodeEntry44() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108286, 32);
		}
		internal static string DecodeEntry45() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108318, 34);
		}
		internal static string DecodeEntry46() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108352, 36);
		}
		internal static string DecodeEntry47() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108388, 38);
		}
		internal static string DecodeEntry48() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108426, 28);
		}
		internal static string DecodeEntry49() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108454, 28);
		}
		internal static string DecodeEntry50() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108482, 38);
		}
		internal static string DecodeEntry51() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108520, 26);
		}
		internal static string DecodeEntry52() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108546, 34);
		}
		internal static string DecodeEntry53() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108580, 30);
		}
		internal static string DecodeEntry54() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108610, 22);
		}
		internal static string DecodeEntry55() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108632, 22);
		}
		internal static string DecodeEntry56() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108654, 30);
		}
		internal static string DecodeEntry57() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108684, 30);
		}
		internal static string DecodeEntry58() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108714, 30);
		}
		internal static string DecodeEntry59() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108744, 18);
		}
		internal static string DecodeEntry60() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108762, 18);
		}
		internal static string DecodeEntry63() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108780, 66);
		}
		internal static string DecodeEntry64() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 0, 0);
		}
		internal static string EntryFormat() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108846, 20);
		}
		internal static string FirstProviderKey() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108866, 8);
		}
		internal static string FourValueFormat() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108874, 34);
		}
		internal static string InvalidResponseMessage() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108908, 82);
		}
		internal static string KeyLookupText() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 0, 0);
		}
		internal static string LabelNameText() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108990, 10);
		}
		internal static string LabelPrefixText() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109000, 12);
		}
		internal static string LabelSeparator() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109012, 4);
		}
		internal static string LabelSeparatorText() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109016, 18);
		}
		internal static string LabelSuffixText() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109034, 12);
		}
		internal static string ListSeparatorText() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109046, 4);
		}
		internal static string LocationDetailFormat() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109050, 36);
		}
		internal static string LocationFormat() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109086, 24);
		}
		internal static string LookupLabel() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 0, 0);
		}
		internal static string PageHistoryFormat() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109110, 26);
		}
		internal static string PageKeyHashFormat() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109136, 30);
		}
		internal static string PageRevisionFormat() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109166, 18);
		}
		internal static string PageSummaryFormat() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109184, 40);
		}
		internal static string PairFormat() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109224, 16);
		}
		internal static string ProfileKeyText() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109240, 28);
		}
		internal static string ProtocolErrorMessage() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109268, 126);
		}
		internal static string QualifiedNameSeparator() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109394, 2);
		}
		internal static string ReadCodeFormat() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109396, 18);
		}
		internal static string ReadMonthsText() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109414, 10);
		}
		internal static string ReadPicofaradsText() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109424, 4);
		}
		internal static string ReadPixelsText() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109428, 4);
		}
		internal static string ReadScanEntryLabel() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109432, 2);
		}
		internal static string ReadTemperatureAltText() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109434, 2);
		}
		internal static string ReadText263() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109436, 32);
		}
		internal static string ReadText264() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109468, 74);
		}
		internal static string ReadText265() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109542, 78);
		}
		internal static string ReadText266() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109620, 80);
		}
		internal static string ReadText267() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109700, 72);
		}
		internal static string ReadText268() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109772, 74);
		}
		internal static string ReadText269() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109846, 74);
		}
		internal static string ReadText270() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109920, 78);
		}
		internal static string ReadText271() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109998, 80);
		}
		internal static string ReadText272() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110078, 72);
		}
		internal static string ReadText273() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110150, 74);
		}
		internal static string ReadText274() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110224, 78);
		}
		internal static string ReadText275() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110302, 76);
		}
		internal static string ReadText276() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110378, 76);
		}
		internal static string ReadText277() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110454, 76);
		}
		internal static string ReadText278() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110530, 76);
		}
		internal static string ReadText279() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110606, 78);
		}
		internal static string ReadText280() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110684, 66);
		}
		internal static string ReadText281() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110750, 66);
		}
		internal static string ReadText282() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110816, 66);
		}
		internal static string ReadText283() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110882, 66);
		}
		internal static string ReadText284() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 110948, 78);
		}
		internal static string ReadText285() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 111026, 66);
		}
		internal static string ReadText286() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 111092, 66);
		}
		internal static string ReadText287() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 111158, 66);
		}
		internal static string ReadText288() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 111224, 66);
		}
		internal static string ReadText289() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 111290, 82);
		}
		internal static string ReadText290() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 111372, 82);
		}
		internal static string ReadText291() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 111454, 82);
		}
		internal static string ReadText292() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 111536, 84);
		}
		internal static string ReadText293() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 111620, 82);
		}
		internal static string ReadText294() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 111702, 82);
		}
		internal static string ReadText295() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 111784, 82);
		}
		internal static string ReadText296() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 111866, 84);
		}
		internal static string ReadText297() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 111950, 94);
		}
		internal static string ReadText298() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112044, 88);
		}
		internal static string ReadText299() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112132, 90);
		}
		internal static string ReadText300() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112222, 88);
		}
		internal static string ReadText301() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112310, 90);
		}
		internal static string ReadText302() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112400, 46);
		}
		internal static string ReadText303() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112446, 44);
		}
		internal static string ReadText304() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112490, 52);
		}
		internal static string ReadText305() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112542, 36);
		}
		internal static string ReadText306() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112578, 32);
		}
		internal static string ReadText307() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112610, 50);
		}
		internal static string ReadText308() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112660, 28);
		}
		internal static string ReadText309() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112688, 68);
		}
		internal static string ReadText310() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112756, 48);
		}
		internal static string ReadText311() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112804, 48);
		}
		internal static string ReadText312() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112852, 48);
		}
		internal static string ReadText313() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112900, 48);
		}
		internal static string ReadText314() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112948, 48);
		}
		internal static string ReadText315() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 112996, 48);
		}
		internal static string ReadText316() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113044, 48);
		}
		internal static string ReadText317() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113092, 48);
		}
		internal static string ReadText318() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113140, 48);
		}
		internal static string ReadText319() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113188, 48);
		}
		internal static string ReadText320() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113236, 70);
		}
		internal static string ReadText321() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113306, 48);
		}
		internal static string ReadText322() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113354, 48);
		}
		internal static string ReadText323() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113402, 48);
		}
		internal static string ReadText324() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113450, 48);
		}
		internal static string ReadText325() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113498, 48);
		}
		internal static string ReadText326() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113546, 48);
		}
		internal static string ReadText327() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113594, 48);
		}
		internal static string ReadText328() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113642, 48);
		}
		internal static string ReadText329() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113690, 50);
		}
		internal static string ReadText330() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113740, 50);
		}
		internal static string ReadText331() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113790, 70);
		}
		internal static string ReadText332() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113860, 68);
		}
		internal static string ReadText333() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113928, 68);
		}
		internal static string ReadText334() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 113996, 68);
		}
		internal static string ReadText335() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114064, 68);
		}
		internal static string ReadText336() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114132, 52);
		}
		internal static string ReadText337() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114184, 58);
		}
		internal static string ReadText338() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114242, 50);
		}
		internal static string ReadText339() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114292, 66);
		}
		internal static string ReadText340() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114358, 32);
		}
		internal static string ReadText341() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114390, 54);
		}
		internal static string ReadText342() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114444, 72);
		}
		internal static string ReadText343() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114516, 56);
		}
		internal static string ReadText344() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114572, 56);
		}
		internal static string ReadText345() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114628, 70);
		}
		internal static string ReadText346() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114698, 46);
		}
		internal static string ReadText347() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114744, 46);
		}
		internal static string ReadText348() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114790, 48);
		}
		internal static string ReadText349() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114838, 52);
		}
		internal static string ReadText350() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114890, 52);
		}
		internal static string ReadText351() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114942, 52);
		}
		internal static string ReadText352() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 114994, 52);
		}
		internal static string ReadText353() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115046, 66);
		}
		internal static string ReadText354() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115112, 54);
		}
		internal static string ReadText355() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115166, 54);
		}
		internal static string ReadText356() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115220, 54);
		}
		internal static string ReadText357() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115274, 54);
		}
		internal static string ReadText358() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115328, 72);
		}
		internal static string ReadText359() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115400, 50);
		}
		internal static string ReadText360() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115450, 50);
		}
		internal static string ReadText361() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115500, 50);
		}
		internal static string ReadText362() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115550, 50);
		}
		internal static string ReadText363() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115600, 50);
		}
		internal static string ReadText364() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115650, 50);
		}
		internal static string ReadText365() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115700, 50);
		}
		internal static string ReadText366() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115750, 50);
		}
		internal static string ReadText367() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115800, 50);
		}
		internal static string ReadText368() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115850, 50);
		}
		internal static string ReadText369() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115900, 72);
		}
		internal static string ReadText370() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 115972, 50);
		}
		internal static string ReadText371() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116022, 50);
		}
		internal static string ReadText372() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116072, 50);
		}
		internal static string ReadText373() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116122, 50);
		}
		internal static string ReadText374() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116172, 50);
		}
		internal static string ReadText375() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116222, 50);
		}
		internal static string ReadText376() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116272, 50);
		}
		internal static string ReadText377() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116322, 50);
		}
		internal static string ReadText378() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116372, 50);
		}
		internal static string ReadText379() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116422, 50);
		}
		internal static string ReadText380() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116472, 66);
		}
		internal static string ReadText381() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116538, 52);
		}
		internal static string ReadText382() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116590, 82);
		}
		internal static string ReadText383() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116672, 78);
		}
		internal static string ReadText384() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116750, 58);
		}
		internal static string ReadText385() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116808, 64);
		}
		internal static string ReadText386() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116872, 84);
		}
		internal static string ReadText387() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 116956, 74);
		}
		internal static string ReadText388() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117030, 82);
		}
		internal static string ReadText389() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117112, 68);
		}
		internal static string ReadText390() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117180, 74);
		}
		internal static string ReadText391() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117254, 74);
		}
		internal static string ReadText392() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117328, 74);
		}
		internal static string ReadText393() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117402, 74);
		}
		internal static string ReadText394() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117476, 60);
		}
		internal static string ReadText395() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117536, 60);
		}
		internal static string ReadText396() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117596, 60);
		}
		internal static string ReadText397() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117656, 60);
		}
		internal static string ReadText398() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117716, 34);
		}
		internal static string ReadText399() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117750, 54);
		}
		internal static string ReadText400() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117804, 84);
		}
		internal static string ReadText401() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117888, 68);
		}
		internal static string ReadText402() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 117956, 68);
		}
		internal static string ReadText403() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118024, 80);
		}
		internal static string ReadText404() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118104, 88);
		}
		internal static string ReadText405() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118192, 68);
		}
		internal static string ReadText406() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118260, 68);
		}
		internal static string ReadText407() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118328, 80);
		}
		internal static string ReadText408() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118408, 88);
		}
		internal static string ReadText409() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118496, 42);
		}
		internal static string ReadText410() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118538, 54);
		}
		internal static string ReadText411() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118592, 58);
		}
		internal static string ReadText412() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118650, 42);
		}
		internal static string ReadText413() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118692, 34);
		}
		internal static string ReadText414() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118726, 56);
		}
		internal static string ReadText415() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118782, 46);
		}
		internal static string ReadText416() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118828, 60);
		}
		internal static string ReadText417() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118888, 46);
		}
		internal static string ReadText418() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118934, 54);
		}
		internal static string ReadText419() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 118988, 70);
		}
		internal static string ReadText420() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119058, 66);
		}
		internal static string ReadText421() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119124, 52);
		}
		internal static string ReadText422() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119176, 68);
		}
		internal static string ReadText423() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119244, 76);
		}
		internal static string ReadText424() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119320, 68);
		}
		internal static string ReadText425() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119388, 56);
		}
		internal static string ReadText426() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119444, 72);
		}
		internal static string ReadText427() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119516, 100);
		}
		internal static string ReadText428() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119616, 66);
		}
		internal static string ReadText429() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119682, 66);
		}
		internal static string ReadText430() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119748, 66);
		}
		internal static string ReadText431() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119814, 66);
		}
		internal static string ReadText432() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119880, 100);
		}
		internal static string ReadText433() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 119980, 66);
		}
		internal static string ReadText434() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120046, 66);
		}
		internal static string ReadText435() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120112, 66);
		}
		internal static string ReadText436() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120178, 66);
		}
		internal static string ReadText437() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120244, 54);
		}
		internal static string ReadText438() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120298, 42);
		}
		internal static string ReadText439() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120340, 38);
		}
		internal static string ReadText440() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120378, 44);
		}
		internal static string ReadText441() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120422, 44);
		}
		internal static string ReadText442() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120466, 74);
		}
		internal static string ReadText443() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120540, 62);
		}
		internal static string ReadText444() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120602, 66);
		}
		internal static string ReadText445() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120668, 54);
		}
		internal static string ReadText446() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120722, 50);
		}
		internal static string ReadText447() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120772, 74);
		}
		internal static string ReadText448() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120846, 74);
		}
		internal static string ReadText449() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120920, 74);
		}
		internal static string ReadText450() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120994, 74);
		}
		internal static string ReadText451() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121068, 60);
		}
		internal static string ReadText452() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121128, 60);
		}
		internal static string ReadText453() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121188, 60);
		}
		internal static string ReadText454() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121248, 60);
		}
		internal static string ReadText455() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121308, 28);
		}
		internal static string ReadText456() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121336, 30);
		}
		internal static string ReadText457() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121366, 42);
		}
		internal static string ReadText458() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121408, 72);
		}
		internal static string ReadText459() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121480, 38);
		}
		internal static string ReadText460() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121518, 38);
		}
		internal static string ReadText461() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121556, 38);
		}
		internal static string ReadText462() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121594, 38);
		}
		internal static string ReadText463() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121632, 38);
		}
		internal static string ReadText464() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121670, 38);
		}
		internal static string ReadText465() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121708, 38);
		}
		internal static string ReadText466() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121746, 38);
		}
		internal static string ReadText467() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121784, 28);
		}
		internal static string ReadText468() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121812, 62);
		}
		internal static string ReadText469() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121874, 60);
		}
		internal static string ReadText470() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121934, 60);
		}
		internal static string ReadText471() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 121994, 60);
		}
		internal static string ReadText472() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 122054, 60);
		}
		internal static string ReadText473() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 122114, 32);
		}
		internal static string ReadText474() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 122146, 72);
		}
		internal static string ReadText475() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 122218, 48);
		}
		internal static string ReadText476() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 122266, 66);
		}
		internal static string ReadText477() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 122332, 48);
		}
		internal static string ReadText478() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 122380, 66);
		}
		internal static string ReadText479() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 122446, 70);
		}
		internal static string ReadText480() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 122516, 44);
		}
		internal static string ReadText481() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 122560, 42);
		}
		internal static string ReadText482() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 122602, 74);
		}
		internal static string ReadText483() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 122676, 66);
		}
		internal static string ReadText484() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 122742, 58);
		}
		internal static string ReadText485() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 122800, 16);
		}
		internal static string ReadText486() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 122816, 80);
		}
		internal static string ReadText487() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 122896, 68);
		}
		internal static string ReadText488() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 122964, 68);
		}
		internal static string ReadText489() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123032, 68);
		}
		internal static string ReadText490() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123100, 68);
		}
		internal static string ReadText491() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123168, 72);
		}
		internal static string ReadText492() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123240, 60);
		}
		internal static string ReadText493() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123300, 60);
		}
		internal static string ReadText494() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123360, 60);
		}
		internal static string ReadText495() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123420, 60);
		}
		internal static string ReadText496() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123480, 58);
		}
		internal static string ReadText497() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123538, 42);
		}
		internal static string ReadText613() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123580, 32);
		}
		internal static string ReadText614() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123612, 14);
		}
		internal static string ReadText615() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123626, 34);
		}
		internal static string ReadText616() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123660, 30);
		}
		internal static string ReadText617() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123690, 44);
		}
		internal static string ReadText618() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123734, 32);
		}
		internal static string ReadTextAt0Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 0, 2);
		}
		internal static string ReadTextAt10Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 10, 2);
		}
		internal static string ReadTextAt10Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 10, 4);
		}
		internal static string ReadTextAt12Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12, 2);
		}
		internal static string ReadTextAt12Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12, 4);
		}
		internal static string ReadTextAt22Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 22, 2);
		}
		internal static string ReadTextAt52Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 52, 2);
		}
		internal static string ReadTextAt82Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 82, 2);
		}
		internal static string ReadTextAt136Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 136, 2);
		}
		internal static string ReadTextAt168Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 168, 2);
		}
		internal static string ReadTextAt248Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 248, 2);
		}
		internal static string ReadTextAt286Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 286, 2);
		}
		internal static string ReadTextAt290Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 290, 2);
		}
		internal static string ReadTextAt470Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 470, 2);
		}
		internal static string ReadTextAt470Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 470, 4);
		}
		internal static string ReadTextAt472Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 472, 2);
		}
		internal static string ReadTextAt496Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 496, 2);
		}
		internal static string ReadTextAt550Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 550, 4);
		}
		internal static string ReadTextAt552Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 552, 4);
		}
		internal static string ReadTextAt700Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 700, 2);
		}
		internal static string ReadTextAt720Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 720, 4);
		}
		internal static string ReadTextAt786Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 786, 4);
		}
		internal static string ReadTextAt922Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 922, 4);
		}
		internal static string ReadTextAt924Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 924, 4);
		}
		internal static string ReadTextAt938Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 938, 4);
		}
		internal static string ReadTextAt950Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 950, 4);
		}
		internal static string ReadTextAt978Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 978, 4);
		}
		internal static string ReadTextAt1086Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1086, 4);
		}
		internal static string ReadTextAt1096Len12() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1096, 12);
		}
		internal static string ReadTextAt1108Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1108, 4);
		}
		internal static string ReadTextAt1246Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1246, 4);
		}
		internal static string ReadTextAt1342Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1342, 4);
		}
		internal static string ReadTextAt1424Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1424, 4);
		}
		internal static string ReadTextAt1498Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1498, 4);
		}
		internal static string ReadTextAt1500Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1500, 4);
		}
		internal static string ReadTextAt1502Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1502, 4);
		}
		internal static string ReadTextAt1954Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1954, 4);
		}
		internal static string ReadTextAt1960Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1960, 4);
		}
		internal static string ReadTextAt1962Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1962, 4);
		}
		internal static string ReadTextAt1964Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1964, 2);
		}
		internal static string ReadTextAt2236Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2236, 4);
		}
		internal static string ReadTextAt2238Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2238, 2);
		}
		internal static string ReadTextAt3114Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3114, 4);
		}
		internal static string ReadTextAt3356Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3356, 4);
		}
		internal static string ReadTextAt3370Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3370, 4);
		}
		internal static string ReadTextAt3634Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3634, 4);
		}
		internal static string ReadTextAt3638Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3638, 4);
		}
		internal static string ReadTextAt3838Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3838, 2);
		}
		internal static string ReadTextAt3874Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3874, 4);
		}
		internal static string ReadTextAt4390Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4390, 4);
		}
		internal static string ReadTextAt4392Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4392, 4);
		}
		internal static string ReadTextAt4528Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4528, 4);
		}
		internal static string ReadTextAt4606Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4606, 4);
		}
		internal static string ReadTextAt4650Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4650, 4);
		}
		internal static string ReadTextAt4652Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4652, 4);
		}
		internal static string ReadTextAt4688Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4688, 4);
		}
		internal static string ReadTextAt4986Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4986, 4);
		}
		internal static string ReadTextAt5020Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5020, 4);
		}
		internal static string ReadTextAt5022Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5022, 4);
		}
		internal static string ReadTextAt5062Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5062, 4);
		}
		internal static string ReadTextAt5070Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5070, 4);
		}
		internal static string ReadTextAt5074Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5074, 4);
		}
		internal static string ReadTextAt5462Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5462, 4);
		}
		internal static string ReadTextAt6458Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6458, 4);
		}
		internal static string ReadTextAt6710Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6710, 4);
		}
		internal static string ReadTextAt7582Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7582, 4);
		}
		internal static string ReadTextAt8356Len8() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8356, 8);
		}
		internal static string ReadTextAt8460Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8460, 4);
		}
		internal static string ReadTextAt8736Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8736, 4);
		}
		internal static string ReadTextAt8802Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8802, 4);
		}
		internal static string ReadTextAt11810Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11810, 4);
		}
		internal static string ReadTextAt11848Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11848, 4);
		}
		internal static string ReadTextAt11850Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11850, 2);
		}
		internal static string ReadTextAt12164Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12164, 4);
		}
		internal static string ReadTextAt13808Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13808, 4);
		}
		internal static string ReadTextAt13872Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13872, 4);
		}
		internal static string ReadTextAt13874Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13874, 4);
		}
		internal static string ReadTextAt14316Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14316, 4);
		}
		internal static string ReadTextAt17258Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 17258, 4);
		}
		internal static string ReadTextAt17654Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 17654, 4);
		}
		internal static string ReadTextAt18404Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 18404, 4);
		}
		internal static string ReadTextAt19852Len8() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 19852, 8);
		}
		internal static string ReadTextAt19854Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 19854, 4);
		}
		internal static string ReadTextAt22058Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 22058, 4);
		}
		internal static string ReadTextAt22224Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 22224, 4);
		}
		internal static string ReadTextAt22486Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 22486, 4);
		}
		internal static string ReadTextAt23524Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 23524, 4);
		}
		internal static string ReadTextAt24080Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 24080, 4);
		}
		internal static string ReadTextAt26122Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 26122, 4);
		}
		internal static string ReadTextAt27148Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27148, 4);
		}
		internal static string ReadTextAt30036Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 30036, 4);
		}
		internal static string ReadTextAt32124Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 32124, 4);
		}
		internal static string ReadTextAt32990Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 32990, 4);
		}
		internal static string ReadTextAt33250Len8() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33250, 8);
		}
		internal static string ReadTextAt33252Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33252, 4);
		}
		internal static string ReadTextAt35524Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 35524, 4);
		}
		internal static string ReadTextAt36100Len18() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36100, 18);
		}
		internal static string ReadTextAt36228Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36228, 4);
		}
		internal static string ReadTextAt36240Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36240, 4);
		}
		internal static string ReadTextAt36908Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36908, 4);
		}
		internal static string ReadTextAt36936Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36936, 4);
		}
		internal static string ReadTextAt36966Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36966, 4);
		}
		internal static string ReadTextAt37198Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37198, 4);
		}
		internal static string ReadTextAt37440Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37440, 4);
		}
		internal static string ReadTextAt40992Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 40992, 4);
		}
		internal static string ReadTextAt42066Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 42066, 4);
		}
		internal static string ReadTextAt43650Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 43650, 4);
		}
		internal static string ReadTextAt45282Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 45282, 4);
		}
		internal static string ReadTextAt45490Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 45490, 4);
		}
		internal static string ReadTextAt47696Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 47696, 4);
		}
		internal static string ReadTextAt48360Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 48360, 4);
		}
		internal static string ReadTextAt48540Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 48540, 4);
		}
		internal static string ReadTextAt49458Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 49458, 4);
		}
		internal static string ReadTextAt49604Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 49604, 4);
		}
		internal static string ReadTextAt51850Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 51850, 4);
		}
		internal static string ReadTextAt53180Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 53180, 4);
		}
		internal static string ReadTextAt55384Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 55384, 6);
		}
		internal static string ReadTextAt58014Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 58014, 4);
		}
		internal static string ReadTextAt60862Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 60862, 4);
		}
		internal static string ReadTextAt62658Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 62658, 4);
		}
		internal static string ReadTextAt69634Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 69634, 4);
		}
		internal static string ReadTextAt71752Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71752, 10);
		}
		internal static string ReadTextAt78980Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78980, 6);
		}
		internal static string ReadTextAt84000Len38() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 84000, 38);
		}
		internal static string ReadTextAt87844Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87844, 4);
		}
		internal static string ReadTextAt88826Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 88826, 4);
		}
		internal static string ReadTextAt89590Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89590, 4);
		}
		internal static string ReadTextAt89768Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89768, 4);
		}
		internal static string ReadTextAt90716Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 90716, 4);
		}
		internal static string ReadTextAt91002Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91002, 4);
		}
		internal static string ReadTextAt91786Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91786, 4);
		}
		internal static string ReadTextAt91850Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91850, 4);
		}
		internal static string ReadTextAt92660Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92660, 4);
		}
		internal static string ReadTextAt92744Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92744, 4);
		}
		internal static string ReadTextAt92844Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92844, 4);
		}
		internal static string ReadTextAt93660Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93660, 4);
		}
		internal static string ReadTextAt94372Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94372, 4);
		}
		internal static string ReadTextAt94416Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94416, 4);
		}
		internal static string ReadTextAt94614Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94614, 4);
		}
		internal static string ReadTextAt95386Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95386, 4);
		}
		internal static string ReadTextAt105748Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105748, 4);
		}
		internal static string ReadText20Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20, 2);
		}
		internal static string ReadText38Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38, 2);
		}
		internal static string ReadText120Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 120, 2);
		}
		internal static string ReadText258Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 258, 2);
		}
		internal static string ReadText282Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 282, 10);
		}
		internal static string ReadText296Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 296, 2);
		}
		internal static string ReadText522Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 522, 6);
		}
		internal static string ReadText798Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 798, 4);
		}
		internal static string ReadText798Len8() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 798, 8);
		}
		internal static string ReadText936Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 936, 4);
		}
		internal static string ReadText1066Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1066, 2);
		}
		internal static string ReadText1100Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1100, 2);
		}
		internal static string ReadText1174Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1174, 4);
		}
		internal static string ReadText1250Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1250, 6);
		}
		internal static string ReadText1286Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1286, 6);
		}
		internal static string ReadText1356Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1356, 10);
		}
		internal static string ReadText1460Len8() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1460, 8);
		}
		internal static string ReadText1878Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1878, 4);
		}
		internal static string ReadText1946Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1946, 6);
		}
		internal static string ReadText2004Len110() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2004, 110);
		}
		internal static string ReadText2034Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2034, 6);
		}
		internal static string ReadText2340Len14() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2340, 14);
		}
		internal static string ReadText2582Len12() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2582, 12);
		}
		internal static string ReadText2986Len20() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2986, 20);
		}
		internal static string ReadText4448Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4448, 4);
		}
		internal static string ReadText4476Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4476, 4);
		}
		internal static string ReadText4878Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4878, 10);
		}
		internal static string ReadText5388Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5388, 2);
		}
		internal static string ReadText5944Len86() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5944, 86);
		}
		internal static string ReadText6224Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6224, 10);
		}
		internal static string ReadText6716Len60() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6716, 60);
		}
		internal static string ReadText7156Len8() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7156, 8);
		}
		internal static string ReadText7664Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7664, 10);
		}
		internal static string ReadText8074Len26() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8074, 26);
		}
		internal static string ReadText8426Len24() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8426, 24);
		}
		internal static string ReadText8650Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8650, 6);
		}
		internal static string ReadText8784Len20() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8784, 20);
		}
		internal static string ReadText9396Len12() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 9396, 12);
		}
		internal static string ReadText9880Len20() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 9880, 20);
		}
		internal static string ReadText10554Len34() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 10554, 34);
		}
		internal static string ReadText10588Len20() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 10588, 20);
		}
		internal static string ReadText12042Len8() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12042, 8);
		}
		internal static string ReadText12576Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12576, 4);
		}
		internal static string ReadText13750Len16() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13750, 16);
		}
		internal static string ReadText14006Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14006, 10);
		}
		internal static string ReadText14972Len8() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14972, 8);
		}
		internal static string ReadText15178Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15178, 6);
		}
		internal static string ReadText15900Len80() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15900, 80);
		}
		internal static string ReadText21468Len18() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21468, 18);
		}
		internal static string ReadText21470Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21470, 6);
		}
		internal static string ReadText22564Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 22564, 6);
		}
		internal static string ReadText23160Len16() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 23160, 16);
		}
		internal static string ReadText23528Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 23528, 10);
		}
		internal static string ReadText23756Len18() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 23756, 18);
		}
		internal static string ReadText30730Len12() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 30730, 12);
		}
		internal static string ReadText31288Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 31288, 10);
		}
		internal static string ReadText31750Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 31750, 6);
		}
		internal static string ReadText34094Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34094, 6);
		}
		internal static string ReadText34750Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34750, 10);
		}
		internal static string ReadText37536Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37536, 4);
		}
		internal static string ReadText38142Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38142, 10);
		}
		internal static string ReadText39218Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39218, 6);
		}
		internal static string ReadText42296Len8() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 42296, 8);
		}
		internal static string ReadText46706Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 46706, 6);
		}
		internal static string ReadText50138Len8() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 50138, 8);
		}
		internal static string ReadText50598Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 50598, 6);
		}
		internal static string ReadText53314Len18() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 53314, 18);
		}
		internal static string ReadText58308Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 58308, 10);
		}
		internal static string ReadText59188Len12() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 59188, 12);
		}
		internal static string ReadText66460Len28() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 66460, 28);
		}
		internal static string ReadText67534Len16() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 67534, 16);
		}
		internal static string ReadText68648Len12() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 68648, 12);
		}
		internal static string ReadText69034Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 69034, 10);
		}
		internal static string ReadText69034Len12() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 69034, 12);
		}
		internal static string ReadText69220Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 69220, 10);
		}
		internal static string ReadText69370Len2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 69370, 2);
		}
		internal static string ReadText71700Len12() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71700, 12);
		}
		internal static string ReadText72494Len90() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 72494, 90);
		}
		internal static string ReadText76650Len14() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 76650, 14);
		}
		internal static string ReadText77954Len14() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 77954, 14);
		}
		internal static string ReadText79062Len8() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 79062, 8);
		}
		internal static string ReadText81490Len8() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81490, 8);
		}
		internal static string ReadText82438Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 82438, 10);
		}
		internal static string ReadText82574Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 82574, 4);
		}
		internal static string ReadText85026Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 85026, 6);
		}
		internal static string ReadText94892Len14() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94892, 14);
		}
		internal static string ReadText94980Len8() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94980, 8);
		}
		internal static string ReadText95146Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95146, 10);
		}
		internal static string ReadText95146Len8() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95146, 8);
		}
		internal static string ReadText95390Len14() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95390, 14);
		}
		internal static string ReadText95690Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95690, 4);
		}
		internal static string ReadText95920Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95920, 6);
		}
		internal static string ReadText96018Len22() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 96018, 22);
		}
		internal static string ReadText96112Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 96112, 6);
		}
		internal static string ReadText96970Len12() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 96970, 12);
		}
		internal static string ReadText97152Len100() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 97152, 100);
		}
		internal static string ReadText97730Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 97730, 6);
		}
		internal static string ReadText97850Len18() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 97850, 18);
		}
		internal static string ReadText97862Len4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 97862, 4);
		}
		internal static string ReadText98260Len12() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 98260, 12);
		}
		internal static string ReadText98908Len14() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 98908, 14);
		}
		internal static string ReadText99138Len16() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99138, 16);
		}
		internal static string ReadText100184Len8() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100184, 8);
		}
		internal static string ReadText101074Len12() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101074, 12);
		}
		internal static string ReadText101074Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101074, 6);
		}
		internal static string ReadText101696Len12() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101696, 12);
		}
		internal static string ReadText102002Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102002, 10);
		}
		internal static string ReadText103104Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103104, 10);
		}
		internal static string ReadText104410Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104410, 10);
		}
		internal static string ReadText104704Len12() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104704, 12);
		}
		internal static string ReadText105376Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105376, 10);
		}
		internal static string ReadText105530Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105530, 6);
		}
		internal static string ReadText105656Len8() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105656, 8);
		}
		internal static string ReadText105728Len10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105728, 10);
		}
		internal static string ReadText106062Len6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106062, 6);
		}
		internal static string ReadValueUnitFormat() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123766, 14);
		}
		internal static string ReadinessFormat() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123780, 36);
		}
		internal static string RecordName00() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123816, 10);
		}
		internal static string RecordName01() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123826, 4);
		}
		internal static string RecordName02() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123830, 14);
		}
		internal static string RecordName03() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123844, 10);
		}
		internal static string RecordName04() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123854, 10);
		}
		internal static string RecordName05() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123864, 14);
		}
		internal static string RecordName06() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123878, 10);
		}
		internal static string RecordName07() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123888, 8);
		}
		internal static string RecordName08() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123896, 8);
		}
		internal static string RecordName09() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123904, 16);
		}
		internal static string RecordName10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123920, 10);
		}
		internal static string RecordName11() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123930, 14);
		}
		internal static string RecordName12() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123944, 10);
		}
		internal static string RecordName13() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123954, 14);
		}
		internal static string RecordName14() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123968, 10);
		}
		internal static string RecordName15() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123978, 10);
		}
		internal static string RecordName16() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123988, 10);
		}
		internal static string RecordName17() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 123998, 10);
		}
		internal static string RecordName18() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124008, 14);
		}
		internal static string RecordName19() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124022, 12);
		}
		internal static string RecordName20() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124034, 14);
		}
		internal static string RecordName21() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124048, 12);
		}
		internal static string RecordName22() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124060, 18);
		}
		internal static string RecordName23() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124078, 14);
		}
		internal static string RecordName24() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124092, 18);
		}
		internal static string RecordName25() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124110, 22);
		}
		internal static string RecordName26() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124132, 16);
		}
		internal static string RecordName27() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124148, 14);
		}
		internal static string RecordName28() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124162, 14);
		}
		internal static string RecordName29() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124176, 22);
		}
		internal static string RecordName30() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124198, 10);
		}
		internal static string RecordName31() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124208, 10);
		}
		internal static string RecordName32() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124218, 20);
		}
		internal static string RecordName33() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124238, 22);
		}
		internal static string RecordName34() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124260, 8);
		}
		internal static string RecordName35() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124268, 16);
		}
		internal static string RecordName36() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124284, 18);
		}
		internal static string RecordName37() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124302, 12);
		}
		internal static string RecordName38() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124314, 20);
		}
		internal static string RecordName39() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124334, 12);
		}
		internal static string RecordName40() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124346, 14);
		}
		internal static string RecordName41() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124360, 10);
		}
		internal static string RecordName42() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124370, 16);
		}
		internal static string RecordName43() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124386, 10);
		}
		internal static string RecordName44() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124396, 14);
		}
		internal static string RecordName45() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124410, 14);
		}
		internal static string RecordName46() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124424, 20);
		}
		internal static string RecordName47() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124444, 20);
		}
		internal static string RecordName48() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124464, 10);
		}
		internal static string RecordName49() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124474, 12);
		}
		internal static string RecordName50() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124486, 12);
		}
		internal static string RowFormat() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124498, 32);
		}
		internal static string SecondProviderKey() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106276, 12);
		}
		internal static string StatusRecordFormat() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124530, 24);
		}
		internal static string TableName00() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124554, 26);
		}
		internal static string TableName03() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124580, 10);
		}
		internal static string TableName05() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124590, 14);
		}
		internal static string TableName07() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124604, 22);
		}
		internal static string TableName18() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124626, 14);
		}
		internal static string TableName22() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124640, 16);
		}
		internal static string TableName26() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124656, 10);
		}
		internal static string TableName29() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124666, 24);
		}
		internal static string TableName31() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124690, 16);
		}
		internal static string TableName32() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124706, 12);
		}
		internal static string TableName33() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124718, 12);
		}
		internal static string TableName34() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124730, 24);
		}
		internal static string TableName35() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124754, 20);
		}
		internal static string TableName46() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124774, 22);
		}
		internal static string TableName48() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124796, 22);
		}
		internal static string TableName49() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124818, 18);
		}
		internal static string TableName50() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124836, 12);
		}
		internal static string TableName51() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 108866, 8);
		}
		internal static string TableName52() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124848, 16);
		}
		internal static string ThreeValueFormat() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124864, 22);
		}
		internal static string TokenText5() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 109434, 2);
		}
		internal static string TokenText23() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124890, 2);
		}
		internal static string TokenText194() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124886, 4);
		}
		internal static string TroubleReportFormat() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124892, 42);
		}
		internal static string UnknownErrorMessage() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124934, 52);
		}
		internal static string soi() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124986, 6);
		}
		internal static string soj() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 124992, 8);
		}
		internal static string sok() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125000, 8);
		}
		internal static string sol() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125008, 8);
		}
		internal static string som() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125016, 8);
		}
		internal static string son() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125024, 6);
		}
		internal static string soo() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125030, 6);
		}
		internal static string sop() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125036, 8);
		}
		internal static string soq() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125044, 10);
		}
		internal static string ymd() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125054, 10);
		}
		internal static string yme() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125064, 14);
		}
		internal static string ymi() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125078, 10);
		}
		internal static string ymp() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125088, 30);
		}
		internal static string ymq() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125118, 28);
		}
		internal static string ymr() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125146, 46);
		}
		internal static string yms() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125192, 32);
		}
		internal static string ymt() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125224, 46);
		}
		internal static string ymu() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125270, 54);
		}
		internal static string ymv() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125324, 32);
		}
		internal static string ymw() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125356, 48);
		}
		internal static string ymx() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125404, 34);
		}
		internal static string ymy() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125438, 12);
		}
		internal static string ymz() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125450, 74);
		}
		internal static string yna() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125524, 100);
		}
		internal static string ynb() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125624, 102);
		}
		internal static string ync() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125726, 92);
		}
		internal static string ynd() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125818, 100);
		}
		internal static string yne() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 125918, 90);
		}
		internal static string ynf() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 126008, 96);
		}
		internal static string yng() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 126104, 94);
		}
		internal static string ynh() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 126198, 74);
		}
		internal static string yni() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 126272, 70);
		}
		internal static string ynj() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 126342, 82);
		}
		internal static string ynk() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 126424, 74);
		}
		internal static string ynl() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 126498, 94);
		}
		internal static string ynm() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 126592, 94);
		}
		internal static string ynn() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 126686, 18);
		}
		internal static string yno() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 126704, 6);
		}
		internal static string ynp() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 126710, 72);
		}
		internal static string ynq() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 126782, 36);
		}
		internal static string ynr() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 126818, 52);
		}
		internal static string yns() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 126870, 20);
		}
		internal static string ynt() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 126890, 26);
		}
		internal static string ynu() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 126916, 12);
		}
		internal static string ynv() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 126928, 30);
		}
		internal static string ynw() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 126958, 84);
		}
		internal static string ynx() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127042, 138);
		}
		internal static string yny() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127180, 48);
		}
		internal static string ynz() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127228, 46);
		}
		internal static string yoa() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127274, 58);
		}
		internal static string yob() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127332, 40);
		}
		internal static string yoc() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127372, 34);
		}
		internal static string yod() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127406, 50);
		}
		internal static string yoe() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127456, 62);
		}
		internal static string yof() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127518, 44);
		}
		internal static string yog() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127562, 136);
		}
		internal static string yoh() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127698, 50);
		}
		internal static string yoi() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127748, 90);
		}
		internal static string yoj() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127838, 62);
		}
		internal static string yok() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127900, 38);
		}
		internal static string yol() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127938, 28);
		}
		internal static string ypk() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127966, 10);
		}
		internal static string yrl() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127976, 10);
		}
		internal static string yrm() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127986, 10);
		}
		internal static string yrn() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 127996, 12);
		}
		internal static string yro() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128008, 12);
		}
		internal static string yrp() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128020, 10);
		}
		internal static string yrq() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128030, 10);
		}
		internal static string yrr() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128040, 10);
		}
		internal static string yrs() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128050, 10);
		}
		internal static string yrt() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128060, 10);
		}
		internal static string yru() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128070, 12);
		}
		internal static string yrv() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128082, 12);
		}
		internal static string yrw() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128094, 10);
		}
		internal static string yrx() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128104, 12);
		}
		internal static string yry() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128116, 12);
		}
		internal static string yrz() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128128, 12);
		}
		internal static string ysa() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128140, 10);
		}
		internal static string ysb() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128150, 10);
		}
		internal static string ysc() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128160, 12);
		}
		internal static string ysd() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128172, 12);
		}
		internal static string yse() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128184, 10);
		}
		internal static string ysf() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128194, 10);
		}
		internal static string ysg() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128204, 12);
		}
		internal static string ysh() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128216, 12);
		}
		internal static string ysi() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128228, 10);
		}
		internal static string ysj() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128238, 14);
		}
		internal static string ysk() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128252, 18);
		}
		internal static string ysl() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 0, 0);
		}
		internal static string ysm() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128270, 14);
		}
		internal static string ysn() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128284, 6);
		}
		internal static string yso() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128290, 36);
		}
		internal static string ysp() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128326, 4);
		}
		internal static string ysq() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128330, 12);
		}
		internal static string ysr() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128342, 12);
		}
		internal static string yss() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128354, 10);
		}
		internal static string yst() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128364, 12);
		}
		internal static string ysu() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128376, 12);
		}
		internal static string ysv() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128388, 12);
		}
		internal static string ysw() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128400, 12);
		}
		internal static string ysx() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128412, 12);
		}
		internal static string ysy() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128424, 10);
		}
		internal static string ysz() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128434, 20);
		}
		internal static string yta() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128454, 26);
		}
		internal static string ytb() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128480, 20);
		}
		internal static string ytc() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128500, 12);
		}
		internal static string ytd() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128512, 10);
		}
		internal static string yte() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128522, 22);
		}
		internal static string ytf() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128544, 56);
		}
		internal static string ytg() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128600, 24);
		}
		internal static string yth() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128624, 10);
		}
		internal static string yti() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128634, 10);
		}
		internal static string ytj() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 128644, 10);
		}
	}
}
