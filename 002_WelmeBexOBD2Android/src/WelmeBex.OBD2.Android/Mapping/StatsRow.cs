/*
 * Keeps a numeric value paired with a text string as private state.
 */
namespace Mapping
{
  internal class StatsRow
  {
    #region Models

    private double m_value;

    private string m_text;
    #endregion
  }
}
