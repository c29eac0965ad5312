namespace App.Localization {
    internal sealed partial class StringTable {
        private static readonly object encodedBytes;
        private static readonly object encoding;
        internal static string DecodeText001() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1594, 8);
        }
        internal static string DecodeText002() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6422, 6);
        }
        internal static string DecodeText003() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 8642, 12);
        }
        internal static string DecodeText004() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 8194, 20);
        }
        internal static string DecodeText005() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 7806, 30);
        }
        internal static string DecodeText006() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 7264, 30);
        }
        internal static string DecodeText007() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6798, 26);
        }
        internal static string DecodeText008() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 8990, 16);
        }
        internal static string DecodeText009() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32748, 14);
        }
        internal static string DecodeText010() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6016, 14);
        }
        internal static string DecodeText011() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9314, 8);
        }
        internal static string DecodeText012() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9230, 14);
        }
        internal static string DecodeText013() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 31292, 30);
        }
        internal static string DecodeText014() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9984, 110);
        }
        internal static string DecodeText015() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 12794, 112);
        }
        internal static string DecodeText016() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 13472, 28);
        }
        internal static string DecodeText017() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 14096, 38);
        }
        internal static string DecodeText018() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 14750, 44);
        }
        internal static string DecodeText019() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 16164, 80);
        }
        internal static string DecodeText020() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 16442, 6);
        }
        internal static string DecodeText021() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 16802, 14);
        }
        internal static string DecodeText022() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 16604, 14);
        }
        internal static string DecodeText023() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32978, 8);
        }
        internal static string DecodeText024() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18822, 28);
        }
        internal static string DecodeText025() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6684, 6);
        }
        internal static string DecodeText026() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18480, 6);
        }
        internal static string DecodeText027() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18174, 16);
        }
        internal static string DecodeText028() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 17634, 12);
        }
        internal static string DecodeText029() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 17498, 24);
        }
        internal static string DecodeText030() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 20382, 22);
        }
        internal static string DecodeText031() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 20922, 26);
        }
        internal static string DecodeText032() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21470, 16);
        }
        internal static string DecodeText033() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4664, 8);
        }
        internal static string DecodeText034() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21882, 16);
        }
        internal static string DecodeText035() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 25098, 174);
        }
        internal static string DecodeText036() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1054, 242);
        }
        internal static string DecodeText037() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6532, 30);
        }
        internal static string DecodeText038() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6194, 8);
        }
        internal static string DecodeText039() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 29916, 16);
        }
        internal static string DecodeText040() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 29494, 12);
        }
        internal static string DecodeText041() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 25362, 50);
        }
        internal static string DecodeText042() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 30982, 34);
        }
        internal static string DecodeText043() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 30332, 16);
        }
        internal static string DecodeText044() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32094, 6);
        }
        internal static string DecodeText045() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4384, 4);
        }
        internal static string DecodeText046() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 26412, 14);
        }
        internal static string DecodeText047() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 28848, 24);
        }
        internal static string DecodeText048() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 33764, 66);
        }
        internal static string DecodeText049() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 918, 72);
        }
        internal static string DecodeText050() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 23548, 16);
        }
        internal static string DecodeText051() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1506, 24);
        }
        internal static string DecodeText052() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2748, 10);
        }
        internal static string DecodeText053() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2226, 26);
        }
        internal static string DecodeText054() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5140, 40);
        }
        internal static string DecodeText055() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18132, 42);
        }
        internal static string DecodeText056() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 3654, 40);
        }
        internal static string DecodeText057() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 3126, 52);
        }
        internal static string DecodeText058() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21420, 14);
        }
        internal static string DecodeText059() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 132, 2);
        }
        internal static string DecodeText060() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5834, 22);
        }
        internal static string DecodeText061() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6620, 46);
        }
        internal static string DecodeText062() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 7472, 56);
        }
        internal static string DecodeText063() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9148, 82);
        }
        internal static string DecodeText064() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 10146, 72);
        }
        internal static string DecodeText065() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 11448, 68);
        }
        internal static string DecodeText066() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 12586, 68);
        }
        internal static string DecodeText067() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 13416, 50);
        }
        internal static string DecodeText068() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 14794, 90);
        }
        internal static string DecodeText069() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 15842, 70);
        }
        internal static string DecodeText070() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 16816, 46);
        }
        internal static string DecodeText071() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18418, 62);
        }
        internal static string DecodeText072() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 19900, 48);
        }
        internal static string DecodeText073() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21156, 60);
        }
        internal static string DecodeText074() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21708, 22);
        }
        internal static string DecodeText075() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 22774, 60);
        }
        internal static string DecodeText076() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 28774, 54);
        }
        internal static string DecodeText077() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 24688, 54);
        }
        internal static string DecodeText078() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 26242, 80);
        }
        internal static string DecodeText079() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 27136, 52);
        }
        internal static string DecodeText080() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 15912, 58);
        }
        internal static string DecodeText081() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 22246, 64);
        }
        internal static string DecodeText082() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 30624, 64);
        }
        internal static string DecodeText083() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32100, 76);
        }
        internal static string DecodeText084() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32998, 58);
        }
        internal static string DecodeText085() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 20546, 58);
        }
        internal static string DecodeText086() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 702, 46);
        }
        internal static string DecodeText087() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1826, 54);
        }
        internal static string DecodeText088() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2858, 62);
        }
        internal static string DecodeText089() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 20612, 76);
        }
        internal static string DecodeText090() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5626, 92);
        }
        internal static string DecodeText091() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6666, 72);
        }
        internal static string DecodeText092() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 7420, 52);
        }
        internal static string DecodeText093() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 8868, 62);
        }
        internal static string DecodeText094() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 11622, 48);
        }
        internal static string DecodeText095() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 11100, 90);
        }
        internal static string DecodeText096() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 12056, 58);
        }
        internal static string DecodeText097() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 12734, 50);
        }
        internal static string DecodeText098() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 14022, 72);
        }
        internal static string DecodeText099() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 14906, 56);
        }
        internal static string DecodeText100() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 15780, 62);
        }
        internal static string DecodeText101() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 16906, 54);
        }
        internal static string DecodeText102() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18364, 54);
        }
        internal static string DecodeText103() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 20470, 76);
        }
        internal static string DecodeText104() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21730, 58);
        }
        internal static string DecodeText105() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 22834, 60);
        }
        internal static string DecodeText106() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 24088, 62);
        }
        internal static string DecodeText107() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 12228, 36);
        }
        internal static string DecodeText108() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 25764, 58);
        }
        internal static string DecodeText109() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 26830, 64);
        }
        internal static string DecodeText110() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 28032, 76);
        }
        internal static string DecodeText111() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 29098, 68);
        }
        internal static string DecodeText112() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 30398, 46);
        }
        internal static string DecodeText113() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 31812, 82);
        }
        internal static string DecodeText114() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 33402, 88);
        }
        internal static string DecodeText115() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 68, 44);
        }
        internal static string DecodeText116() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1382, 66);
        }
        internal static string DecodeText117() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2124, 40);
        }
        internal static string DecodeText118() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 3494, 90);
        }
        internal static string DecodeText119() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6562, 58);
        }
        internal static string DecodeText120() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6586, 8);
        }
        internal static string DecodeText121() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4602, 18);
        }
        internal static string DecodeText122() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4246, 4);
        }
        internal static string DecodeText123() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4090, 24);
        }
        internal static string DecodeText124() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5180, 22);
        }
        internal static string DecodeText125() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4884, 22);
        }
        internal static string DecodeText126() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5512, 14);
        }
        internal static string DecodeText127() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5512, 20);
        }
        internal static string DecodeText128() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 8296, 82);
        }
        internal static string DecodeText129() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6924, 78);
        }
        internal static string DecodeText130() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 8930, 20);
        }
        internal static string DecodeText131() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 29014, 20);
        }
        internal static string DecodeText132() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18704, 50);
        }
        internal static string DecodeText133() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 10346, 58);
        }
        internal static string DecodeText134() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 11770, 70);
        }
        internal static string DecodeText135() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 12654, 56);
        }
        internal static string DecodeText136() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 10094, 52);
        }
        internal static string DecodeText137() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 7364, 56);
        }
        internal static string DecodeText138() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 3694, 18);
        }
        internal static string DecodeText139() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 20276, 54);
        }
        internal static string DecodeText140() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2616, 14);
        }
        internal static string DecodeText141() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2256, 26);
        }
        internal static string DecodeText142() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1880, 74);
        }
        internal static string DecodeText143() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 12784, 10);
        }
        internal static string DecodeText144() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4052, 14);
        }
        internal static string DecodeText145() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 14884, 22);
        }
        internal static string DecodeText146() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 13076, 16);
        }
        internal static string DecodeText147() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32652, 26);
        }
        internal static string DecodeText148() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 14094, 2);
        }
        internal static string DecodeText149() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 10818, 12);
        }
        internal static string DecodeText150() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 15440, 94);
        }
        internal static string DecodeText151() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18220, 130);
        }
        internal static string DecodeText152() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18898, 44);
        }
        internal static string DecodeText153() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 20030, 14);
        }
        internal static string DecodeText154() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5740, 52);
        }
        internal static string DecodeText155() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4922, 74);
        }
        internal static string DecodeText156() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2574, 16);
        }
        internal static string DecodeText157() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 27888, 144);
        }
        internal static string DecodeText158() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 25632, 132);
        }
        internal static string DecodeText159() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 23404, 144);
        }
        internal static string DecodeText160() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 30, 2);
        }
        internal static string DecodeText161() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1040, 14);
        }
        internal static string DecodeText162() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5856, 10);
        }
        internal static string DecodeText163() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 17168, 12);
        }
        internal static string DecodeText164() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 28872, 12);
        }
        internal static string DecodeText165() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 28712, 30);
        }
        internal static string DecodeText166() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 30444, 28);
        }
        internal static string DecodeText167() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 31484, 42);
        }
        internal static string DecodeText168() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32678, 70);
        }
        internal static string DecodeText169() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 900, 16);
        }
        internal static string DecodeText170() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 33932, 30);
        }
        internal static string DecodeText171() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 696, 6);
        }
        internal static string DecodeText172() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 256, 2);
        }
        internal static string DecodeText173() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 33382, 20);
        }
        internal static string DecodeText174() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1316, 20);
        }
        internal static string DecodeText175() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1360, 22);
        }
        internal static string DecodeText176() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 474, 16);
        }
        internal static string DecodeText177() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 15912, 14);
        }
        internal static string DecodeText178() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9640, 16);
        }
        internal static string DecodeText179() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 228, 18);
        }
        internal static string DecodeText180() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 26812, 18);
        }
        internal static string DecodeText181() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 692, 4);
        }
        internal static string DecodeText182() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1700, 26);
        }
        internal static string DecodeText183() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1296, 20);
        }
        internal static string DecodeText184() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 27252, 20);
        }
        internal static string DecodeText185() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 510, 2);
        }
        internal static string DecodeText186() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2566, 50);
        }
        internal static string DecodeText187() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4816, 16);
        }
        internal static string DecodeText188() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 22720, 24);
        }
        internal static string DecodeText189() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 7696, 44);
        }
        internal static string DecodeText190() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 28936, 78);
        }
        internal static string DecodeText191() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2650, 62);
        }
        internal static string DecodeText192() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4996, 32);
        }
        internal static string DecodeText193() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4572, 30);
        }
        internal static string DecodeText194() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 3934, 26);
        }
        internal static string DecodeText195() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 3394, 26);
        }
        internal static string DecodeText196() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9264, 50);
        }
        internal static string DecodeText197() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 10454, 68);
        }
        internal static string DecodeText198() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9792, 32);
        }
        internal static string DecodeText199() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1228, 12);
        }
        internal static string DecodeText200() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 11704, 6);
        }
        internal static string DecodeText201() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 12358, 34);
        }
        internal static string DecodeText202() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 28238, 54);
        }
        internal static string DecodeText203() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 13730, 28);
        }
        internal static string DecodeText204() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 25524, 30);
        }
        internal static string DecodeText205() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 16684, 118);
        }
        internal static string DecodeText206() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 14688, 62);
        }
        internal static string DecodeText207() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 17158, 8);
        }
        internal static string DecodeText208() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 17308, 16);
        }
        internal static string DecodeText209() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21486, 158);
        }
        internal static string DecodeText210() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 24756, 158);
        }
        internal static string DecodeText211() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21918, 30);
        }
        internal static string DecodeText212() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 26202, 40);
        }
        internal static string DecodeText213() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1810, 2);
        }
        internal static string DecodeText214() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2748, 8);
        }
        internal static string DecodeText215() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 27272, 20);
        }
        internal static string DecodeText216() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 27118, 18);
        }
        internal static string DecodeText217() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 1622, 16);
        }
        internal static string DecodeText218() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 23514, 2);
        }
        internal static string DecodeText219() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 28670, 42);
        }
        internal static string DecodeText220() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 25480, 16);
        }
        internal static string DecodeText221() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 30858, 104);
        }
        internal static string DecodeText222() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 31570, 20);
        }
        internal static string DecodeText223() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5244, 14);
        }
        internal static string DecodeText224() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2276, 4);
        }
        internal static string DecodeText225() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32852, 14);
        }
        internal static string DecodeText226() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32640, 12);
        }
        internal static string DecodeText227() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 32474, 24);
        }
        internal static string DecodeText228() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21604, 12);
        }
        internal static string DecodeText229() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 33606, 22);
        }
        internal static string DecodeText230() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 33852, 18);
        }
        internal static string DecodeText231() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 142, 18);
        }
        internal static string DecodeText232() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 332, 18);
        }
        internal static string DecodeText233() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 170, 2);
        }
        internal static string DecodeText234() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 6038, 46);
        }
        internal static string DecodeText235() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9418, 48);
        }
        internal static string DecodeText236() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9466, 52);
        }
        internal static string DecodeText237() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 5236, 42);
        }
        internal static string DecodeText238() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4710, 50);
        }
        internal static string DecodeText239() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 12178, 38);
        }
        internal static string DecodeText240() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 10696, 30);
        }
        internal static string DecodeText241() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 980, 4);
        }
        internal static string DecodeText242() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 11840, 56);
        }
        internal static string DecodeText243() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18850, 48);
        }
        internal static string DecodeText244() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18086, 46);
        }
        internal static string DecodeText245() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 16862, 44);
        }
        internal static string DecodeText246() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 16244, 40);
        }
        internal static string DecodeText247() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 15192, 52);
        }
        internal static string DecodeText248() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 14414, 38);
        }
        internal static string DecodeText249() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 13886, 42);
        }
        internal static string DecodeText250() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 13294, 42);
        }
        internal static string DecodeText251() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 9518, 44);
        }
        internal static string DecodeText252() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 4052, 38);
        }
        internal static string DecodeText253() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 23118, 30);
        }
        internal static string DecodeText254() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 22514, 30);
        }
        internal static string DecodeText255() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 18190, 30);
        }
        internal static string DecodeText256() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 21434, 36);
        }
        internal static string DecodeText257() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 25412, 68);
        }
        internal static string DecodeText01() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 33962, 28);
        }
        internal static string DecodeText02() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 33990, 18);
        }
        internal static string DecodeText03() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34008, 20);
        }
        internal static string DecodeText04() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34028, 18);
        }
        internal static string DecodeText05() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34046, 28);
        }
        internal static string DecodeText06() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34074, 28);
        }
        internal static string DecodeText07() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34102, 24);
        }
        internal static string DecodeText08() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34126, 16);
        }
        internal static string DecodeText09() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34142, 24);
        }
        internal static string DecodeText10() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34166, 18);
        }
        internal static string DecodeText11() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34184, 12);
        }
        internal static string DecodeText0012() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34196, 32);
        }
        internal static string DecodeText12() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34228, 16);
        }
        internal static string DecodeText13() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34244, 18);
        }
        internal static string DecodeText14() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34262, 10);
        }
        internal static string DecodeText15() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34272, 20);
        }
        internal static string DecodeText16() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34292, 30);
        }
        internal static string DecodeText17() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34322, 10);
        }
        internal static string DecodeText18() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34332, 14);
        }
        internal static string DecodeText19() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34346, 22);
        }
        internal static string DecodeText20() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34368, 12);
        }
        internal static string DecodeText21() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34380, 12);
        }
        internal static string DecodeText0022() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34392, 18);
        }
        internal static string DecodeText22() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34410, 8);
        }
        internal static string DecodeText23() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34418, 12);
        }
        internal static string DecodeText24() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34430, 20);
        }
        internal static string DecodeText25() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34450, 10);
        }
        internal static string DecodeText26() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34460, 16);
        }
        internal static string DecodeText27() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34476, 8);
        }
        internal static string DecodeText28() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34484, 162);
        }
        internal static string DecodeText29() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34646, 118);
        }
        internal static string DecodeText30() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34764, 98);
        }
        internal static string DecodeText31() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34862, 70);
        }
        internal static string DecodeText0032() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34932, 16);
        }
        internal static string DecodeText32() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34948, 22);
        }
        internal static string DecodeText33() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34970, 22);
        }
        internal static string DecodeText34() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 34992, 10);
        }
        internal static string DecodeText35() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35002, 118);
        }
        internal static string DecodeText36() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35120, 20);
        }
        internal static string DecodeText37() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35140, 18);
        }
        internal static string DecodeText38() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35158, 124);
        }
        internal static string DecodeText39() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35282, 126);
        }
        internal static string DecodeText40() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35408, 18);
        }
        internal static string DecodeText41() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35426, 10);
        }
        internal static string DecodeText0042() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35436, 24);
        }
        internal static string DecodeText42() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35460, 14);
        }
        internal static string DecodeText43() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35474, 34);
        }
        internal static string DecodeText44() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35508, 4);
        }
        internal static string DecodeText45() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35512, 2);
        }
        internal static string DecodeText46() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35514, 4);
        }
        internal static string DecodeText47() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35518, 2);
        }
        internal static string DecodeText48() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35520, 4);
        }
        internal static string DecodeText49() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35524, 2);
        }
        internal static string DecodeText50() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35526, 4);
        }
        internal static string DecodeText51() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35530, 114);
        }
        internal static string DecodeText0052() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35644, 22);
        }
        internal static string DecodeText52() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35666, 16);
        }
        internal static string DecodeText53() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35682, 110);
        }
        internal static string DecodeText54() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35792, 32);
        }
        internal static string DecodeText55() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35824, 38);
        }
        internal static string DecodeText56() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35862, 62);
        }
        internal static string DecodeText57() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35924, 40);
        }
        internal static string DecodeText58() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 35964, 38);
        }
        internal static string DecodeText59() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36002, 36);
        }
        internal static string DecodeText60() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36038, 28);
        }
        internal static string DecodeText61() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36066, 38);
        }
        internal static string DecodeText0062() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36104, 18);
        }
        internal static string DecodeText62() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36122, 40);
        }
        internal static string DecodeText63() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36162, 26);
        }
        internal static string DecodeText64() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36188, 12);
        }
        internal static string DecodeText65() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36200, 18);
        }
        internal static string DecodeText66() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36218, 10);
        }
        internal static string DecodeText67() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36228, 10);
        }
        internal static string DecodeText68() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36238, 16);
        }
        internal static string DecodeText69() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36254, 22);
        }
        internal static string DecodeText0072() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36276, 22);
        }
        internal static string DecodeText0082() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36298, 28);
        }
        internal static string DecodeText0092() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36326, 28);
        }
        internal static string DecodeText0102() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36354, 22);
        }
        internal static string DecodeText0112() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36376, 14);
        }
        internal static string DecodeText0122() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36390, 36);
        }
        internal static string DecodeText0132() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36426, 30);
        }
        internal static string DecodeText0142() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36456, 22);
        }
        internal static string DecodeText0152() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36478, 20);
        }
        internal static string DecodeText0162() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36498, 32);
        }
        internal static string DecodeText0172() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36530, 32);
        }
        internal static string DecodeText0182() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36562, 46);
        }
        internal static string DecodeText0192() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36608, 50);
        }
        internal static string DecodeText0202() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36658, 46);
        }
        internal static string DecodeText0212() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36704, 48);
        }
        internal static string DecodeText0222() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36752, 34);
        }
        internal static string DecodeText0232() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36786, 62);
        }
        internal static string DecodeText0242() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36848, 40);
        }
        internal static string DecodeText0252() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36888, 50);
        }
        internal static string DecodeText0262() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36938, 44);
        }
        internal static string DecodeText0272() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36982, 44);
        }
        internal static string DecodeText0282() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37026, 60);
        }
        internal static string DecodeText0292() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37086, 20);
        }
        internal static string DecodeText0302() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37106, 18);
        }
        internal static string DecodeText0312() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37124, 18);
        }
        internal static string DecodeText0322() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37142, 58);
        }
        internal static string DecodeText0332() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37200, 38);
        }
        internal static string DecodeText0342() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37238, 32);
        }
        internal static string DecodeText0352() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 0, 0);
        }
        internal static string DecodeText0362() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37270, 12);
        }
        internal static string DecodeText0372() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37282, 16);
        }
        internal static string DecodeText0382() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37298, 30);
        }
        internal static string DecodeText0392() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37328, 24);
        }
        internal static string DecodeText0402() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37352, 44);
        }
        internal static string DecodeText0412() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37396, 50);
        }
        internal static string DecodeText0422() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37446, 42);
        }
        internal static string DecodeText0432() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37488, 36);
        }
        internal static string DecodeText0442() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37524, 40);
        }
        internal static string DecodeText0452() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37564, 56);
        }
        internal static string DecodeText0462() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37620, 38);
        }
        internal static string DecodeText0472() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37658, 22);
        }
        internal static string DecodeText0482() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37680, 36);
        }
        internal static string DecodeText0492() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37716, 22);
        }
        internal static string DecodeText0502() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37738, 26);
        }
        internal static string DecodeText0512() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37764, 24);
        }
        internal static string DecodeText0522() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37788, 24);
        }
        internal static string DecodeText0532() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37812, 18);
        }
        internal static string DecodeText0542() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37830, 40);
        }
        internal static string DecodeText0552() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37870, 26);
        }
        internal static string DecodeText0562() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37896, 36);
        }
        internal static string DecodeText0572() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37932, 44);
        }
        internal static string DecodeText0582() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37976, 46);
        }
        internal static string DecodeText0592() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38022, 24);
        }
        internal static string DecodeText0602() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38046, 50);
        }
        internal static string DecodeText0612() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38096, 26);
        }
        internal static string DecodeText0622() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38122, 32);
        }
        internal static string DecodeText0632() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38154, 26);
        }
        internal static string DecodeText0642() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38180, 34);
        }
        internal static string DecodeText0652() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38214, 20);
        }
        internal static string DecodeText0662() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38234, 26);
        }
        internal static string DecodeText0672() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38260, 38);
        }
        internal static string DecodeText0682() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38298, 24);
        }
        internal static string DecodeText0692() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38322, 2);
        }
        internal static string DecodeText0702() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38324, 28);
        }
        internal static string DecodeText0712() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38352, 14);
        }
        internal static string DecodeText0722() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38366, 20);
        }
        internal static string DecodeText0732() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38386, 10);
        }
        internal static string DecodeText0742() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38396, 14);
        }
        internal static string DecodeText0752() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38410, 10);
        }
        internal static string DecodeText0762() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38420, 8);
        }
        internal static string DecodeText0772() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38428, 20);
        }
        internal static string DecodeText0782() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38448, 22);
        }
        internal static string DecodeText0792() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38470, 10);
        }
        internal static string DecodeText0802() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38480, 4);
        }
        internal static string DecodeText0812() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38484, 10);
        }
        internal static string DecodeText0822() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38494, 28);
        }
        internal static string DecodeText0832() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38522, 34);
        }
        internal static string DecodeText0842() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38556, 64);
        }
        internal static string DecodeText0852() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38620, 22);
        }
        internal static string DecodeText0862() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38642, 10);
        }
        internal static string DecodeText0872() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38652, 18);
        }
        internal static string DecodeText0882() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38670, 94);
        }
        internal static string DecodeText0892() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38764, 52);
        }
        internal static string DecodeText0902() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38816, 94);
        }
        internal static string DecodeText0942() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38910, 76);
        }
        internal static string DecodeText0952() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 38986, 108);
        }
        internal static string DecodeText1032() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39094, 24);
        }
        internal static string DecodeText1042() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39118, 26);
        }
        internal static string DecodeText1052() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39144, 22);
        }
        internal static string DecodeText1062() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39166, 20);
        }
        internal static string DecodeText1072() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39186, 16);
        }
        internal static string DecodeText1082() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39202, 12);
        }
        internal static string DecodeText1092() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39214, 8);
        }
        internal static string DecodeText1102() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39222, 112);
        }
        internal static string DecodeText1112() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39334, 18);
        }
        internal static string DecodeText1122() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39352, 24);
        }
        internal static string DecodeText1132() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39376, 22);
        }
        internal static string DecodeText1142() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39398, 10);
        }
        internal static string DecodeText1152() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 53158, 30);
        }
        internal static string DecodeText1162() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 53188, 34);
        }
        internal static string DecodeText1172() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39464, 8);
        }
        internal static string DecodeText1182() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39472, 12);
        }
        internal static string DecodeText1192() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39484, 16);
        }
        internal static string DecodeText1202() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39500, 8);
        }
        internal static string DecodeText1212() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39508, 10);
        }
        internal static string DecodeText1222() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39518, 38);
        }
        internal static string DecodeText1232() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 0, 0);
        }
        internal static string DecodeText1242() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 0, 0);
        }
        internal static string DecodeText1252() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 0, 0);
        }
        internal static string DecodeText1262() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 0, 0);
        }
        internal static string DecodeText1272() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39556, 134);
        }
        internal static string DecodeText1282() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39690, 48);
        }
        internal static string DecodeText1292() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39738, 18);
        }
        internal static string DecodeText1302() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39756, 4);
        }
        internal static string DecodeText1312() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39760, 34);
        }
        internal static string DecodeText1322() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39794, 26);
        }
        internal static string DecodeText1332() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39820, 22);
        }
        internal static string DecodeText1342() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39842, 14);
        }
        internal static string DecodeText1352() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39856, 34);
        }
        internal static string DecodeText1362() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39890, 32);
        }
        internal static string DecodeText1372() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39922, 38);
        }
        internal static string DecodeText1382() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39960, 48);
        }
        internal static string DecodeText1392() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 0, 0);
        }
        internal static string DecodeText1402() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 0, 0);
        }
        internal static string DecodeText1412() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 0, 0);
        }
        internal static string DecodeText1452() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40008, 110);
        }
        internal static string DecodeText1462() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40118, 26);
        }
        internal static string DecodeText1472() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40144, 86);
        }
        internal static string DecodeText1482() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40230, 26);
        }
        internal static string DecodeText1492() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 0, 0);
        }
        internal static string DecodeText1502() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 0, 0);
        }
        internal static string DecodeText1512() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40256, 76);
        }
        internal static string DecodeText1522() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40332, 80);
        }
        internal static string DecodeText1532() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40412, 22);
        }
        internal static string DecodeText1542() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40434, 8);
        }
        internal static string DecodeText1552() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40442, 2);
        }
        internal static string DecodeText1562() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40444, 6);
        }
        internal static string DecodeText1572() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40450, 26);
        }
        internal static string DecodeText1582() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40476, 10);
        }
        internal static string DecodeText1592() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40486, 22);
        }
        internal static string DecodeText1602() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40508, 88);
        }
        internal static string DecodeText1612() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40596, 26);
        }
        internal static string DecodeText1622() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40622, 92);
        }
        internal static string DecodeText1632() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40714, 16);
        }
        internal static string DecodeText1642() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40730, 2);
        }
        internal static string DecodeText1652() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40732, 94);
        }
        internal static string DecodeText1662() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40826, 80);
        }
        internal static string DecodeText1672() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40906, 8);
        }
        internal static string DecodeText1682() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40914, 14);
        }
        internal static string DecodeText1692() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40928, 4);
        }
        internal static string DecodeText1702() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40932, 6);
        }
        internal static string DecodeText1712() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40938, 36);
        }
        internal static string DecodeText1722() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40974, 18);
        }
        internal static string DecodeText1732() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40992, 4);
        }
        internal static string DecodeText1742() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 40996, 4);
        }
        internal static string DecodeText1752() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 36254, 22);
        }
        internal static string DecodeText1762() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41000, 4);
        }
        internal static string DecodeText1772() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41004, 18);
        }
        internal static string DecodeText1782() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41022, 6);
        }
        internal static string DecodeText1792() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41028, 10);
        }
        internal static string DecodeText1802() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41038, 16);
        }
        internal static string DecodeText1812() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41054, 14);
        }
        internal static string DecodeText1822() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41068, 12);
        }
        internal static string DecodeText1832() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41080, 4);
        }
        internal static string DecodeText1842() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41084, 20);
        }
        internal static string DecodeText1852() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41104, 6);
        }
        internal static string DecodeText1862() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41110, 10);
        }
        internal static string DecodeText1872() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41120, 10);
        }
        internal static string DecodeText1882() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41130, 26);
        }
        internal static string DecodeText1892() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41156, 12);
        }
        internal static string DecodeText1902() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41168, 10);
        }
        internal static string DecodeText1912() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41178, 10);
        }
        internal static string DecodeText1922() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41188, 28);
        }
        internal static string DecodeText1932() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41216, 10);
        }
        internal static string DecodeText1942() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41226, 26);
        }
        internal static string DecodeText1952() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41252, 8);
        }
        internal static string DecodeText1962() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41260, 14);
        }
        internal static string DecodeText1972() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41274, 14);
        }
        internal static string DecodeText1982() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41288, 24);
        }
        internal static string DecodeText1992() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41312, 44);
        }
        internal static string DecodeText2002() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41356, 40);
        }
        internal static string DecodeText2012() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41396, 24);
        }
        internal static string DecodeText2022() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41420, 28);
        }
        internal static string DecodeText2032() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41448, 46);
        }
        internal static string DecodeText2042() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41494, 48);
        }
        internal static string DecodeText2052() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41542, 48);
        }
        internal static string DecodeText2062() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41590, 50);
        }
        internal static string DecodeText2072() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41640, 42);
        }
        internal static string DecodeText2082() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41682, 8);
        }
        internal static string DecodeText2092() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41690, 10);
        }
        internal static string DecodeText2102() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41700, 12);
        }
        internal static string DecodeText2112() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41712, 10);
        }
        internal static string DecodeText2122() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41722, 168);
        }
        internal static string DecodeText2132() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 41890, 128);
        }
        internal static string DecodeText2142() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 42018, 164);
        }
        internal static string DecodeText2152() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 42182, 148);
        }
        internal static string DecodeText2162() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 42330, 224);
        }
        internal static string DecodeText2172() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 42554, 128);
        }
        internal static string DecodeText2182() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 42682, 110);
        }
        internal static string DecodeText2192() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 42792, 88);
        }
        internal static string DecodeText2202() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 42880, 124);
        }
        internal static string DecodeText2212() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 43004, 110);
        }
        internal static string DecodeText2222() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 43114, 108);
        }
        internal static string DecodeText2232() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 43222, 82);
        }
        internal static string DecodeText2242() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 43304, 70);
        }
        internal static string DecodeText2252() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 43374, 72);
        }
        internal static string DecodeText2262() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 43446, 74);
        }
        internal static string DecodeText2272() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 43520, 72);
        }
        internal static string DecodeText2282() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 43592, 66);
        }
        internal static string DecodeText2292() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 43658, 62);
        }
        internal static string DecodeText2302() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 43720, 64);
        }
        internal static string DecodeText2312() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 43784, 66);
        }
        internal static string DecodeText2322() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 43850, 64);
        }
        internal static string DecodeText2332() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 43914, 58);
        }
        internal static string DecodeText2342() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 43972, 16);
        }
        internal static string DecodeText2352() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 43988, 34);
        }
        internal static string DecodeText2362() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44022, 38);
        }
        internal static string DecodeText2372() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44060, 42);
        }
        internal static string DecodeText2382() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44102, 62);
        }
        internal static string DecodeText2392() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44164, 48);
        }
        internal static string DecodeText2402() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44212, 82);
        }
        internal static string DecodeText2412() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44294, 94);
        }
        internal static string DecodeText2422() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44388, 14);
        }
        internal static string DecodeText2432() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44402, 32);
        }
        internal static string DecodeText2442() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44434, 6);
        }
        internal static string DecodeText2452() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44440, 50);
        }
        internal static string DecodeText2462() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44490, 90);
        }
        internal static string DecodeText2472() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44580, 74);
        }
        internal static string DecodeText2482() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44654, 52);
        }
        internal static string ReadTextBlock003() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44706, 10);
        }
        internal static string ReadTextBlock004() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44716, 10);
        }
        internal static string ReadTextBlock005() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44726, 16);
        }
        internal static string ReadTextBlock006() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44742, 34);
        }
        internal static string ReadTextBlock007() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44776, 30);
        }
        internal static string ReadTextBlock008() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44806, 38);
        }
        internal static string ReadTextBlock009() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44844, 36);
        }
        internal static string ReadTextBlock010() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44880, 34);
        }
        internal static string ReadTextBlock011() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44914, 24);
        }
        internal static string ReadTextBlock012() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44938, 22);
        }
        internal static string ReadTextBlock013() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44960, 28);
        }
        internal static string ReadTextBlock014() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 44988, 18);
        }
        internal static string ReadTextBlock015() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45006, 10);
        }
        internal static string ReadTextBlock016() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45016, 16);
        }
        internal static string ReadTextBlock017() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45032, 16);
        }
        internal static string ReadTextBlock018() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45048, 18);
        }
        internal static string ReadTextBlock019() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45066, 26);
        }
        internal static string ReadTextBlock020() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45092, 30);
        }
        internal static string ReadTextBlock021() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45122, 22);
        }
        internal static string ReadTextBlock022() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45144, 24);
        }
        internal static string ReadTextBlock023() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45168, 22);
        }
        internal static string ReadTextBlock024() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45190, 18);
        }
        internal static string ReadTextBlock025() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45208, 32);
        }
        internal static string ReadTextBlock026() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45240, 32);
        }
        internal static string ReadTextBlock027() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45272, 30);
        }
        internal static string ReadTextBlock028() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45302, 26);
        }
        internal static string ReadTextBlock029() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45328, 28);
        }
        internal static string ReadTextBlock030() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45356, 22);
        }
        internal static string ReadTextBlock031() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45378, 30);
        }
        internal static string ReadTextBlock032() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45408, 24);
        }
        internal static string ReadTextBlock033() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45432, 8);
        }
        internal static string ReadTextBlock034() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45440, 26);
        }
        internal static string ReadTextBlock035() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45466, 14);
        }
        internal static string ReadTextBlock036() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45480, 16);
        }
        internal static string ReadTextBlock038() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 2616, 14);
        }
        internal static string ReadTextBlock039() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45496, 54);
        }
        internal static string ReadTextBlock040() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45550, 12);
        }
        internal static string ReadTextBlock041() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45562, 132);
        }
        internal static string ReadTextBlock042() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45694, 108);
        }
        internal static string ReadTextBlock043() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45802, 22);
        }
        internal static string ReadTextBlock044() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45824, 4);
        }
        internal static string ReadTextBlock045() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45828, 18);
        }
        internal static string ReadTextBlock047() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45846, 54);
        }
        internal static string ReadTextBlock048() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45900, 92);
        }
        internal static string ReadTextBlock049() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45992, 42);
        }
        internal static string ReadTextBlock050() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46034, 18);
        }
        internal static string ReadTextBlock051() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46052, 34);
        }
        internal static string ReadTextBlock052() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46086, 10);
        }
        internal static string ReadTextBlock053() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46096, 42);
        }
        internal static string ReadTextBlock054() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46138, 8);
        }
        internal static string ReadTextBlock055() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46146, 28);
        }
        internal static string ReadTextBlock056() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46174, 70);
        }
        internal static string ReadTextBlock057() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46244, 20);
        }
        internal static string ReadTextBlock059() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46264, 48);
        }
        internal static string ReadTextBlock060() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46312, 64);
        }
        internal static string ReadTextBlock061() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46376, 24);
        }
        internal static string ReadTextBlock062() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46400, 10);
        }
        internal static string ReadTextBlock063() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46410, 10);
        }
        internal static string ReadTextBlock064() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46420, 130);
        }
        internal static string ReadTextBlock065() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46550, 10);
        }
        internal static string ReadTextBlock066() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46560, 110);
        }
        internal static string ReadTextBlock067() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46670, 64);
        }
        internal static string ReadTextBlock068() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46734, 22);
        }
        internal static string ReadTextBlock069() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46756, 12);
        }
        internal static string ReadTextBlock070() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46768, 66);
        }
        internal static string ReadTextBlock071() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46834, 58);
        }
        internal static string ReadTextBlock072() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46892, 54);
        }
        internal static string ReadTextBlock073() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 46946, 74);
        }
        internal static string ReadTextBlock074() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47020, 8);
        }
        internal static string ReadTextBlock075() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 37298, 30);
        }
        internal static string ReadTextBlock076() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47028, 26);
        }
        internal static string ReadTextBlock077() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47054, 22);
        }
        internal static string ReadTextBlock078() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47076, 22);
        }
        internal static string ReadTextBlock079() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47098, 14);
        }
        internal static string ReadTextBlock080() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47112, 24);
        }
        internal static string ReadTextBlock081() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47136, 32);
        }
        internal static string ReadTextBlock082() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47168, 8);
        }
        internal static string ReadTextBlock083() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47176, 12);
        }
        internal static string ReadTextBlock084() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47188, 22);
        }
        internal static string ReadTextBlock085() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47210, 16);
        }
        internal static string ReadTextBlock086() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47226, 14);
        }
        internal static string ReadTextBlock087() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47240, 30);
        }
        internal static string ReadTextBlock088() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47270, 24);
        }
        internal static string ReadTextBlock089() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47294, 16);
        }
        internal static string ReadTextBlock090() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47310, 92);
        }
        internal static string ReadTextBlock091() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47402, 114);
        }
        internal static string ReadTextBlock092() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47516, 14);
        }
        internal static string ReadTextBlock093() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47530, 26);
        }
        internal static string ReadTextBlock094() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47556, 38);
        }
        internal static string ReadTextBlock095() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47594, 34);
        }
        internal static string ReadTextBlock096() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47628, 28);
        }
        internal static string ReadTextBlock097() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47656, 18);
        }
        internal static string ReadTextBlock099() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47674, 28);
        }
        internal static string ReadTextBlock100() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47702, 28);
        }
        internal static string ReadTextBlock101() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47730, 96);
        }
        internal static string ReadTextBlock102() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47826, 6);
        }
        internal static string ReadTextBlock103() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47832, 70);
        }
        internal static string ReadTextBlock104() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47902, 64);
        }
        internal static string ReadTextBlock105() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 47966, 62);
        }
        internal static string ReadTextBlock106() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 48028, 54);
        }
        internal static string ReadTextBlock107() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 48082, 20);
        }
        internal static string ReadTextBlock108() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 48102, 6);
        }
        internal static string ReadTextBlock109() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 48108, 68);
        }
        internal static string ReadTextBlock110() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 48176, 14);
        }
        internal static string ReadTextBlock111() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 48190, 52);
        }
        internal static string ReadTextBlock112() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 48242, 50);
        }
        internal static string ReadTextBlock113() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 48292, 200);
        }
        internal static string ReadTextBlock114() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 48492, 40);
        }
        internal static string ReadTextBlock115() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 48532, 66);
        }
        internal static string ReadTextBlock116() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 48598, 74);
        }
        internal static string ReadTextBlock117() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 48672, 82);
        }
        internal static string ReadTextBlock118() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 48754, 82);
        }
        internal static string ReadTextBlock119() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 48836, 48);
        }
        internal static string ReadTextBlock120() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 48884, 64);
        }
        internal static string ReadTextBlock121() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 48948, 42);
        }
        internal static string ReadTextBlock122() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 48990, 168);
        }
        internal static string ReadTextBlock123() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49158, 16);
        }
        internal static string ReadTextBlock124() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 45480, 16);
        }
        internal static string ReadTextBlock125() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49174, 28);
        }
        internal static string ReadTextBlock126() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49202, 34);
        }
        internal static string ReadTextBlock127() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49236, 30);
        }
        internal static string ReadTextBlock128() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49266, 8);
        }
        internal static string ReadTextBlock129() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49274, 16);
        }
        internal static string ReadTextBlock130() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49290, 34);
        }
        internal static string ReadTextBlock131() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49324, 16);
        }
        internal static string ReadTextBlock132() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49340, 24);
        }
        internal static string ReadTextBlock133() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49364, 20);
        }
        internal static string ReadTextBlock134() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49384, 34);
        }
        internal static string ReadTextBlock135() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49418, 38);
        }
        internal static string ReadTextBlock136() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49456, 14);
        }
        internal static string ReadTextBlock137() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49470, 34);
        }
        internal static string ReadTextBlock138() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49504, 24);
        }
        internal static string ReadTextBlock139() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49528, 30);
        }
        internal static string ReadTextBlock140() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49558, 36);
        }
        internal static string ReadTextBlock141() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49594, 10);
        }
        internal static string ReadTextBlock142() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49604, 6);
        }
        internal static string ReadTextBlock143() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49610, 18);
        }
        internal static string ReadTextBlock144() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49628, 24);
        }
        internal static string ReadTextBlock145() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49652, 10);
        }
        internal static string ReadTextBlock146() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49662, 90);
        }
        internal static string ReadTextBlock147() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49752, 138);
        }
        internal static string ReadTextBlock148() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49890, 2);
        }
        internal static string ReadTextBlock149() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49892, 4);
        }
        internal static string ReadTextBlock150() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49896, 4);
        }
        internal static string ReadTextBlock151() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49900, 4);
        }
        internal static string ReadTextBlock152() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49904, 6);
        }
        internal static string ReadTextBlock153() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49910, 6);
        }
        internal static string ReadTextBlock154() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49916, 20);
        }
        internal static string ReadTextBlock155() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49936, 18);
        }
        internal static string ReadTextBlock156() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49954, 20);
        }
        internal static string ReadTextBlock157() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49974, 20);
        }
        internal static string ReadTextBlock158() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 49994, 20);
        }
        internal static string ReadTextBlock159() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50014, 22);
        }
        internal static string ReadTextBlock160() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50036, 22);
        }
        internal static string ReadTextBlock165() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50058, 48);
        }
        internal static string ReadTextBlock167() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50106, 22);
        }
        internal static string ReadTextBlock168() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50128, 32);
        }
        internal static string ReadTextBlock169() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50160, 34);
        }
        internal static string ReadTextBlock170() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50194, 78);
        }
        internal static string ReadTextBlock171() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50272, 32);
        }
        internal static string ReadTextBlock172() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50304, 108);
        }
        internal static string ReadTextBlock173() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50412, 6);
        }
        internal static string ReadTextBlock174() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50418, 74);
        }
        internal static string ReadTextBlock175() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50492, 24);
        }
        internal static string ReadTextBlock176() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50516, 52);
        }
        internal static string ReadTextBlock177() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50568, 72);
        }
        internal static string ReadTextBlock178() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50640, 42);
        }
        internal static string ReadTextBlock179() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50682, 30);
        }
        internal static string ReadTextBlock180() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50712, 12);
        }
        internal static string ReadTextBlock181() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50724, 12);
        }
        internal static string ReadTextBlock183() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50736, 30);
        }
        internal static string ReadTextBlock184() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50766, 24);
        }
        internal static string ReadTextBlock185() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50790, 20);
        }
        internal static string ReadTextBlock186() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50810, 20);
        }
        internal static string ReadTextBlock187() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50830, 10);
        }
        internal static string ReadTextBlock188() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50840, 12);
        }
        internal static string ReadTextBlock190() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50852, 24);
        }
        internal static string ReadTextBlock191() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50852, 24);
        }
        internal static string ReadTextBlock192() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50876, 22);
        }
        internal static string ReadTextBlock193() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50898, 18);
        }
        internal static string ReadTextBlock194() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50916, 24);
        }
        internal static string ReadTextBlock195() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50940, 14);
        }
        internal static string ReadTextBlock196() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50954, 10);
        }
        internal static string ReadTextBlock197() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 39508, 10);
        }
        internal static string ReadTextBlock198() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50964, 20);
        }
        internal static string ReadTextBlock199() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 50984, 20);
        }
        internal static string ReadTextBlock200() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51004, 14);
        }
        internal static string ReadTextBlock201() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51018, 58);
        }
        internal static string ReadTextBlock202() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51076, 12);
        }
        internal static string ReadTextBlock203() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51088, 8);
        }
        internal static string ReadTextBlock204() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51096, 12);
        }
        internal static string ReadTextBlock205() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51108, 10);
        }
        internal static string ReadTextBlock206() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51118, 14);
        }
        internal static string ReadTextBlock207() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51132, 22);
        }
        internal static string ReadTextBlock208() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51154, 28);
        }
        internal static string ReadTextBlock209() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51182, 18);
        }
        internal static string ReadTextBlock210() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51200, 24);
        }
        internal static string ReadTextBlock211() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51224, 24);
        }
        internal static string ReadTextBlock212() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51248, 22);
        }
        internal static string ReadTextBlock213() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51270, 12);
        }
        internal static string ReadTextBlock214() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51282, 20);
        }
        internal static string ReadTextBlock215() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51302, 8);
        }
        internal static string ReadTextBlock216() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51310, 14);
        }
        internal static string ReadTextBlock217() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51324, 14);
        }
        internal static string ReadTextBlock218() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51338, 14);
        }
        internal static string ReadTextBlock219() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51352, 12);
        }
        internal static string ReadTextBlock220() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51364, 10);
        }
        internal static string ReadTextBlock221() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51374, 14);
        }
        internal static string ReadTextBlock222() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51388, 14);
        }
        internal static string ReadTextBlock223() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51402, 32);
        }
        internal static string ReadTextBlock224() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51434, 10);
        }
        internal static string ReadTextBlock225() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51444, 34);
        }
        internal static string ReadTextBlock226() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51478, 34);
        }
        internal static string ReadTextBlock227() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51512, 30);
        }
        internal static string ReadTextBlock228() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51542, 34);
        }
        internal static string ReadTextBlock229() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51576, 28);
        }
        internal static string ReadTextBlock230() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51604, 32);
        }
        internal static string ReadTextBlock231() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51636, 28);
        }
        internal static string ReadTextBlock232() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51664, 36);
        }
        internal static string ReadTextBlock233() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51700, 34);
        }
        internal static string ReadTextBlock234() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51734, 10);
        }
        internal static string ReadTextBlock235() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51744, 30);
        }
        internal static string ReadTextBlock236() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51774, 30);
        }
        internal static string ReadTextBlock237() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51804, 22);
        }
        internal static string ReadTextBlock238() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51826, 24);
        }
        internal static string ReadTextBlock239() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51850, 20);
        }
        internal static string ReadTextBlock240() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51870, 22);
        }
        internal static string ReadTextBlock241() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51892, 34);
        }
        internal static string ReadTextBlock242() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51926, 36);
        }
        internal static string ReadTextBlock243() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 51962, 54);
        }
        internal static string ReadTextBlock244() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52016, 40);
        }
        internal static string ReadTextBlock245() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52056, 42);
        }
        internal static string ReadTextBlock246() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52098, 60);
        }
        internal static string ReadTextBlock247() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52158, 46);
        }
        internal static string ReadTextBlock248() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52204, 44);
        }
        internal static string ReadTextBlock249() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52248, 20);
        }
        internal static string ReadTextBlock250() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52268, 38);
        }
        internal static string ReadTextBlock251() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52306, 18);
        }
        internal static string ReadTextBlock252() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52324, 34);
        }
        internal static string ReadTextBlock253() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52358, 24);
        }
        internal static string ReadTextBlock254() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52382, 20);
        }
        internal static string ReadTextBlock255() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52402, 16);
        }
        internal static string ReadTextBlock256() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52418, 24);
        }
        internal static string ReadTextBlock257() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52442, 16);
        }
        internal static string DecodeText2492() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52458, 36);
        }
        internal static string DecodeText2502() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52494, 42);
        }
        internal static string DecodeText2512() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52536, 32);
        }
        internal static string DecodeText2522() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52568, 34);
        }
        internal static string DecodeText2532() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52602, 34);
        }
        internal static string DecodeText2542() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52636, 36);
        }
        internal static string DecodeText2552() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52672, 30);
        }
        internal static string DecodeText2562() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52702, 66);
        }
        internal static string DecodeText2572() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52768, 44);
        }
        internal static string DecodeText2582() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52812, 28);
        }
        internal static string DecodeText2592() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52840, 30);
        }
        internal static string DecodeText2602() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52870, 34);
        }
        internal static string DecodeText2612() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52904, 32);
        }
        internal static string DecodeText2622() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52936, 58);
        }
        internal static string DecodeText2632() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 52994, 54);
        }
        internal static string DecodeText2642() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 53048, 46);
        }
        internal static string DecodeText2652() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 53094, 28);
        }
        internal static string DecodeText2662() {
            return ((System.Text.Encoding)encoding).GetString((byte[])encodedBytes, 53122, 36);
        }
    }
}
