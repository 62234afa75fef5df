// Stand-in for the CAD program that loads arDotNet: it does the host's part and no more. It connects
// to the cost database, hands it a model read from a text file, and opens the add-in's dialogs.
using System;
using System.Collections.Generic;
using arDotNet;
using arDotNet.Provider.Cad;
using arDotNet.StandardValues;
using DbInterfaceDotNet.Layer;

namespace CadHost
{
    public static class Program
    {
        public const int DatabaseVersion = 1;

        /// <summary>
        /// CadHost [--dsn NAME] [--language NAME] COMMAND ...
        ///   calc MODELFILE                  write the model into the database and print it back
        ///   dialog NAME ...                 open one of the add-in's dialogs (settings dialogs;
        ///                                   calc-structure PROJECT VARIANT CADKEY; calc-modification PROJECT VARIANT)
        ///   convert-standard-values         copy the standard values from DSN-AR into the database
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            string dsn = "ar";
            string language = "de_CH";
            List<string> rest = new List<string>(args);
            while (rest.Count >= 2 && rest[0].StartsWith("--"))
            {
                if (rest[0] == "--dsn") dsn = rest[1];
                else if (rest[0] == "--language") language = rest[1];
                else break;
                rest.RemoveRange(0, 2);
            }
            if (rest.Count == 0)
            {
                Console.Error.WriteLine("usage: CadHost [--dsn NAME] [--language NAME] calc MODELFILE | dialog NAME ... | convert-standard-values");
                return 2;
            }

            AcDatabaseCalc calc = Connect(dsn, language, Console.Out);
            switch (rest[0])
            {
                case "calc":
                    Model.Calculate(calc, Model.Read(rest[1]), Console.Out);
                    return 0;
                case "dialog":
                    if (rest.Count >= 2 && rest[1] == "standard-values")
                    {
                        ShowStandardValues(dsn);
                        return 0;
                    }
                    if (rest.Count >= 2 && (SettingsDialogs.Show(rest[1], Console.Out) || AnalysisWindows.Show(calc, rest, Console.Out)))
                        return 0;
                    Console.Error.WriteLine("unknown dialog " + (rest.Count >= 2 ? rest[1] : ""));
                    return 2;
                case "convert-standard-values":
                    Console.WriteLine("Rows written: " + new ArStdValuesConverter().ConvertArStandardValues());
                    return 0;
                default:
                    Console.Error.WriteLine("unknown command " + rest[0]);
                    return 2;
            }
        }

        /// <summary>
        /// Connects as the CAD program does at its start and prints the database status, the active
        /// language and the norm.
        /// </summary>
        public static AcDatabaseCalc Connect(string dsn, string language, System.IO.TextWriter output)
        {
            globals.DataSourceName = dsn;
            AcDatabaseCalc calc = new AcDatabaseCalc();
            string connectionString = "DSN=" + dsn;
            calc.Init("public", DatabaseVersion, 0, DatabaseConnection.DatabaseType.PostgreSql, connectionString, connectionString, language, false);
            DatabaseManagerCad db = DB.Get();
            output.WriteLine("Database: " + db.DatabaseStatus.StatusText);
            output.WriteLine("Language: " + db.LanguageInfo.Name + " (" + db.LanguageInfo.Id + ")");
            output.WriteLine("Norm: " + (db.Norm == null ? "-" : db.Norm.Name + " (" + db.Norm.Id + ")"));
            return calc;
        }

        /// <summary>
        /// Opens the standard-values editor on the database's DSN. Its grids store the user's edits
        /// themselves; the dialog has no OK button.
        /// </summary>
        public static void ShowStandardValues(string dsn)
        {
            globals.DataSourceName = dsn;
            using (FormStandardValue form = new FormStandardValue())
                form.ShowDialog();
        }
    }
}
