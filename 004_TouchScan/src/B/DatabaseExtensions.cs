/*
 * Adds SQLite-net extension methods on SQLiteConnection that run SQL text read from StringTable.
 * Some insert the caller's values into that text with string.Format or concatenation before
 * running it; the others run fixed statements.
 */
using SQLite;
using App.Localization;

namespace B
{
	static class DatabaseExtensions
	{
		static readonly string scalarFormat = StringTable.DecodeText2362();
		static readonly string executeFormat = StringTable.DecodeText2372();
		static readonly string upgradeStatementOne = StringTable.DecodeText2382();
		static readonly string upgradeStatementTwo = StringTable.DecodeText2392();
		static readonly string upgradeStatementThree = StringTable.DecodeText2402();
		static readonly string upgradeStatementFour = StringTable.DecodeText2412();
		static readonly string cleanupStatement = StringTable.DecodeText2422();
		internal static void ExecuteScalarFormatted(this SQLiteConnection connection, string value)
		{
			var sql = string.Format(scalarFormat, value);
			// The scalar result is discarded; the method returns nothing.
			connection.ExecuteScalar<string>(sql);
		}
		internal static void ExecuteFormatted(this SQLiteConnection connection, string value)
		{
			var sql = string.Format(executeFormat, value);
			connection.Execute(sql);
		}
		internal static void ReplaceAndExecute(this SQLiteConnection connection, string first, string second)
		{
			// Runs three steps in a fixed order: the statement formatted with both values, then a
			// scalar query whose result is dropped, then a fixed statement.
			connection.Execute(string.Format(StringTable.DecodeText2462(), first, second));
			connection.ExecuteScalar<object>(StringTable.DecodeText2472());
			connection.Execute(StringTable.DecodeText2482());
		}
		internal static void ExecuteSetup(this SQLiteConnection connection)
		{
			connection.Execute(StringTable.DecodeText2452());
		}
		internal static void ExecuteConcatenated(this SQLiteConnection connection, string value)
		{
			connection.Execute(StringTable.DecodeText2432() + value + StringTable.DecodeText2442());
		}
		internal static void ExecuteSchemaUpgrade(this SQLiteConnection connection)
		{
			// Each statement runs as its own Execute call in field order; if one throws, the later
			// ones do not run.
			connection.Execute(upgradeStatementOne);
			connection.Execute(upgradeStatementTwo);
			connection.Execute(upgradeStatementThree);
			connection.Execute(upgradeStatementFour);
		}
		internal static void ExecuteCleanup(this SQLiteConnection connection)
		{
			connection.Execute(cleanupStatement);
		}
	}
}
