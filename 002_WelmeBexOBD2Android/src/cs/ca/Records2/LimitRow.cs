namespace Records2
{
  [TableMap(Queries.ColumnKind.Column19)]
  public class LimitRow
  {
    #region Models

    private int m_id;

    private int m_number1;

    private int m_number2;
    #endregion
  }
}
