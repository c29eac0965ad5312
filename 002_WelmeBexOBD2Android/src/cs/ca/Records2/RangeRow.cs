namespace Records2
{
  [TableMap(Queries.ColumnKind.Column49)]
  public class RangeRow
  {
    #region Models

    private int m_id;

    private int m_number1;

    private int m_number2;
    #endregion
  }
}
