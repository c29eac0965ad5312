using Entities;

namespace Common
{
  internal class WeightedValue
  {
    #region Models

    private double m_value;

    private string m_text;

    private ReadoutCode m_code;
    #endregion
  }
}
