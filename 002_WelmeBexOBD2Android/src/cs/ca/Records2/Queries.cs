using App.Strings;

namespace Records2
{
  internal partial class Queries
  {
    #region Private fields

    private static readonly string key_00 = (string)StringTable.RecordName00();

    private static readonly string key_01 = (string)StringTable.RecordName01();

    private static readonly string key_02 = (string)StringTable.RecordName02();

    private static readonly string key_03 = (string)StringTable.RecordName03();

    private static readonly string key_04 = (string)StringTable.RecordName04();

    private static readonly string key_05 = (string)StringTable.RecordName05();

    private static readonly string key_06 = (string)StringTable.RecordName06();

    private static readonly string key_07 = (string)StringTable.RecordName07();

    private static readonly string key_08 = (string)StringTable.RecordName08();

    private static readonly string key_09 = (string)StringTable.RecordName09();

    private static readonly string key_10 = (string)StringTable.RecordName10();

    private static readonly string key_11 = (string)StringTable.RecordName11();

    private static readonly string key_12 = (string)StringTable.RecordName12();

    private static readonly string key_13 = (string)StringTable.RecordName13();

    private static readonly string key_14 = (string)StringTable.RecordName14();

    private static readonly string key_15 = (string)StringTable.RecordName15();

    private static readonly string key_16 = (string)StringTable.RecordName16();

    private static readonly string key_17 = (string)StringTable.RecordName17();

    private static readonly string key_18 = (string)StringTable.RecordName18();

    private static readonly string key_19 = (string)StringTable.RecordName19();

    private static readonly string key_20 = (string)StringTable.RecordName20();

    private static readonly string key_21 = (string)StringTable.RecordName21();

    private static readonly string key_22 = (string)StringTable.RecordName22();

    private static readonly string key_23 = (string)StringTable.RecordName23();

    private static readonly string key_24 = (string)StringTable.RecordName24();

    private static readonly string key_25 = (string)StringTable.RecordName25();

    private static readonly string key_26 = (string)StringTable.RecordName26();

    private static readonly string key_27 = (string)StringTable.RecordName27();

    private static readonly string key_28 = (string)StringTable.RecordName28();

    private static readonly string key_29 = (string)StringTable.RecordName29();

    private static readonly string key_30 = (string)StringTable.RecordName30();

    private static readonly string key_31 = (string)StringTable.RecordName31();

    private static readonly string key_32 = (string)StringTable.RecordName32();

    private static readonly string key_33 = (string)StringTable.RecordName33();

    private static readonly string key_34 = (string)StringTable.RecordName34();

    private static readonly string key_35 = (string)StringTable.RecordName35();

    private static readonly string key_36 = (string)StringTable.RecordName36();

    private static readonly string key_37 = (string)StringTable.RecordName37();

    private static readonly string key_38 = (string)StringTable.RecordName38();

    private static readonly string key_39 = (string)StringTable.RecordName39();

    private static readonly string key_40 = (string)StringTable.RecordName40();

    private static readonly string key_41 = (string)StringTable.RecordName41();

    private static readonly string key_42 = (string)StringTable.RecordName42();

    private static readonly string key_43 = (string)StringTable.RecordName43();

    private static readonly string key_44 = (string)StringTable.RecordName44();

    private static readonly string key_45 = (string)StringTable.RecordName45();

    private static readonly string key_46 = (string)StringTable.RecordName46();

    private static readonly string key_47 = (string)StringTable.RecordName47();

    private static readonly string key_48 = (string)StringTable.RecordName48();

    private static readonly string key_49 = (string)StringTable.RecordName49();

    private static readonly string key_50 = (string)StringTable.RecordName50();
    #endregion

    internal enum ColumnKind : int
    {
      Column00 = 0,
      Column01 = 1,
      Column02 = 2,
      Column03 = 3,
      Column04 = 4,
      Column05 = 5,
      Column06 = 6,
      Column07 = 7,
      Column08 = 8,
      Column09 = 9,
      Column10 = 10,
      Column11 = 11,
      Column12 = 12,
      Column13 = 13,
      Column14 = 14,
      Column15 = 15,
      Column16 = 16,
      Column17 = 17,
      Column18 = 18,
      Column19 = 19,
      Column20 = 20,
      Column21 = 21,
      Column22 = 22,
      Column23 = 23,
      Column24 = 24,
      Column25 = 25,
      Column26 = 26,
      Column27 = 27,
      Column28 = 28,
      Column29 = 29,
      Column30 = 30,
      Column31 = 31,
      Column32 = 32,
      Column33 = 33,
      Column34 = 34,
      Column35 = 35,
      Column36 = 36,
      Column37 = 37,
      Column38 = 38,
      Column39 = 39,
      Column40 = 40,
      Column41 = 41,
      Column42 = 42,
      Column43 = 43,
      Column44 = 44,
      Column45 = 45,
      Column46 = 46,
      Column47 = 47,
      Column48 = 48,
      Column49 = 49,
      Column50 = 50,
    }
  }
}
