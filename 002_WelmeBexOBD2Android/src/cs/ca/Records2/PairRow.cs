using App.Strings;

namespace Records2
{
  [TableMap(Queries.ColumnKind.Column10)]
  public partial class PairRow
  {
    #region Models
    private int m_id;

    private int m_number1;

    private int m_number2;

    private int m_number3;

    private int m_number4;

    private ushort m_word1;

    private ushort m_word2;

    private ushort m_word3;

    private byte m_byte1;

    private int m_number5;

    private string m_text1;

    private string m_text2;

    private int[] m_numbers;
    #endregion

    /// <summary>
    /// Формируем строку вывода
    /// </summary>
    public override string ToString()
    {
      if (this.first == this.second)
      {
        return this.first;
      }

      return string.Format((string)StringTable.PairFormat(), this.first, this.second);
    }
  }
}
