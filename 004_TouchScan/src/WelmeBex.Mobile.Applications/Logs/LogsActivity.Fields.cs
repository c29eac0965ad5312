using App.Fragments;

namespace WelmeBex.Mobile.Applications.Logs
{
  public partial class LogsActivity
  {
    private SensorGraphFragment graphFragment;
  }
}
