using Devices;

namespace Records2
{
  [TableMap(Queries.ColumnKind.Column41)]
  public partial class LinkRow : IDeviceInfo
  {
    #region Models

    private int m_id;

    private string m_text1;

    private string m_text2;
    #endregion
  }
}
