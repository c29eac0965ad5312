using System;
using System.Collections.Generic;
using System.Linq;
using Entities;

namespace Common
{
  /// <summary>
  /// Пересчёт ответа датчика: одна строка даёт raw * scale + offset, несколько строк без ошибки дают кусочно-линейную
  /// таблицу (key -> weight) по raw * scale, строки с ошибкой дают текст для raw в диапазоне [first, second]
  /// </summary>
  internal partial class WeightedSet
  {
    public int Id { get; private set; }

    /// <summary>
    /// Датчик, к которому относится набор
    /// </summary>
    public ConfigRow Config => m_config;

    /// <summary>
    /// Код показания, который несут значения набора
    /// </summary>
    public ReadoutCode Code { get => m_code; set => m_code = value; }

    private static long ToRaw(byte[] data)
    {
      long raw = 0;
      foreach (byte value in data.Take(8))
        raw = (raw << 8) | value;
      return raw;
    }

    private double CalculateSingle(byte[] data)
    {
      return ToRaw(data) * m_item.scale + m_item.offset;
    }

    private double CalculateMany(byte[] data)
    {
      return m_weightGroup.Interpolate(ToRaw(data));
    }

    private partial class WeightGroup
    {
      private static double SelectOrderKey(ItemRow item) => item.key;

      private static double SelectValue(ItemRow item) => item.key;

      private static double SelectWeight(ItemRow item) => item.weight;

      /// <summary>
      /// Линейная интерполяция по точкам; за крайними точками - крайний вес
      /// </summary>
      internal double Interpolate(long raw)
      {
        double x = raw * m_scale;
        if (m_keys.Length == 1 || x <= m_keys[0])
          return m_weights[0];
        int last = m_keys.Length - 1;
        if (x >= m_keys[last])
          return m_weights[last];
        int upper = Array.FindIndex(m_keys, key => key >= x);
        double x0 = m_keys[upper - 1], x1 = m_keys[upper];
        return x1 == x0 ? m_weights[upper] : m_weights[upper - 1] + (m_weights[upper] - m_weights[upper - 1]) * (x - x0) / (x1 - x0);
      }
    }

    private partial class EntryGroup
    {
      private static Entry CreateEntry(ItemRow item) => new Entry(item.first, item.second, item.text);

      internal partial class Entry
      {
        public string Text { get => m_text; private set => m_text = value; }
      }
    }
  }
}
