using System;
using arDotNet.StandardValues;
using Xunit;

namespace arDotNet.Tests
{
    /// <summary>
    /// The standard-values converter copies the ar_* tables from the legacy database (DSN-AR,
    /// sql/standard-values.sql + sql/legacy-seed.sql) into the program's database (here ar_test).
    /// </summary>
    public class StandardValuesConverterTests
    {
        static readonly string[] ConvertedTables = {
            "ar_bs_line_dim", "ar_bs_material", "ar_bs_sewer_dims", "ar_door_std_height", "ar_door_std_width",
            "ar_imp_door", "ar_imp_doorsymbol", "ar_imp_wall", "ar_imp_window", "ar_room_277_codes",
            "ar_room_277_use", "ar_wall_std_width", "ar_window_std_start", "ar_window_std_width" };

        static int CountRows(string dsn)
        {
            int count = 0;
            foreach (string table in ConvertedTables)
                count += Convert.ToInt32(TestDatabase.Scalar(dsn, "SELECT COUNT(*) FROM " + table));
            return count;
        }

        [Fact]
        public void ConvertInsertsMissingRowsAndUpdatesRowsWithTheSameKey()
        {
            Assert.NotNull(TestDatabase.Calc);
            Assert.Equal(TestDatabase.Dsn, globals.DataSourceName);
            // The target has an older value for a key of the legacy database and a row of its own.
            TestDatabase.Scalar(TestDatabase.Dsn, "INSERT INTO ar_imp_door (PARAMNAME, PARAMVALUE) VALUES (?, ?)", "DOOR_LINING", "0.015");
            TestDatabase.Scalar(TestDatabase.Dsn, "INSERT INTO ar_bs_material (MATERIAL) VALUES (?)", "Faserzement");
            int sourceRows = CountRows("DSN-AR");

            Assert.Equal(sourceRows, new ArStdValuesConverter().ConvertArStandardValues());

            Assert.Equal("0.020", TestDatabase.Scalar(TestDatabase.Dsn, "SELECT PARAMVALUE FROM ar_imp_door WHERE PARAMNAME = ?", "DOOR_LINING"));
            Assert.Equal(1L, TestDatabase.Scalar(TestDatabase.Dsn, "SELECT COUNT(*) FROM ar_wall_std_width WHERE WALL_WIDTH = ?", 0.35m));
            Assert.Equal(150, TestDatabase.Scalar(TestDatabase.Dsn, "SELECT WALL_THICKNESS FROM ar_bs_sewer_dims WHERE SEWER_DIMS_ID = ?", 7));
            Assert.Equal(1L, TestDatabase.Scalar(TestDatabase.Dsn, "SELECT COUNT(*) FROM ar_bs_material WHERE MATERIAL = ?", "Faserzement"));

            // A second run finds every row by its key, also where the target numbers the ids itself.
            int targetRows = CountRows(TestDatabase.Dsn);
            Assert.Equal(sourceRows, new ArStdValuesConverter().ConvertArStandardValues());
            Assert.Equal(targetRows, CountRows(TestDatabase.Dsn));
        }
    }
}
