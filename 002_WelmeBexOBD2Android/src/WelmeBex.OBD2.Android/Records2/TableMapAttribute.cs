using SQLite;

namespace Records2
{
  /// <summary>
  /// Атрибут таблицы
  /// </summary>
  internal class TableMapAttribute : TableAttribute
  {
    /// <summary>
    /// Атрибут таблицы
    /// </summary>
    /// <param name="header_type">Вид таблицы</param>
    internal TableMapAttribute(Queries.ColumnKind header_type) : base(Queries.GetName(header_type))
    {}
  }

  /// <summary>
  /// Атрибут колонки таблицы
  /// </summary>
  internal class ColumnMapAttribute : ColumnAttribute
  {
    /// <summary>
    /// Атрибут колонки таблицы
    /// </summary>
    /// <param name="header_type">Заголовок таблицы</param>
    internal ColumnMapAttribute(Queries.ColumnKind header_type) : base(Queries.GetName(header_type))
    {}
  }
}
