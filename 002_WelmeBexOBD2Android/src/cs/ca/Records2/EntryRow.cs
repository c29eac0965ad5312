using App.Strings;

namespace Records2
{
  [TableMap(Queries.ColumnKind.Column35)]
  public partial class EntryRow
  {
    #region Models

    private int m_id;

    private int m_number1;

    private long m_code;

    private string m_text;
    #endregion

    /// <summary>
    /// Строка для отображения
    /// </summary>
    public override string ToString()
    {
      return string.Format((string)StringTable.EntryFormat(), this.prefix, this.name);
    }
  }
}
