using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;

namespace arDotNet.StandardValues {
	// Die Klasse holt sich die zuvor durch den Entwickler gepflegten Datenbestände aus der
	// 16-Bit-Datenbank, um diese in die schon vorhandene FoxPro-Datenbank zu importieren:

	public class ArStdValuesConverter {
		private	const string	sourceConnectionString		= "DSN=DSN-AR";
				string			targetConnectionString;
		private	Hashtable		primaryKeys;


		/// <summary>
		/// Maps each table name to the key column used to match source rows against target rows.
		/// </summary>
		public ArStdValuesConverter() {
			targetConnectionString = "DSN=" + globals.DataSourceName;

			primaryKeys = new Hashtable();
			primaryKeys.Add("ar_bs_line_dim",	"LINE_DIM"		);
			primaryKeys.Add("ar_bs_material",	"MATERIAL"		);
			primaryKeys.Add("ar_bs_sewer_dims",	"SEWER_DIMS_ID"	);
			primaryKeys.Add("ar_door_std_height","DOOR_HEIGHT"	);
			primaryKeys.Add("ar_door_std_width","DOOR_WIDTH"	);
			primaryKeys.Add("ar_imp_door",		"PARAMNAME"		);
			primaryKeys.Add("ar_imp_doorsymbol","ID"			);
			primaryKeys.Add("ar_imp_wall",		"ID"			);
			primaryKeys.Add("ar_imp_window",	"PARAMNAME"		);
			primaryKeys.Add("ar_room_277_codes","CODE"			);
			primaryKeys.Add("ar_room_277_use",	"CODE"			);
			primaryKeys.Add("ar_wall_std_width","WALL_WIDTH"	);
			primaryKeys.Add("ar_std_param",		"WINDOW_START"	);
			primaryKeys.Add("ar_window_std_start","WINDOW_START");
			primaryKeys.Add("ar_window_std_width","WINDOW_WIDTH");
		}

		// Die Methode konvertiert alle Standardwert-Tabellen:
		public int ConvertArStandardValues() {
			// Each table is converted on its own pair of connections; an exception in one table
			// stops the tables after it, while earlier ones stay written.
			int changedRows =	ConvertTable("ar_bs_line_dim")		+
								ConvertTable("ar_bs_material")		+
								ConvertTable("ar_bs_sewer_dims")	+
								ConvertTable("ar_door_std_height")	+
								ConvertTable("ar_door_std_width")	+
								ConvertTable("ar_imp_door")			+
								ConvertTable("ar_imp_doorsymbol")	+
								ConvertTable("ar_imp_wall")			+
								ConvertTable("ar_imp_window")		+
								ConvertTable("ar_room_277_codes")	+
								ConvertTable("ar_room_277_use")		+
								ConvertTable("ar_wall_std_width")	+
								ConvertTable("ar_window_std_start") +
								ConvertTable("ar_window_std_width")
								;
			
			return changedRows;
		}	


		// Die Methode konvertiert die als Übergabewert angegebenen Tabelle:
		private int ConvertTable(string tableName) {
			// Empty names are rejected as well as null, both reported as ArgumentNullException.
			if (String.IsNullOrEmpty(tableName)) {
				throw new ArgumentNullException("tableName");
			}

			int conversionresult = 0;

			using (OdbcConnection sourceConnection = new OdbcConnection(sourceConnectionString)) {
			using (OdbcConnection targetConnection = new OdbcConnection(targetConnectionString)) {

				DataSet sourceDataSet = new DataSet();
				DataSet targetDataSet = new DataSet();

				string selectSql = "SELECT * FROM " + tableName;
				OdbcDataAdapter sourceAdapter = new OdbcDataAdapter(selectSql, sourceConnection);
				OdbcDataAdapter targetAdapter = new OdbcDataAdapter(selectSql, targetConnection);
				OdbcCommandBuilder targetCommandBuilder = new OdbcCommandBuilder(targetAdapter);
				try {
					sourceConnection.Open();
					targetConnection.Open();
					// Leaves every filled source row in the Added state, so a row with no key
					// match in the target is inserted by Update below.
					sourceAdapter.AcceptChangesDuringFill = false;
					sourceAdapter.Fill(sourceDataSet, tableName);
					targetAdapter.Fill(targetDataSet, tableName);

					// Stelle fest, ob neue Datensätze vorhanden sind:
					foreach (DataRow sourceRow in sourceDataSet.Tables[tableName].Rows) {

						// Linear search by key: the cost is source rows times target rows for each
						// table.
						foreach (DataRow targetRow in targetDataSet.Tables[tableName].Rows) {
							// Key columns are looked up from the table passed in, so a table
							// without an entry yields a null column name and the row lookup
							// throws.
							if (sourceRow[primaryKeys[tableName] as string].Equals( 
								targetRow[primaryKeys[tableName] as string])) {
								// A matched row is switched from Added to Modified, so Update
								// issues an UPDATE for it instead of an INSERT.
								sourceRow.AcceptChanges();
								sourceRow.SetModified();
								break;
							}
						}
					} // Ende: foreach (DataRow sourceRow in ...)

					// Aktualisiere alle neuen Datensätze:
					if (!sourceDataSet.HasErrors && sourceDataSet.HasChanges()) {
						// The command builder derives these commands from the target's SELECT,
						// which needs a primary key or unique column on the target table.
						// A matched row holds the source values as its original values too, so the
						// UPDATE sets every column and finds the target row by its key alone.
						targetCommandBuilder.SetAllValues = true;
						targetCommandBuilder.ConflictOption = ConflictOption.OverwriteChanges;
						targetAdapter.DeleteCommand = targetCommandBuilder.GetDeleteCommand();
						targetAdapter.InsertCommand = targetCommandBuilder.GetInsertCommand();
						targetAdapter.UpdateCommand = targetCommandBuilder.GetUpdateCommand();
						// Returns the number of rows that were inserted or updated in the target.
						conversionresult = targetAdapter.Update(sourceDataSet, tableName);
					}
				}
				finally {
					sourceDataSet.Dispose();
					targetDataSet.Dispose();
					sourceAdapter.Dispose();
					targetAdapter.Dispose();
					targetCommandBuilder.Dispose();
				}
			} // using
			} // using
			return conversionresult;
		}
	} // Ende public class ArStdValuesConverter
} // Ende namespace arDotNet.StandardValues
