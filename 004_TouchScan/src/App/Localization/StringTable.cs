namespace App.Localization {
    internal sealed partial class StringTable {
        private static readonly object encodedBytes;
        private static readonly object encoding;
        internal static object DecodeText001() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1594, 8);
        }
        internal static object DecodeText002() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6422, 6);
        }
        internal static object DecodeText003() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 8642, 12);
        }
        internal static object DecodeText004() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 8194, 20);
        }
        internal static object DecodeText005() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 7806, 30);
        }
        internal static object DecodeText006() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 7264, 30);
        }
        internal static object DecodeText007() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6798, 26);
        }
        internal static object DecodeText008() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 8990, 16);
        }
        internal static object DecodeText009() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32748, 14);
        }
        internal static object DecodeText010() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6016, 14);
        }
        internal static object DecodeText011() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9314, 8);
        }
        internal static object DecodeText012() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9230, 14);
        }
        internal static object DecodeText013() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 31292, 30);
        }
        internal static object DecodeText014() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9984, 110);
        }
        internal static object DecodeText015() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 12794, 112);
        }
        internal static object DecodeText016() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 13472, 28);
        }
        internal static object DecodeText017() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 14096, 38);
        }
        internal static object DecodeText018() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 14750, 44);
        }
        internal static object DecodeText019() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 16164, 80);
        }
        internal static object DecodeText020() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 16442, 6);
        }
        internal static object DecodeText021() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 16802, 14);
        }
        internal static object DecodeText022() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 16604, 14);
        }
        internal static object DecodeText023() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32978, 8);
        }
        internal static object DecodeText024() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18822, 28);
        }
        internal static object DecodeText025() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6684, 6);
        }
        internal static object DecodeText026() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18480, 6);
        }
        internal static object DecodeText027() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18174, 16);
        }
        internal static object DecodeText028() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 17634, 12);
        }
        internal static object DecodeText029() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 17498, 24);
        }
        internal static object DecodeText030() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 20382, 22);
        }
        internal static object DecodeText031() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 20922, 26);
        }
        internal static object DecodeText032() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21470, 16);
        }
        internal static object DecodeText033() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4664, 8);
        }
        internal static object DecodeText034() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21882, 16);
        }
        internal static object DecodeText035() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 25098, 174);
        }
        internal static object DecodeText036() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1054, 242);
        }
        internal static object DecodeText037() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6532, 30);
        }
        internal static object DecodeText038() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6194, 8);
        }
        internal static object DecodeText039() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 29916, 16);
        }
        internal static object DecodeText040() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 29494, 12);
        }
        internal static object DecodeText041() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 25362, 50);
        }
        internal static object DecodeText042() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 30982, 34);
        }
        internal static object DecodeText043() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 30332, 16);
        }
        internal static object DecodeText044() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32094, 6);
        }
        internal static object DecodeText045() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4384, 4);
        }
        internal static object DecodeText046() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 26412, 14);
        }
        internal static object DecodeText047() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 28848, 24);
        }
        internal static object DecodeText048() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 33764, 66);
        }
        internal static object DecodeText049() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 918, 72);
        }
        internal static object DecodeText050() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 23548, 16);
        }
        internal static object DecodeText051() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1506, 24);
        }
        internal static object DecodeText052() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2748, 10);
        }
        internal static object DecodeText053() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2226, 26);
        }
        internal static object DecodeText054() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5140, 40);
        }
        internal static object DecodeText055() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18132, 42);
        }
        internal static object DecodeText056() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 3654, 40);
        }
        internal static object DecodeText057() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 3126, 52);
        }
        internal static object DecodeText058() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21420, 14);
        }
        internal static object DecodeText059() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 132, 2);
        }
        internal static object DecodeText060() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5834, 22);
        }
        internal static object DecodeText061() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6620, 46);
        }
        internal static object DecodeText062() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 7472, 56);
        }
        internal static object DecodeText063() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9148, 82);
        }
        internal static object DecodeText064() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 10146, 72);
        }
        internal static object DecodeText065() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 11448, 68);
        }
        internal static object DecodeText066() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 12586, 68);
        }
        internal static object DecodeText067() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 13416, 50);
        }
        internal static object DecodeText068() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 14794, 90);
        }
        internal static object DecodeText069() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 15842, 70);
        }
        internal static object DecodeText070() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 16816, 46);
        }
        internal static object DecodeText071() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18418, 62);
        }
        internal static object DecodeText072() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 19900, 48);
        }
        internal static object DecodeText073() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21156, 60);
        }
        internal static object DecodeText074() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21708, 22);
        }
        internal static object DecodeText075() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 22774, 60);
        }
        internal static object DecodeText076() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 28774, 54);
        }
        internal static object DecodeText077() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 24688, 54);
        }
        internal static object DecodeText078() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 26242, 80);
        }
        internal static object DecodeText079() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 27136, 52);
        }
        internal static object DecodeText080() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 15912, 58);
        }
        internal static object DecodeText081() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 22246, 64);
        }
        internal static object DecodeText082() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 30624, 64);
        }
        internal static object DecodeText083() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32100, 76);
        }
        internal static object DecodeText084() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32998, 58);
        }
        internal static object DecodeText085() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 20546, 58);
        }
        internal static object DecodeText086() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 702, 46);
        }
        internal static object DecodeText087() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1826, 54);
        }
        internal static object DecodeText088() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2858, 62);
        }
        internal static object DecodeText089() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 20612, 76);
        }
        internal static object DecodeText090() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5626, 92);
        }
        internal static object DecodeText091() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6666, 72);
        }
        internal static object DecodeText092() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 7420, 52);
        }
        internal static object DecodeText093() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 8868, 62);
        }
        internal static object DecodeText094() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 11622, 48);
        }
        internal static object DecodeText095() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 11100, 90);
        }
        internal static object DecodeText096() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 12056, 58);
        }
        internal static object DecodeText097() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 12734, 50);
        }
        internal static object DecodeText098() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 14022, 72);
        }
        internal static object DecodeText099() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 14906, 56);
        }
        internal static object DecodeText100() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 15780, 62);
        }
        internal static object DecodeText101() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 16906, 54);
        }
        internal static object DecodeText102() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18364, 54);
        }
        internal static object DecodeText103() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 20470, 76);
        }
        internal static object DecodeText104() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21730, 58);
        }
        internal static object DecodeText105() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 22834, 60);
        }
        internal static object DecodeText106() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 24088, 62);
        }
        internal static object DecodeText107() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 12228, 36);
        }
        internal static object DecodeText108() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 25764, 58);
        }
        internal static object DecodeText109() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 26830, 64);
        }
        internal static object DecodeText110() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 28032, 76);
        }
        internal static object DecodeText111() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 29098, 68);
        }
        internal static object DecodeText112() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 30398, 46);
        }
        internal static object DecodeText113() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 31812, 82);
        }
        internal static object DecodeText114() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 33402, 88);
        }
        internal static object DecodeText115() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 68, 44);
        }
        internal static object DecodeText116() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1382, 66);
        }
        internal static object DecodeText117() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2124, 40);
        }
        internal static object DecodeText118() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 3494, 90);
        }
        internal static object DecodeText119() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6562, 58);
        }
        internal static object DecodeText120() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6586, 8);
        }
        internal static object DecodeText121() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4602, 18);
        }
        internal static object DecodeText122() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4246, 4);
        }
        internal static object DecodeText123() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4090, 24);
        }
        internal static object DecodeText124() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5180, 22);
        }
        internal static object DecodeText125() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4884, 22);
        }
        internal static object DecodeText126() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5512, 14);
        }
        internal static object DecodeText127() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5512, 20);
        }
        internal static object DecodeText128() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 8296, 82);
        }
        internal static object DecodeText129() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6924, 78);
        }
        internal static object DecodeText130() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 8930, 20);
        }
        internal static object DecodeText131() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 29014, 20);
        }
        internal static object DecodeText132() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18704, 50);
        }
        internal static object DecodeText133() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 10346, 58);
        }
        internal static object DecodeText134() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 11770, 70);
        }
        internal static object DecodeText135() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 12654, 56);
        }
        internal static object DecodeText136() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 10094, 52);
        }
        internal static object DecodeText137() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 7364, 56);
        }
        internal static object DecodeText138() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 3694, 18);
        }
        internal static object DecodeText139() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 20276, 54);
        }
        internal static object DecodeText140() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2616, 14);
        }
        internal static object DecodeText141() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2256, 26);
        }
        internal static object DecodeText142() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1880, 74);
        }
        internal static object DecodeText143() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 12784, 10);
        }
        internal static object DecodeText144() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4052, 14);
        }
        internal static object DecodeText145() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 14884, 22);
        }
        internal static object DecodeText146() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 13076, 16);
        }
        internal static object DecodeText147() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32652, 26);
        }
        internal static object DecodeText148() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 14094, 2);
        }
        internal static object DecodeText149() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 10818, 12);
        }
        internal static object DecodeText150() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 15440, 94);
        }
        internal static object DecodeText151() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18220, 130);
        }
        internal static object DecodeText152() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18898, 44);
        }
        internal static object DecodeText153() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 20030, 14);
        }
        internal static object DecodeText154() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5740, 52);
        }
        internal static object DecodeText155() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4922, 74);
        }
        internal static object DecodeText156() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2574, 16);
        }
        internal static object DecodeText157() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 27888, 144);
        }
        internal static object DecodeText158() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 25632, 132);
        }
        internal static object DecodeText159() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 23404, 144);
        }
        internal static object DecodeText160() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 30, 2);
        }
        internal static object DecodeText161() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1040, 14);
        }
        internal static object DecodeText162() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5856, 10);
        }
        internal static object DecodeText163() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 17168, 12);
        }
        internal static object DecodeText164() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 28872, 12);
        }
        internal static object DecodeText165() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 28712, 30);
        }
        internal static object DecodeText166() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 30444, 28);
        }
        internal static object DecodeText167() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 31484, 42);
        }
        internal static object DecodeText168() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32678, 70);
        }
        internal static object DecodeText169() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 900, 16);
        }
        internal static object DecodeText170() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 33932, 30);
        }
        internal static object DecodeText171() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 696, 6);
        }
        internal static object DecodeText172() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 256, 2);
        }
        internal static object DecodeText173() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 33382, 20);
        }
        internal static object DecodeText174() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1316, 20);
        }
        internal static object DecodeText175() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1360, 22);
        }
        internal static object DecodeText176() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 474, 16);
        }
        internal static object DecodeText177() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 15912, 14);
        }
        internal static object DecodeText178() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9640, 16);
        }
        internal static object DecodeText179() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 228, 18);
        }
        internal static object DecodeText180() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 26812, 18);
        }
        internal static object DecodeText181() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 692, 4);
        }
        internal static object DecodeText182() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1700, 26);
        }
        internal static object DecodeText183() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1296, 20);
        }
        internal static object DecodeText184() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 27252, 20);
        }
        internal static object DecodeText185() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 510, 2);
        }
        internal static object DecodeText186() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2566, 50);
        }
        internal static object DecodeText187() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4816, 16);
        }
        internal static object DecodeText188() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 22720, 24);
        }
        internal static object DecodeText189() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 7696, 44);
        }
        internal static object DecodeText190() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 28936, 78);
        }
        internal static object DecodeText191() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2650, 62);
        }
        internal static object DecodeText192() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4996, 32);
        }
        internal static object DecodeText193() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4572, 30);
        }
        internal static object DecodeText194() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 3934, 26);
        }
        internal static object DecodeText195() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 3394, 26);
        }
        internal static object DecodeText196() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9264, 50);
        }
        internal static object DecodeText197() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 10454, 68);
        }
        internal static object DecodeText198() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9792, 32);
        }
        internal static object DecodeText199() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1228, 12);
        }
        internal static object DecodeText200() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 11704, 6);
        }
        internal static object DecodeText201() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 12358, 34);
        }
        internal static object DecodeText202() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 28238, 54);
        }
        internal static object DecodeText203() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 13730, 28);
        }
        internal static object DecodeText204() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 25524, 30);
        }
        internal static object DecodeText205() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 16684, 118);
        }
        internal static object DecodeText206() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 14688, 62);
        }
        internal static object DecodeText207() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 17158, 8);
        }
        internal static object DecodeText208() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 17308, 16);
        }
        internal static object DecodeText209() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21486, 158);
        }
        internal static object DecodeText210() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 24756, 158);
        }
        internal static object DecodeText211() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21918, 30);
        }
        internal static object DecodeText212() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 26202, 40);
        }
        internal static object DecodeText213() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1810, 2);
        }
        internal static object DecodeText214() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2748, 8);
        }
        internal static object DecodeText215() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 27272, 20);
        }
        internal static object DecodeText216() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 27118, 18);
        }
        internal static object DecodeText217() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1622, 16);
        }
        internal static object DecodeText218() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 23514, 2);
        }
        internal static object DecodeText219() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 28670, 42);
        }
        internal static object DecodeText220() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 25480, 16);
        }
        internal static object DecodeText221() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 30858, 104);
        }
        internal static object DecodeText222() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 31570, 20);
        }
        internal static object DecodeText223() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5244, 14);
        }
        internal static object DecodeText224() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2276, 4);
        }
        internal static object DecodeText225() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32852, 14);
        }
        internal static object DecodeText226() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32640, 12);
        }
        internal static object DecodeText227() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32474, 24);
        }
        internal static object DecodeText228() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21604, 12);
        }
        internal static object DecodeText229() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 33606, 22);
        }
        internal static object DecodeText230() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 33852, 18);
        }
        internal static object DecodeText231() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 142, 18);
        }
        internal static object DecodeText232() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 332, 18);
        }
        internal static object DecodeText233() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 170, 2);
        }
        internal static object DecodeText234() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6038, 46);
        }
        internal static object DecodeText235() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9418, 48);
        }
        internal static object DecodeText236() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9466, 52);
        }
        internal static object DecodeText237() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5236, 42);
        }
        internal static object DecodeText238() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4710, 50);
        }
        internal static object DecodeText239() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 12178, 38);
        }
        internal static object DecodeText240() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 10696, 30);
        }
        internal static object DecodeText241() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 980, 4);
        }
        internal static object DecodeText242() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 11840, 56);
        }
        internal static object DecodeText243() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18850, 48);
        }
        internal static object DecodeText244() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18086, 46);
        }
        internal static object DecodeText245() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 16862, 44);
        }
        internal static object DecodeText246() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 16244, 40);
        }
        internal static object DecodeText247() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 15192, 52);
        }
        internal static object DecodeText248() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 14414, 38);
        }
        internal static object DecodeText249() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 13886, 42);
        }
        internal static object DecodeText250() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 13294, 42);
        }
        internal static object DecodeText251() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9518, 44);
        }
        internal static object DecodeText252() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4052, 38);
        }
        internal static object DecodeText253() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 23118, 30);
        }
        internal static object DecodeText254() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 22514, 30);
        }
        internal static object DecodeText255() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18190, 30);
        }
        internal static object DecodeText256() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21434, 36);
        }
        internal static object DecodeText257() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 25412, 68);
        }
    }
}
