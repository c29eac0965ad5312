namespace Records2
{
  [TableMap(Queries.ColumnKind.Column00)]
  public class PartRow
  {
    #region Models

    private int m_id;

    private int m_number1;

    private string m_text1;

    private string m_text2;

    private int m_number2;

    private string m_text3;

    private int m_number3;

    private string m_text4;
    #endregion

  }
}
