using System;
using System.Linq;
using Records2;
using SQLite;

namespace Reporting
{
  /// <summary>
  /// База отчётов: пары, устройства с префиксами, части, метки, комментарии, пределы, оценки, статистика и настройки
  /// </summary>
  internal partial class ReportKeys
  {
    /// <summary>
    /// Ключ подключения из частей (их данные заменены заглушками)
    /// </summary>
    private static string Key => string.Concat(s_textA, s_textB, s_textC, s_reportText);

    internal override SQLiteConnection OpenConnection(bool writable = true) => this.Open(writable, Key);

    /// <summary>
    /// Версия базы из настроек (последняя строка) или null
    /// </summary>
    internal override Version GetVersion()
    {
      SettingRow row = this.Select<SettingRow>().OrderBy(setting => setting.id).LastOrDefault();
      return row != null && Version.TryParse(row.db_version, out Version version) ? version : null;
    }
  }
}
