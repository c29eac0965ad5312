namespace Records2
{
  internal partial class Queries
  {
    private static string[] s_names;

    /// <summary>
    /// Имя таблицы или колонки по ключу
    /// </summary>
    internal static string GetName(ColumnKind kind)
    {
      s_names ??= new[]
      {
        key_00, key_01, key_02, key_03, key_04, key_05, key_06, key_07, key_08, key_09,
        key_10, key_11, key_12, key_13, key_14, key_15, key_16, key_17, key_18, key_19,
        key_20, key_21, key_22, key_23, key_24, key_25, key_26, key_27, key_28, key_29,
        key_30, key_31, key_32, key_33, key_34, key_35, key_36, key_37, key_38, key_39,
        key_40, key_41, key_42, key_43, key_44, key_45, key_46, key_47, key_48, key_49,
        key_50,
      };
      return s_names[(int)kind];
    }
  }
}
