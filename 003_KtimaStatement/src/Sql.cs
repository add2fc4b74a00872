namespace KtimaStatement {
	using KtimaStatement.Properties;

	/// <summary>
	/// Represents an sql string description of a database revision as provided by resource file.
	/// </summary>
	internal sealed class Sql {
		internal const string FRAMEWORK_SCHEMA_VERSION = "1.0.1.0";
		internal const string DEFAULT_SCHEMA_VERSION = "1.0.0.0";
		/// <summary>
		/// Each update script is paired with the schema version parsed from its string.
		/// </summary>
		internal static Sql[] Updatescripts;

		public string Script { get; }
		public DBINFO Databaseinfo { get; }
		/// <summary>
		/// A version string that SchemaVersionFromString cannot parse makes this initializer throw,
		/// and Sql becomes unusable for the rest of the process.
		/// </summary>
		static Sql() {
			Updatescripts = new[] {
				new Sql(Resources.Update_1_0_0_0,DEFAULT_SCHEMA_VERSION),
				new Sql(Resources.Update_1_0_1_0,"1.0.1.0")
			};
		}
		Sql(string script,string version) {
			this.Script = script;
			this.Databaseinfo = DBINFO.SchemaVersionFromString(version);
		}
	}
}
