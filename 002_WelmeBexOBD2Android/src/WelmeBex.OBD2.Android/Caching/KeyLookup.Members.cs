using System;
using System.Linq;
using Actuators;
using SQLite;

namespace Caching
{
  /// <summary>
  /// База исполнительных устройств: документы с текстами значений, журнал кодов с секциями, данные страниц,
  /// псевдонимы, перенаправления и полные имена
  /// </summary>
  internal partial class KeyLookup
  {
    /// <summary>
    /// Ключ подключения из частей (их данные заменены заглушками)
    /// </summary>
    private static string Key => string.Concat(s_textA, s_textB, s_textC, s_lookupText);

    internal override SQLiteConnection OpenConnection(bool writable = true) => this.Open(writable, Key);

    /// <summary>
    /// Версия из таблицы версий (последняя строка) или null
    /// </summary>
    internal override Version GetVersion()
    {
      PageVersion row = this.Select<PageVersion>().OrderBy(version => version.Id).LastOrDefault();
      return row != null && Version.TryParse(row.Text, out Version result) ? result : null;
    }
  }
}
