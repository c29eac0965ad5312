namespace Records2
{
  [TableMap(Queries.ColumnKind.Column09)]
  public class CommentRow
  {
    #region Models

    private int m_id;

    private string m_text;

    #endregion
  }
}
