namespace Records2
{
  [TableMap(Queries.ColumnKind.Column50)]
  public class TitleRow
  {
    #region Models

    private int m_id;

    private string m_text;
    #endregion
  }
}
