using global::System;
using global::System.Text;

namespace App.Strings
{
    internal sealed partial class StringTable
    {
		internal static object ReadText1() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12570, 10);
		}
		internal static object ReadText2() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1812, 4);
		}
		internal static object ReadText3() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1356, 4);
		}
		internal static object ReadText4() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100136, 8);
		}
		internal static object ReadText5() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25382, 8);
		}
		internal static object ReadText6() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36138, 12);
		}
		internal static object ReadText7() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2306, 4);
		}
		internal static object ReadText8() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 69934, 6);
		}
		internal static object ReadText9() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37070, 4);
		}
		internal static object ReadText10() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36314, 8);
		}
		internal static object ReadText11() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100688, 6);
		}
		internal static object ReadText12() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36556, 10);
		}
		internal static object ReadText13() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36556, 6);
		}
		internal static object ReadText14() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36846, 12);
		}
		internal static object ReadText15() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37728, 10);
		}
		internal static object ReadText16() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37826, 4);
		}
		internal static object ReadText17() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3482, 4);
		}
		internal static object ReadText18() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102012, 4);
		}
		internal static object ReadText19() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12046, 4);
		}
		internal static object ReadText20() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 138, 4);
		}
		internal static object ReadText21() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102136, 6);
		}
		internal static object ReadText22() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78666, 8);
		}
		internal static object ReadText23() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102238, 6);
		}
		internal static object ReadText24() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102274, 4);
		}
		internal static object ReadText25() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 904, 16);
		}
		internal static object ReadText26() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37950, 12);
		}
		internal static object ReadText27() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 31750, 4);
		}
		internal static object ReadText28() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 180, 2);
		}
		internal static object ReadText29() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6224, 4);
		}
		internal static object ReadText30() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74994, 4);
		}
		internal static object ReadText31() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 31294, 4);
		}
		internal static object ReadText32() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38064, 8);
		}
		internal static object ReadText33() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104308, 6);
		}
		internal static object ReadText34() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38266, 10);
		}
		internal static object ReadText35() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38268, 8);
		}
		internal static object ReadText36() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34094, 10);
		}
		internal static object ReadText37() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 28044, 6);
		}
		internal static object ReadText38() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38884, 22);
		}
		internal static object ReadText39() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 69902, 16);
		}
		internal static object ReadText40() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39218, 16);
		}
		internal static object ReadText41() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39452, 16);
		}
		internal static object ReadText42() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 634, 8);
		}
		internal static object ReadText43() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105900, 8);
		}
		internal static object ReadText44() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21692, 2);
		}
		internal static object ReadText45() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 188, 2);
		}
		internal static object ReadText46() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 46374, 10);
		}
		internal static object ReadText47() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 40006, 8);
		}
		internal static object ReadText48() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 41024, 78);
		}
		internal static object ReadText49() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 88916, 28);
		}
		internal static object ReadText50() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6040, 26);
		}
		internal static object ReadText51() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3612, 28);
		}
		internal static object ReadText52() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102516, 34);
		}
		internal static object ReadText53() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102194, 34);
		}
		internal static object ReadText54() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39678, 20);
		}
		internal static object ReadText55() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 43104, 34);
		}
		internal static object ReadText56() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94916, 44);
		}
		internal static object ReadText57() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93836, 44);
		}
		internal static object ReadText58() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 77068, 42);
		}
		internal static object ReadText59() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 76160, 42);
		}
		internal static object ReadText60() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87488, 44);
		}
		internal static object ReadText61() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93562, 44);
		}
		internal static object ReadText62() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 76578, 42);
		}
		internal static object ReadText63() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 75482, 42);
		}
		internal static object ReadText64() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14, 24);
		}
		internal static object ReadText65() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 77658, 44);
		}
		internal static object ReadText66() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34202, 18);
		}
		internal static object ReadText67() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 22396, 24);
		}
		internal static object ReadText68() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83192, 26);
		}
		internal static object ReadText69() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 51176, 40);
		}
		internal static object ReadText70() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 70486, 30);
		}
		internal static object ReadText71() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 136, 32);
		}
		internal static object ReadText72() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39274, 36);
		}
		internal static object ReadText73() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20580, 40);
		}
		internal static object ReadText74() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 66980, 40);
		}
		internal static object ReadText75() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 76736, 60);
		}
		internal static object ReadText76() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 65534, 40);
		}
		internal static object ReadText77() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 75422, 60);
		}
		internal static object ReadText78() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 63936, 40);
		}
		internal static object ReadText79() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74292, 60);
		}
		internal static object ReadText80() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 62474, 40);
		}
		internal static object ReadText81() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 72674, 60);
		}
		internal static object ReadText82() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 60416, 40);
		}
		internal static object ReadText83() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71640, 60);
		}
		internal static object ReadText84() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 58722, 40);
		}
		internal static object ReadText85() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 70378, 60);
		}
		internal static object ReadText86() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 56836, 40);
		}
		internal static object ReadText87() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 69076, 60);
		}
		internal static object ReadText88() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 55400, 40);
		}
		internal static object ReadText89() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 23692, 60);
		}
		internal static object ReadText90() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21334, 22);
		}
		internal static object ReadText91() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20580, 42);
		}
		internal static object ReadText92() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15460, 40);
		}
		internal static object ReadText93() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 848, 46);
		}
		internal static object ReadText94() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 88704, 28);
		}
		internal static object ReadText95() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39698, 50);
		}
		internal static object ReadText96() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104450, 48);
		}
		internal static object ReadText97() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2628, 32);
		}
		internal static object ReadText98() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 54324, 56);
		}
		internal static object ReadText99() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 66980, 58);
		}
		internal static object ReadText100() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 52432, 56);
		}
		internal static object ReadText101() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 65534, 58);
		}
		internal static object ReadText102() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 64654, 56);
		}
		internal static object ReadText103() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 63936, 58);
		}
		internal static object ReadText104() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 49324, 56);
		}
		internal static object ReadText105() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 62474, 58);
		}
		internal static object ReadText106() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 47462, 56);
		}
		internal static object ReadText107() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 60416, 58);
		}
		internal static object ReadText108() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33258, 56);
		}
		internal static object ReadText109() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 58722, 58);
		}
		internal static object ReadText110() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44328, 56);
		}
		internal static object ReadText111() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 56836, 58);
		}
		internal static object ReadText112() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 42586, 56);
		}
		internal static object ReadText113() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 55400, 58);
		}
		internal static object ReadText114() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 65170, 24);
		}
		internal static object ReadText115() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44840, 16);
		}
		internal static object ReadText116() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104552, 50);
		}
		internal static object ReadText117() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 692, 28);
		}
		internal static object ReadText118() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34390, 54);
		}
		internal static object ReadText119() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 52032, 50);
		}
		internal static object ReadText120() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3464, 46);
		}
		internal static object ReadText121() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95654, 36);
		}
		internal static object ReadText122() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 54324, 70);
		}
		internal static object ReadText123() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 53436, 58);
		}
		internal static object ReadText124() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 52432, 70);
		}
		internal static object ReadText125() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 51526, 58);
		}
		internal static object ReadText126() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 88622, 70);
		}
		internal static object ReadText127() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 46544, 58);
		}
		internal static object ReadText128() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 49324, 70);
		}
		internal static object ReadText129() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 48002, 58);
		}
		internal static object ReadText130() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 47462, 70);
		}
		internal static object ReadText131() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81006, 58);
		}
		internal static object ReadText132() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 45720, 70);
		}
		internal static object ReadText133() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 17958, 58);
		}
		internal static object ReadText134() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44328, 70);
		}
		internal static object ReadText135() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 43328, 58);
		}
		internal static object ReadText136() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 42586, 70);
		}
		internal static object ReadText137() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 41722, 58);
		}
		internal static object ReadText138() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92468, 62);
		}
		internal static object ReadText139() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 90834, 62);
		}
		internal static object ReadText140() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91576, 62);
		}
		internal static object ReadText141() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89856, 62);
		}
		internal static object ReadText142() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87988, 28);
		}
		internal static object ReadText143() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 68242, 54);
		}
		internal static object ReadText144() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 68462, 40);
		}
		internal static object ReadText145() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1892, 34);
		}
		internal static object ReadText146() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 68896, 46);
		}
		internal static object ReadText147() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4902, 48);
		}
		internal static object ReadText148() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101708, 28);
		}
		internal static object ReadText149() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1376, 50);
		}
		internal static object ReadText150() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 738, 50);
		}
		internal static object ReadText151() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105908, 50);
		}
		internal static object ReadText152() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105386, 50);
		}
		internal static object ReadText153() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104860, 50);
		}
		internal static object ReadText154() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 73056, 50);
		}
		internal static object ReadText155() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 84214, 32);
		}
		internal static object ReadText156() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83782, 56);
		}
		internal static object ReadText157() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 67422, 36);
		}
		internal static object ReadText158() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 86254, 36);
		}
		internal static object ReadText159() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 410, 16);
		}
		internal static object ReadText160() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102152, 42);
		}
		internal static object ReadText161() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3448, 62);
		}
		internal static object ReadText162() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 32340, 48);
		}
		internal static object ReadText163() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93120, 78);
		}
		internal static object ReadText164() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91078, 78);
		}
		internal static object ReadText165() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74888, 76);
		}
		internal static object ReadText166() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 73122, 76);
		}
		internal static object ReadText167() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91986, 78);
		}
		internal static object ReadText168() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 82636, 78);
		}
		internal static object ReadText169() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 73968, 76);
		}
		internal static object ReadText170() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71910, 76);
		}
		internal static object ReadText171() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2612, 48);
		}
		internal static object ReadText172() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 9058, 64);
		}
		internal static object ReadText173() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93378, 44);
		}
		internal static object ReadText174() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39234, 40);
		}
		internal static object ReadText175() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1256, 38);
		}
		internal static object ReadText176() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 23224, 16);
		}
		internal static object ReadText177() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44722, 40);
		}
		internal static object ReadText178() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87716, 28);
		}
		internal static object ReadText179() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 45884, 62);
		}
		internal static object ReadText180() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102790, 50);
		}
		internal static object ReadText181() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34540, 42);
		}
		internal static object ReadText182() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38814, 50);
		}
		internal static object ReadText183() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38072, 54);
		}
		internal static object ReadText184() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36626, 54);
		}
		internal static object ReadText185() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 35844, 54);
		}
		internal static object ReadText186() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 58080, 54);
		}
		internal static object ReadText187() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100532, 62);
		}
		internal static object ReadText188() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101140, 56);
		}
		internal static object ReadText189() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 69476, 56);
		}
		internal static object ReadText190() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 48546, 36);
		}
		internal static object ReadText191() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 68952, 36);
		}
		internal static object ReadText192() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 69762, 88);
		}
		internal static object ReadText193() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 43666, 50);
		}
		internal static object ReadText194() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 43104, 50);
		}
		internal static object ReadText195() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81344, 72);
		}
		internal static object ReadText196() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 86400, 64);
		}
		internal static object ReadText197() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 51176, 64);
		}
		internal static object ReadText198() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 84608, 64);
		}
		internal static object ReadText199() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83848, 64);
		}
		internal static object ReadText200() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83042, 64);
		}
		internal static object ReadText201() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 82252, 64);
		}
		internal static object ReadText202() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81426, 64);
		}
		internal static object ReadText203() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 82192, 60);
		}
		internal static object ReadText204() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104202, 54);
		}
		internal static object ReadText205() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 60168, 18);
		}
		internal static object ReadText206() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 80486, 60);
		}
		internal static object ReadText207() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103436, 54);
		}
		internal static object ReadText208() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 45002, 18);
		}
		internal static object ReadText209() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36180, 44);
		}
		internal static object ReadText210() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36010, 60);
		}
		internal static object ReadText211() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7914, 60);
		}
		internal static object ReadText212() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 75166, 60);
		}
		internal static object ReadText213() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6994, 60);
		}
		internal static object ReadText214() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 28560, 86);
		}
		internal static object ReadText215() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27478, 92);
		}
		internal static object ReadText216() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25126, 92);
		}
		internal static object ReadText217() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 26506, 92);
		}
		internal static object ReadText218() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 24014, 92);
		}
		internal static object ReadText219() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 85786, 84);
		}
		internal static object ReadText220() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 73852, 66);
		}
		internal static object ReadText221() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6154, 50);
		}
		internal static object ReadText222() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 73056, 66);
		}
		internal static object ReadText223() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5514, 50);
		}
		internal static object ReadText224() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14, 68);
		}
		internal static object ReadText225() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78844, 52);
		}
		internal static object ReadText226() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78862, 34);
		}
		internal static object ReadText227() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 35626, 40);
		}
		internal static object ReadText228() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74702, 52);
		}
		internal static object ReadText229() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74720, 34);
		}
		internal static object ReadText230() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103338, 40);
		}
		internal static object ReadText231() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44134, 86);
		}
		internal static object ReadText232() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 77732, 68);
		}
		internal static object ReadText233() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 77750, 50);
		}
		internal static object ReadText234() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 76826, 68);
		}
		internal static object ReadText235() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 76844, 50);
		}
		internal static object ReadText236() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27780, 108);
		}
		internal static object ReadText237() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 29608, 84);
		}
		internal static object ReadText238() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 28746, 84);
		}
		internal static object ReadText239() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93890, 66);
		}
		internal static object ReadText240() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 84150, 46);
		}
		internal static object ReadText241() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93452, 40);
		}
		internal static object ReadText242() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83438, 46);
		}
		internal static object ReadText243() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 93044, 40);
		}
		internal static object ReadText244() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95332, 54);
		}
		internal static object ReadText245() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94550, 54);
		}
		internal static object ReadText246() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 61798, 82);
		}
		internal static object ReadText247() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 61172, 78);
		}
		internal static object ReadText248() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25940, 60);
		}
		internal static object ReadText249() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71034, 78);
		}
		internal static object ReadText250() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 24922, 60);
		}
		internal static object ReadText251() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 22052, 34);
		}
		internal static object ReadText252() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21486, 34);
		}
		internal static object ReadText253() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20284, 58);
		}
		internal static object ReadText254() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 70212, 54);
		}
		internal static object ReadText255() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21132, 36);
		}
		internal static object ReadText256() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 101086, 54);
		}
		internal static object ReadText257() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20676, 36);
		}
		internal static object ReadText258() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2148, 68);
		}
		internal static object ReadText259() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3692, 52);
		}
		internal static object ReadText260() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2914, 52);
		}
		internal static object ReadText261() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83106, 56);
		}
		internal static object ReadText262() {
			return ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38002, 32);
		}
	}
}
