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

    internal WeightedValue(double value, string text, ReadoutCode code)
    {
      m_value = value;
      m_text = text;
      m_code = code;
    }

    public double Value => m_value;

    /// <summary>
    /// Текст ошибки датчика для этого значения (null, если ошибки нет)
    /// </summary>
    public string Text => m_text;

    public ReadoutCode Code => m_code;
  }
}
