namespace Records2
{
  [TableMap(Queries.ColumnKind.Column48)]
  public class ModeRow
  {
    #region Models

    private int m_id;

    private string m_text;
    #endregion
  }
}
