namespace Actuators
{
	using SQLite;

	internal partial class TableNames
	{
		private static string[] names;

		internal static string GetName(TableId id)
		{
			names ??= new[]
			{
				table00, table01, table02, table03, table04, table05, table06, table07, table08, table09,
				table10, table11, table12, table13, table14, table15, table16, table17, table18, table19,
				table20, table21, table22, table23, table24, table25, table26, table27, table28, table29,
				table30, table31, table32, table33, table34, table35, table36, table37, table38, table39,
				table40, table41, table42, table43, table44, table45, table46, table47, table48, table49,
				table50, table51, table52, table53,
			};
			return names[(int)id];
		}
	}

	public partial class QualifiedName
	{
		[NamedColumnName(TableNames.TableId.Table01)]
		public int Id { get => id; set => id = value; }

		[NamedColumnName(TableNames.TableId.Table02)]
		public string Name { get => name; set => name = value; }

		[NamedColumnName(TableNames.TableId.Table03)]
		public string Scope { get => scope; set => scope = value; }
	}

	public partial class PageData
	{
		[NamedColumnName(TableNames.TableId.Table01)]
		public int Id { get => id; set => id = value; }

		[NamedColumnName(TableNames.TableId.Table05)]
		public int OwnerId { get => ownerId; set => ownerId = value; }

		[NamedColumnName(TableNames.TableId.Table02)]
		public string Name { get => name; set => name = value; }

		[NamedColumnName(TableNames.TableId.Table20)]
		public byte[] Content { get => content; set => content = value; }

		[NamedColumnName(TableNames.TableId.Table08)]
		public int Size { get => size; set => size = value; }

		[NamedColumnName(TableNames.TableId.Table07)]
		public string ContentType { get => contentType; set => contentType = value; }
	}

	public partial class PageMeta
	{
		[NamedColumnName(TableNames.TableId.Table01)]
		public int Id { get => id; set => id = value; }

		[NamedColumnName(TableNames.TableId.Table10)]
		public string Text { get => text; set => text = value; }
	}

	public partial class PageAlias
	{
		[NamedColumnName(TableNames.TableId.Table01)]
		public int Id { get => id; set => id = value; }

		[NamedColumnName(TableNames.TableId.Table02)]
		public string Label { get => name; set => name = value; }

		[NamedColumnName(TableNames.TableId.Table06)]
		public string Note { get => value; set => this.value = value; }
	}

	public partial class PageDocument
	{
		[NamedColumnName(TableNames.TableId.Table01)]
		public int Id { get => id; set => id = value; }

		[NamedColumnName(TableNames.TableId.Table05)]
		public int OwnerId { get => ownerId; set => ownerId = value; }

		[NamedColumnName(TableNames.TableId.Table13)]
		public int Index { get => index; set => index = value; }

		[NamedColumnName(TableNames.TableId.Table14)]
		public byte Flags { get => flags; set => flags = value; }

		[NamedColumnName(TableNames.TableId.Table15)]
		public ushort Code { get => code; set => code = value; }

		[NamedColumnName(TableNames.TableId.Table16)]
		public int Start { get => start; set => start = value; }

		[NamedColumnName(TableNames.TableId.Table17)]
		public int Length { get => length; set => length = value; }

		[NamedColumnName(TableNames.TableId.Table18)]
		public bool Enabled { get => enabled; set => enabled = value; }

		[NamedColumnName(TableNames.TableId.Table19)]
		public int Order { get => order; set => order = value; }

		[NamedColumnName(TableNames.TableId.Table20)]
		public byte[] Data { get => data; set => data = value; }

		[NamedColumnName(TableNames.TableId.Table21)]
		public bool Visible { get => visible; set => visible = value; }

		[NamedColumnName(TableNames.TableId.Table22)]
		public bool ReadOnly { get => readOnly; set => readOnly = value; }

		[NamedColumnName(TableNames.TableId.Table23)]
		public double Minimum { get => minimum; set => minimum = value; }

		[NamedColumnName(TableNames.TableId.Table24)]
		public double Maximum { get => maximum; set => maximum = value; }

		[NamedColumnName(TableNames.TableId.Table25)]
		public ActuatorFault Fault { get => fault; set => fault = value; }

		[NamedColumnName(TableNames.TableId.Table26)]
		public ActuatorState State { get => state; set => state = value; }

		[NamedColumnName(TableNames.TableId.Table02)]
		public string Name { get => name; set => name = value; }

		[NamedColumnName(TableNames.TableId.Table27)]
		public string Title { get => title; set => title = value; }

		[NamedColumnName(TableNames.TableId.Table40)]
		public string Unit { get => unit; set => unit = value; }

		/// <summary>The texts of the document's values (PageRevision rows whose DocumentId is this document).</summary>
		[Ignore]
		public PageRevision[] Revisions { get => revisions; set => revisions = value; }
	}

