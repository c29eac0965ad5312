using System.Text;

namespace App.Strings
{

    internal sealed partial class StringTable
    {
        internal static object TextAt92704() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 92704, 4);

        internal static object TextAt74874() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74874, 4);

        internal static object TextAt8464() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8464, 4);

        internal static object TextAt43426() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 43426, 4);

        internal static object TextAt4382() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4382, 4);

        internal static object TextAt49888() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 49888, 4);

        internal static object TextAt1956() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1956, 4);

        internal static object TextAt33812() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33812, 4);

        internal static object TextAt728() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 728, 4);

        internal static object TextAt40216() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 40216, 4);

        internal static object TextAt12038() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12038, 4);

        internal static object TextAt27324() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27324, 4);

        internal static object TextAt6380() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6380, 4);

        internal static object TextAt37500() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37500, 4);

        internal static object TextAt4376() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4376, 4);

        internal static object TextAt62098() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 62098, 4);

        internal static object TextAt41430() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 41430, 4);

        internal static object TextAt13868() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13868, 4);

        internal static object TextAt14588() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14588, 4);

        internal static object TextAt920() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 920, 4);

        internal static object TextAt83028() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83028, 4);

        internal static object TextAt66600() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 66600, 4);

        internal static object TextAt5472() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5472, 4);

        internal static object TextAt55096() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 55096, 4);

        internal static object TextAt50492() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 50492, 4);

        internal static object TextAt1446() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1446, 4);

        internal static object TextAt38286() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38286, 4);

        internal static object TextAt16154() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 16154, 4);

        internal static object TextAt49606() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 49606, 4);

        internal static object TextAt37062() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37062, 4);

        internal static object TextAt85532() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 85532, 4);

        internal static object TextAt23002() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 23002, 4);

        internal static object TextAt9304() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 9304, 4);

        internal static object TextAt45826() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 45826, 4);

        internal static object TextAt47038() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 47038, 4);

        internal static object TextAt30726() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 30726, 4);

        internal static object TextAt1112() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1112, 4);

        internal static object TextAt5482() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5482, 4);

        internal static object TextAt84806() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 84806, 4);

        internal static object TextAt106006() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106006, 4);

        internal static object TextAt20772() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20772, 4);

        internal static object TextAt25062() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25062, 4);

        internal static object TextAt79036() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 79036, 4);

        internal static object TextAt67418() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 67418, 4);

        internal static object TextAt13578() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13578, 4);

        internal static object TextAt21926() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21926, 4);

        internal static object TextAt37222() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37222, 4);

        internal static object TextAt14768() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14768, 4);

        internal static object TextAt84804() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 84804, 4);

        internal static object TextAt22534() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 22534, 4);

        internal static object TextAt68546() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 68546, 4);

        internal static object TextAt3868() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3868, 4);

        internal static object TextAt5740() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5740, 4);

        internal static object TextAt104396() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104396, 4);

        internal static object TextAt29748() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 29748, 4);

        internal static object TextAt89344() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 89344, 4);

        internal static object TextAt40994() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 40994, 4);

        internal static object TextAt168() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 168, 4);

        internal static object TextAt83358() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83358, 4);

        internal static object TextAt11290() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11290, 4);

        internal static object TextAt46072() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 46072, 4);

        internal static object TextAt21488() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21488, 4);

        internal static object TextAt83238() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 83238, 4);

        internal static object TextAt77908() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 77908, 4);

        internal static object TextAt19994() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 19994, 4);

        internal static object TextAt12148() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12148, 4);

        internal static object TextAt3836() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3836, 4);

        internal static object TextAt17164() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 17164, 4);

        internal static object TextAt45980() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 45980, 4);

        internal static object TextAt87184() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87184, 4);

        internal static object TextAt14680() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14680, 4);

        internal static object TextAt49938() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 49938, 4);

        internal static object TextAt15994() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15994, 4);

        internal static object TextAt30038() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 30038, 4);

        internal static object TextAt15804() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15804, 4);

        internal static object TextAt105546() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 105546, 4);

        internal static object TextAt36530() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 36530, 4);

        internal static object TextAt37530() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37530, 4);

        internal static object TextAt81896() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81896, 4);

        internal static object TextAt10540() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 10540, 4);

        internal static object TextAt50494() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 50494, 4);

        internal static object TextAt14390() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14390, 4);

        internal static object TextAt14310() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14310, 4);

        internal static object TextAt25012() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25012, 4);

        internal static object TextAt37540() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37540, 4);

        internal static object TextAt70042() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 70042, 4);

        internal static object TextAt50624() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 50624, 4);

        internal static object TextAt27666() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27666, 4);

        internal static object TextAt81258() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81258, 4);

        internal static object TextAt12780() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12780, 4);

        internal static object TextAt81064() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81064, 4);

        internal static object TextAt23752() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 23752, 4);

        internal static object TextAt80892() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 80892, 4);

        internal static object TextAt8110() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8110, 4);

        internal static object TextAt5040() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5040, 4);

        internal static object TextAt1448() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1448, 4);

        internal static object TextAt3870() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3870, 4);

        internal static object TextAt468() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 468, 4);

        internal static object TextAt37174() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37174, 4);

        internal static object TextAt37304() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37304, 4);

        internal static object TextAt39796() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39796, 4);

        internal static object TextAt25010() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25010, 4);

        internal static object TextAt554() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 554, 4);

        internal static object TextAt100438() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100438, 4);

        internal static object TextAt79642() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 79642, 4);

        internal static object TextAt33254() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33254, 4);

        internal static object TextAt33560() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33560, 4);

        internal static object TextAt5026() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5026, 4);

        internal static object TextAt5054() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5054, 4);

        internal static object TextAt8316() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8316, 4);

        internal static object TextAt79120() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 79120, 4);

        internal static object TextAt37124() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 37124, 4);

        internal static object TextAt31400() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 31400, 4);

        internal static object TextAt5036() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 5036, 4);

        internal static object TextAt78966() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78966, 4);

        internal static object TextAt24508() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 24508, 4);

        internal static object TextAt78808() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78808, 10);

        internal static object TextAt78704() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78704, 10);

        internal static object TextAt12268() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12268, 12);

        internal static object TextAt78344() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78344, 20);

        internal static object TextAt78096() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 78096, 22);

        internal static object TextAt73658() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 73658, 6);

        internal static object TextAt104056() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104056, 146);

        internal static object TextAt94628() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94628, 102);

        internal static object TextAt71150() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71150, 110);

        internal static object TextAt99760() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99760, 150);

        internal static object TextAt97776() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 97776, 34);

        internal static object TextAt104650() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 104650, 44);

        internal static object TextAt60196() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 60196, 44);

        internal static object TextAt106152() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 106152, 86);

        internal static object TextAt6660() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6660, 2);

        internal static object TextAt180() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 180, 32);

        internal static object TextAt1640() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1640, 118);

        internal static object TextAt47918() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 47918, 36);

        internal static object TextAt3510() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3510, 92);

        internal static object TextAt3954() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3954, 32);

        internal static object TextAt7416() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7416, 2);

        internal static object TextAt7400() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7400, 18);

        internal static object TextAt1096() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1096, 2);

        internal static object TextAt1106() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1106, 2);

        internal static object TextAt103378() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 103378, 18);

        internal static object TextAt11070() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11070, 2);

        internal static object TextAt6644() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6644, 18);

        internal static object TextAt43996() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 43996, 96);

        internal static object TextAt39642() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 39642, 26);

        internal static object TextAt4846() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 4846, 46);

        internal static object TextAt15274() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15274, 16);

        internal static object TextAt8330() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8330, 26);

        internal static object TextAt71376() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71376, 14);

        internal static object TextAt910() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 910, 2);

        internal static object TextAt11000() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11000, 12);

        internal static object TextAt48774() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 48774, 24);

        internal static object TextAt16614() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 16614, 18);

        internal static object TextAt10062() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 10062, 30);

        internal static object TextAt100694() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100694, 26);

        internal static object TextAt9262() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 9262, 32);

        internal static object TextAt44428() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44428, 12);

        internal static object TextAt7984() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 7984, 22);

        internal static object TextAt44() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44, 2);

        internal static object TextAt42() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 42, 2);

        internal static object TextAt55700() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 55700, 4);

        internal static object TextAt8684() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 8684, 4);

        internal static object TextAt11708() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11708, 6);

        internal static object TextAt13080() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13080, 98);

        internal static object TextAt13366() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13366, 12);

        internal static object TextAt13728() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13728, 12);

        internal static object TextAt13888() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 13888, 12);

        internal static object TextAt81172() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81172, 12);

        internal static object TextAt11072() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 11072, 12);

        internal static object TextAt79040() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 79040, 12);

        internal static object TextAt14736() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14736, 12);

        internal static object TextAt14950() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 14950, 12);

        internal static object TextAt15612() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15612, 58);

        internal static object TextAt95014() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 95014, 12);

        internal static object TextAt25054() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25054, 12);

        internal static object TextAt61360() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 61360, 12);

        internal static object TextAt16962() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 16962, 66);

        internal static object TextAt82458() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 82458, 50);

        internal static object TextAt34364() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34364, 16);

        internal static object TextAt17708() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 17708, 16);

        internal static object TextAt81756() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 81756, 16);

        internal static object TextAt54586() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 54586, 62);

        internal static object TextAt18808() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 18808, 48);

        internal static object TextAt3860() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 3860, 2);

        internal static object TextAt21198() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21198, 18);

        internal static object TextAt21208() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21208, 8);

        internal static object TextAt21626() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21626, 6);

        internal static object TextAt18816() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 18816, 16);

        internal static object TextAt20450() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20450, 14);

        internal static object TextAt102338() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 102338, 20);

        internal static object TextAt58570() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 58570, 12);

        internal static object TextAt72140() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 72140, 8);

        internal static object TextAt79796() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 79796, 24);

        internal static object TextAt15082() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 15082, 16);

        internal static object TextAt21808() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 21808, 44);

        internal static object TextAt40482() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 40482, 10);

        internal static object TextAt6538() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 6538, 52);

        internal static object TextAt23824() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 23824, 42);

        internal static object TextAt91426() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 91426, 12);

        internal static object TextAt29752() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 29752, 20);

        internal static object TextAt50884() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 50884, 16);

        internal static object TextAt28116() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 28116, 32);

        internal static object TextAt22460() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 22460, 14);

        internal static object TextAt22292() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 22292, 16);

        internal static object TextAt26192() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 26192, 6);

        internal static object TextAt38290() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 38290, 14);

        internal static object TextAt1632() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 1632, 4);

        internal static object TextAt12848() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 12848, 8);

        internal static object TextAt25748() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25748, 34);

        internal static object TextAt25834() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 25834, 96);

        internal static object TextAt472() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 472, 16);

        internal static object TextAt2134() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2134, 14);

        internal static object TextAt94988() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 94988, 26);

        internal static object TextAt59568() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 59568, 120);

        internal static object TextAt30860() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 30860, 18);

        internal static object TextAt45236() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 45236, 22);

        internal static object TextAt74166() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 74166, 34);

        internal static object TextAt29980() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 29980, 18);

        internal static object TextAt87384() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 87384, 18);

        internal static object TextAt42438() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 42438, 48);

        internal static object TextAt33408() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33408, 182);

        internal static object TextAt34220() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34220, 14);

        internal static object TextAt33688() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33688, 10);

        internal static object TextAt34116() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34116, 14);

        internal static object TextAt88050() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 88050, 14);

        internal static object TextAt33752() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33752, 10);

        internal static object TextAt17418() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 17418, 20);

        internal static object TextAt35258() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 35258, 20);

        internal static object TextAt34592() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34592, 20);

        internal static object TextAt99000() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99000, 20);

        internal static object TextAt34858() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 34858, 16);

        internal static object TextAt20396() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 20396, 34);

        internal static object TextAt42914() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 42914, 12);

        internal static object TextAt31192() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 31192, 30);

        internal static object TextAt26000() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 26000, 14);

        internal static object TextAt43644() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 43644, 12);

        internal static object TextAt97120() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 97120, 12);

        internal static object TextAt27208() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27208, 12);

        internal static object TextAt53302() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 53302, 12);

        internal static object TextAt71898() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 71898, 12);

        internal static object TextAt44660() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 44660, 12);

        internal static object TextAt33908() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 33908, 58);

        internal static object TextAt48162() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 48162, 70);

        internal static object TextAt47224() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 47224, 62);

        internal static object TextAt46384() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 46384, 72);

        internal static object TextAt2788() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 2788, 10);

        internal static object TextAt40760() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 40760, 86);

        internal static object TextAt63694() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 63694, 16);

        internal static object TextAt24372() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 24372, 110);

        internal static object TextAt51712() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 51712, 104);

        internal static object TextAt50304() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 50304, 84);

        internal static object TextAt54130() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 54130, 24);

        internal static object TextAt53744() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 53744, 24);

        internal static object TextAt40188() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 40188, 32);

        internal static object TextAt58692() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 58692, 30);

        internal static object TextAt84074() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 84074, 30);

        internal static object TextAt27928() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 27928, 28);

        internal static object TextAt43248() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 43248, 32);

        internal static object TextAt100912() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 100912, 30);

        internal static object TextAt55046() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 55046, 30);

        internal static object TextAt99154() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 99154, 28);

        internal static object TextAt61920() => ((Encoding)StringTable.textEncoding).GetString((byte[])StringTable.encodedBytes, 61920, 28);
    }

}
