using Devices;

namespace Records2
{
  [TableMap(Queries.ColumnKind.Column21)]
  public partial class AlertRow : IDeviceInfo
  {
    #region Models

    private int m_id;

    private string m_text1;

    private string m_text2;
    #endregion
  }
}
