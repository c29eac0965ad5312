namespace Records2
{
  [TableMap(Queries.ColumnKind.Column07)]
  public class TagRow
  {
    #region Models

    private int m_id;

    private string m_text;

    #endregion
  }
}
