namespace Records2
{
  [TableMap(Queries.ColumnKind.Column23)]
  public partial class PackageRow
  {
    #region Models

    private int m_id;

    private int m_number1;

    private int m_number2;

    private int m_number3;

    private ushort m_word1;

    private int m_number4;

    private int m_number5;

    private byte[] m_bytes;

    private bool m_flag1;

    private double m_value1;

    private double m_value2;

    private TelemetryField m_field;

    private TelemetryChannel m_channel;

    private string m_text1;

    private string m_text2;

    private string m_text3;

    private EntryRow[] m_entries;
    #endregion

    /// <summary>
    /// Строка для отображения
    /// </summary>
    public override string ToString()
    {
      return this.name;
    }
  }
}
