namespace Records2
{
  [TableMap(Queries.ColumnKind.Column43)]
  public class StatRow
  {
    #region Models

    private int m_id;

    private int m_number1;

    private int m_number2;

    private int m_number3;

    private int m_number4;

    private int m_number5;

    private int m_number6;

    private int m_number7;
    #endregion
  }
}
