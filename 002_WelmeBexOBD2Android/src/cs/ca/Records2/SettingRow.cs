namespace Records2
{
  [TableMap(Queries.ColumnKind.Column42)]
  public class SettingRow
  {
    #region Models

    private int m_id;

    private string m_text;
    #endregion
  }
}