	public partial class PageRedirect
	{
		[NamedColumnName(TableNames.TableId.Table01)]
		public int Id { get => id; set => id = value; }

		[NamedColumnName(TableNames.TableId.Table02)]
		public string Label { get => name; set => name = value; }

		[NamedColumnName(TableNames.TableId.Table06)]
		public string Note { get => value; set => this.value = value; }
	}

	public partial class PageRevision
	{
		/// <summary>How a revision's text applies: not at all, to its own value key, or to any value without a text.</summary>
		public enum RevisionKind
		{
			None = 0,
			Value = 1,
			Default = 2
		}

		[NamedColumnName(TableNames.TableId.Table01)]
		public int Id { get => id; set => id = value; }

		[NamedColumnName(TableNames.TableId.Table30)]
		public int DocumentId { get => documentId; set => documentId = value; }

		[NamedColumnName(TableNames.TableId.Table31)]
		public long Key { get => key; set => key = value; }

		[NamedColumnName(TableNames.TableId.Table32)]
		public ActuatorResult Result { get => result; set => result = value; }

		[NamedColumnName(TableNames.TableId.Table19)]
		public int Order { get => order; set => order = value; }

		[NamedColumnName(TableNames.TableId.Table10)]
		public string Text { get => text; set => text = value; }

		public RevisionKind Kind => (RevisionKind)result;
	}

	public partial class PageCategory
	{
		[NamedColumnName(TableNames.TableId.Table01)]
		public int Id { get => id; set => id = value; }

		[NamedColumnName(TableNames.TableId.Table02)]
		public string Name { get => name; set => name = value; }
	}

	public partial class PageCounters
	{
		[NamedColumnName(TableNames.TableId.Table01)]
		public int Id { get => id; set => id = value; }

		[NamedColumnName(TableNames.TableId.Table38)]
		public int OwnerId { get => ownerId; set => ownerId = value; }

		[NamedColumnName(TableNames.TableId.Table37)]
		public int Count { get => count; set => count = value; }

		[NamedColumnName(TableNames.TableId.Table23)]
		public int Minimum { get => minimum; set => minimum = value; }

		[NamedColumnName(TableNames.TableId.Table24)]
		public int Maximum { get => maximum; set => maximum = value; }
	}

	public partial class PageTemplate
	{
		[NamedColumnName(TableNames.TableId.Table01)]
		public int Id { get => id; set => id = value; }

		[NamedColumnName(TableNames.TableId.Table10)]
		public string Text { get => text; set => text = value; }
	}

	public partial class PageFormat
	{
		[NamedColumnName(TableNames.TableId.Table01)]
		public int Id { get => id; set => id = value; }

		[NamedColumnName(TableNames.TableId.Table10)]
		public string Text { get => text; set => text = value; }
	}

	public partial class PageHistory
	{
		[NamedColumnName(TableNames.TableId.Table01)]
		public int Id { get => id; set => id = value; }

		[NamedColumnName(TableNames.TableId.Table15)]
		public ushort Code { get => code; set => code = value; }

		[NamedColumnName(TableNames.TableId.Table44)]
		public ushort SubCode { get => subCode; set => subCode = value; }

		[NamedColumnName(TableNames.TableId.Table45)]
		public ActuatorLevel Level { get => level; set => level = value; }

		[NamedColumnName(TableNames.TableId.Table19)]
		public int Order { get => order; set => order = value; }

		[NamedColumnName(TableNames.TableId.Table02)]
		public string Name { get => name; set => name = value; }

		[NamedColumnName(TableNames.TableId.Table46)]
		public string Description { get => description; set => description = value; }

		/// <summary>The entry's sections (PageSection rows whose HistoryId is this entry), in offset order.</summary>
		[Ignore]
		public PageSection[] Sections { get => sections; set => sections = value; }
	}

	public partial class PageSection
	{
		[NamedColumnName(TableNames.TableId.Table01)]
		public int Id { get => id; set => id = value; }

		[NamedColumnName(TableNames.TableId.Table49)]
		public int HistoryId { get => historyId; set => historyId = value; }

		[NamedColumnName(TableNames.TableId.Table50)]
		public int Offset { get => offset; set => offset = value; }

		[NamedColumnName(TableNames.TableId.Table17)]
		public int Length { get => length; set => length = value; }

		[NamedColumnName(TableNames.TableId.Table51)]
		public ActuatorMode Mode { get => mode; set => mode = value; }

		[NamedColumnName(TableNames.TableId.Table20)]
		public byte[] Data { get => data; set => data = value; }
	}

	/// <summary>The database's version, as text.</summary>
	public partial class PageVersion
	{
		[NamedColumnName(TableNames.TableId.Table01)]
		public int Id { get => id; set => id = value; }

		[NamedColumnName(TableNames.TableId.Table10)]
		public string Text { get => text; set => text = value; }
	}
}
