namespace Records2
{
  [TableMap(Queries.ColumnKind.Column39)]
  public class ScoreRow
  {
    #region Models

    private int m_id;

    private int m_number1;

    private ushort m_word1;

    private int m_number2;
    #endregion
  }
}
