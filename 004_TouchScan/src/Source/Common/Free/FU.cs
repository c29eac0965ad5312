using SQLite;
using App.Localization;

namespace B
{
	static class DatabaseExtensions
	{
		static readonly string scalarFormat = (string)StringTable.DecodeText2362();
		static readonly string executeFormat = (string)StringTable.DecodeText2372();
		static readonly string upgradeStatementOne = (string)StringTable.DecodeText2382();
		static readonly string upgradeStatementTwo = (string)StringTable.DecodeText2392();
		static readonly string upgradeStatementThree = (string)StringTable.DecodeText2402();
		static readonly string upgradeStatementFour = (string)StringTable.DecodeText2412();
		static readonly string cleanupStatement = (string)StringTable.DecodeText2422();
		internal static void ExecuteScalarFormatted(this SQLiteConnection connection, string value)
		{
			var sql = string.Format(scalarFormat, value);
			connection.ExecuteScalar<string>(sql);
		}
		internal static void ExecuteFormatted(this SQLiteConnection connection, string value)
		{
			var sql = string.Format(executeFormat, value);
			connection.Execute(sql);
		}
		internal static void ReplaceAndExecute(this SQLiteConnection connection, string first, string second)
		{
			connection.Execute(string.Format((string)StringTable.DecodeText2462(), first, second));
			connection.ExecuteScalar<object>((string)StringTable.DecodeText2472());
			connection.Execute((string)StringTable.DecodeText2482());
		}
		internal static void ExecuteSetup(this SQLiteConnection connection)
		{
			connection.Execute((string)StringTable.DecodeText2452());
		}
		internal static void ExecuteConcatenated(this SQLiteConnection connection, string value)
		{
			connection.Execute((string)StringTable.DecodeText2432() + value + (string)StringTable.DecodeText2442());
		}
		internal static void ExecuteSchemaUpgrade(this SQLiteConnection connection)
		{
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
