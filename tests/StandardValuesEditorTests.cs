/*
 * Opens the standard-values dialog on the shared test database and drives it through small helpers
 * that act as the user. Press clicks a button on the left, Key sends a key to a grid, Edit types
 * into a cell, and MoveTo changes the current row. Each helper pumps Application.DoEvents so the
 * grids handle the step before the next one. Results are read both from the visible grids, through
 * VisibleGrids, Grid and Rows, and from the database, through Scalar and RoomRows on a separate
 * ODBC connection. Steps that may show a message box are wrapped in CloseMessageBox. The tests
 * share one database, so the room-use test removes its own rows in a finally block.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Odbc;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using arDotNet.Provider.Cad;
using arDotNet.StandardValues;
using utilUIDotNet.UserControls;
using Xunit;

namespace arDotNet.Tests
{
    /// <summary>
    /// The standard-values editor on the test database. The dialog is shown modally as the CAD
    /// program shows it; once it is shown, the user's part presses the buttons on the left and edits
    /// the grids on the right, which store their rows themselves. Message boxes are read and closed
    /// from a timer.
    /// </summary>
    public class StandardValuesEditorTests
    {
        [Fact]
        public void EachButtonShowsTheRowsOfItsTables()
        {
            // Button, then each grid it shows: table and number of columns shown (not the id column).
            Dictionary<string, (string, int)[]> grids = new Dictionary<string, (string, int)[]> {
                { "buttonWall", new[] { ("ar_wall_std_width", 1) } },
                { "buttonWindow", new[] { ("ar_window_std_width", 1), ("ar_window_std_start", 1) } },
                { "buttonDoor", new[] { ("ar_door_std_width", 1), ("ar_door_std_height", 1) } },
                { "buttonMaterial", new[] { ("ar_bs_material", 1) } },
                { "buttonLineDim", new[] { ("ar_bs_line_dim", 1) } },
                { "buttonSewer", new[] { ("ar_bs_sewer_dims", 5) } },
                { "buttonCAD400Import", new[] { ("ar_imp_door", 2), ("ar_imp_window", 2), ("ar_imp_doorsymbol", 3), ("ar_imp_wall", 2) } } };
            // For each button this holds one text per visible grid, e.g. "ar_wall_std_width:5x1"
            // for five rows and one column. The texts are compared only after the dialog has
            // closed.
            Dictionary<string, string> shown = new Dictionary<string, string>();
            ShowAndClose(form =>
            {
                foreach (string button in grids.Keys)
                {
                    Press(form, button);
                    shown[button] = string.Join(" ", VisibleGrids(form).Select(grid => grid.TitleText + ":" + Rows(grid).Count + "x" + grid.GridView.Columns.Count));
                }
            });

            foreach (string button in grids.Keys)
                Assert.Equal(string.Join(" ", grids[button].Select(grid => grid.Item1 + ":" + Scalar("SELECT COUNT(*) FROM " + grid.Item1) + "x" + grid.Item2)), shown[button]);
        }

        [Fact]
        public void AnAddedOrEditedRowIsStoredInItsTable()
        {
            List<string> widths = null;
            string message = null;
            ShowAndClose(form =>
            {
                Press(form, "buttonWall");
                DataGridView walls = Grid(form, "ar_wall_std_width").GridView;
                // The widths are read before any edit, so the check for 0.175 below tests the rows
                // as loaded.
                widths = Rows(Grid(form, "ar_wall_std_width")).Select(row => row[0]).ToList();
                // After Insert the test types into the last grid row, treating it as the inserted
                // one.
                Key(walls, Keys.Insert);
                Edit(walls, walls.Rows.Count - 1, 0, "0.333");
                // Leaving the edited row is the step after which the test expects the new width in
                // the table.
                MoveTo(walls, 0);

                Press(form, "buttonDoor");
                DataGridView heights = Grid(form, "ar_door_std_height").GridView;
                // The row holding 2.2 is found by value, not position. Afterwards 2.2 must be gone
                // and 2.25 present, so the edit updates the row instead of adding one.
                Edit(heights, heights.Rows.Cast<DataGridViewRow>().First(row => Convert.ToDecimal(row.Cells[0].Value) == 2.2m).Index, 0, "2.25");
                MoveTo(heights, 0);

                // A new shaft, stored and then corrected at once.
                Press(form, "buttonSewer");
                DataGridView shafts = Grid(form, "ar_bs_sewer_dims").GridView;
                Key(shafts, Keys.Insert);
                string[] shaft = { "Kontrollschacht DN 1500", "1500", "150", "250", "600" };
                for (int column = 0; column < shaft.Length; column++)
                    Edit(shafts, shafts.Rows.Count - 1, column, shaft[column]);
                MoveTo(shafts, 0);
                // Column 2 of the shaft just stored is corrected from 150 to 180. The move away is
                // wrapped in CloseMessageBox, and the null message asserted below shows the second
                // save raised no error box.
                Edit(shafts, shafts.Rows.Count - 1, 2, "180");
                message = CloseMessageBox(() => MoveTo(shafts, 0));

                // An edit still in the row the grid starts on when the dialog is closed.
                Press(form, "buttonWall");
                walls = Grid(form, "ar_wall_std_width").GridView;
                // This edit is left in the current row without moving away; the 0.32 assertion
                // below shows it is stored as the dialog closes.
                Edit(walls, 0, 0, "0.32");
            });

            Assert.Contains("0.175", widths);
            // COUNT(*) comes back as a long, so the expected values are 1L and 0L. The wall
            // thickness below must come back as an int to equal 180.
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM ar_wall_std_width WHERE WALL_WIDTH = ?", 0.333m));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM ar_door_std_height WHERE DOOR_HEIGHT = ?", 2.2m));
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM ar_door_std_height WHERE DOOR_HEIGHT = ?", 2.25m));
            Assert.Null(message);
            Assert.Equal(180, Scalar("SELECT WALL_THICKNESS FROM ar_bs_sewer_dims WHERE DESCRIPTION = ?", "Kontrollschacht DN 1500"));
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM ar_wall_std_width WHERE WALL_WIDTH = ?", 0.32m));
        }

        [Fact]
        public void ADatabaseErrorIsShownAsTheMessageOfTheMessageTable()
        {
            string message = null;
            int rows = 0;
            ShowAndClose(form =>
            {
                Press(form, "buttonMaterial");
                UserControlDataGridView materials = Grid(form, "ar_bs_material");
                Key(materials.GridView, Keys.Insert);
                // Storing "PVC" is expected to fail in the database. The dialog must show the
                // message table's text for key 23505 instead of the raw error.
                Edit(materials.GridView, materials.GridView.Rows.Count - 1, 0, "PVC");
                message = CloseMessageBox(() => MoveTo(materials.GridView, 0));
                rows = Rows(materials).Count;
            });

            Assert.Equal(Scalar("SELECT MSG_TEXT FROM ar_text_std_msg WHERE MSG_KEY = ?", "23505"), message);
            // The grid's row count must equal the table's afterwards, so the row that failed does
            // not stay in the grid.
            Assert.Equal(Scalar("SELECT COUNT(*) FROM ar_bs_material"), (long)rows);
        }

        [Fact]
        public void WithoutTheMessageTableTheDialogReportsTheErrorAndCloses()
        {
            // Calc is touched first so the test database is ready before the message table is
            // renamed.
            Assert.NotNull(TestDatabase.Calc);
            FormStandardValue form = null;
            string message;
            // Renaming the table makes it missing for the constructor. The finally block renames
            // it back so other tests find it even if this one fails.
            Scalar("ALTER TABLE ar_text_std_msg RENAME TO ar_text_std_msg_away");
            try
            {
                // The constructor itself shows the message box, which names the missing table.
                message = CloseMessageBox(() => form = new FormStandardValue());
            }
            finally
            {
                Scalar("ALTER TABLE ar_text_std_msg_away RENAME TO ar_text_std_msg");
            }
            Assert.Contains("ar_text_std_msg", message);

            // The host shows it; it closes itself at once.
            using (form)
            using (Timer timer = new Timer { Interval = 3000 })
            {
                bool closedByTimer = false;
                timer.Tick += (sender, e) => { closedByTimer = true; form.Close(); };
                timer.Start();
                form.ShowDialog();
                Assert.False(closedByTimer);
            }
        }

        [Fact]
        public void RoomUseGridAddsHidesAndCopiesRowsOfAnotherNormForTheActiveNorm()
        {
            Assert.NotNull(TestDatabase.Calc);
            DatabaseManagerCad db = DB.Get();
            List<string> shownBefore = null, shownAfter = null;
            string[] uses, codes;
            try
            {
                // Neutral entries (norm NONE), which the active norm SIA D sees too.
                DataObjectRoomUse neutral = new DataObjectRoomUse(db.NewDataCollectionRoomUse());
                // These neutral rows have norm 0. Their changes below are expected to be stored as
                // copies for norm 3, while the neutral rows keep their values.
                neutral.Code.Value = "U7.1"; neutral.Text.Value = "Werkstatt"; neutral.NormId.Value = 0; neutral.State.Value = (int)eRoomUseStates.User;
                neutral.Save(db.NewTransaction());
                neutral = new DataObjectRoomUse(db.NewDataCollectionRoomUse());
                neutral.Code.Value = "U7.4"; neutral.Text.Value = "Lager"; neutral.NormId.Value = 0; neutral.State.Value = (int)eRoomUseStates.User;
                neutral.Save(db.NewTransaction());
                DataObjectRoomCode neutralCode = new DataObjectRoomCode(db.NewDataCollectionRoomCode());
                neutralCode.Code.Value = "U7.3"; neutralCode.Text.Value = "Werkstätten"; neutralCode.NormId.Value = 0; neutralCode.Type.Value = 2;
                neutralCode.Save(db.NewTransaction());

                ShowAndClose(form =>
                {
                    Press(form, "buttonRoomUse");
                    DataGridView useGrid = Grid(form, "ar_room_use").GridView;
                    shownBefore = Rows(Grid(form, "ar_room_use")).Select(row => row[0] + "=" + row[1]).ToList();
                    Key(useGrid, Keys.Insert);
                    Edit(useGrid, useGrid.Rows.Count - 1, 0, "U7.2");
                    Edit(useGrid, useGrid.Rows.Count - 1, 1, "Atelier");
                    // U7.1 is a neutral row; giving it a new text is expected to add a norm-3 row
                    // "Grosse Werkstatt" beside the unchanged neutral one.
                    MoveTo(useGrid, RowIndex(useGrid, "U7.1"));
                    Edit(useGrid, RowIndex(useGrid, "U7.1"), 1, "Grosse Werkstatt");
                    MoveTo(useGrid, RowIndex(useGrid, "U7.2"));
                    // Deleting the new U7.2 leaves it in the table as a norm-3 row with state 1,
                    // not removed.
                    Key(useGrid, Keys.Delete);
                    // Sorted by code, last first, a neutral row is hidden for the active norm alone.
                    useGrid.Sort(useGrid.Columns[0], ListSortDirection.Descending);
                    MoveTo(useGrid, RowIndex(useGrid, "U7.4"));
                    Key(useGrid, Keys.Delete);

                    // Pressing the button again reloads the grids from the database, so shownAfter
                    // reflects what was stored.
                    Press(form, "buttonRoomUse");
                    shownAfter = Rows(Grid(form, "ar_room_use")).Select(row => row[0] + "=" + row[1]).ToList();
                    // The room-code grid is shown together with the room-use grid under the same
                    // button.
                    DataGridView codeGrid = Grid(form, "ar_room_code").GridView;
                    Key(codeGrid, Keys.Insert);
                    Edit(codeGrid, codeGrid.Rows.Count - 1, 0, "U7.3.1");
                    Edit(codeGrid, codeGrid.Rows.Count - 1, 1, "Werkbank");
                    MoveTo(codeGrid, 0);
                });
                // The rows are read before the finally block deletes every U7.% row.
                uses = RoomRows("RMI_ROOM_USE", "U7.%");
                codes = RoomRows("RMI_ROOM_CODE", "U7.%");
            }
            finally
            {
                // Other tests read the room uses of the norm.
                Scalar("DELETE FROM RMI_ROOM_USE WHERE CODE LIKE ?", "U7.%");
                Scalar("DELETE FROM RMI_ROOM_CODE WHERE CODE LIKE ?", "U7.%");
            }

            Assert.Contains("U7.1=Werkstatt", shownBefore);
            Assert.Contains("U7.1=Grosse Werkstatt", shownAfter);
            Assert.DoesNotContain(shownAfter, row => row.StartsWith("U7.2=") || row.StartsWith("U7.4="));
            // Each entry holds the table's columns in order. The test sets code, text, norm and
            // state, e.g. "U7.4|Lager|3|1", the hidden norm-3 copy of the neutral U7.4.
            Assert.Equal(new[] { "U7.1|Werkstatt|0|0", "U7.1|Grosse Werkstatt|3|0", "U7.2|Atelier|3|1", "U7.4|Lager|0|0", "U7.4|Lager|3|1" }, uses);
            // The new code below the type-2 U7.3 is stored for norm 3 with type 3, and the neutral
            // parent is left unchanged.
            Assert.Equal(new[] { "U7.3|Werkstätten|0|0|2", "U7.3.1|Werkbank|3|0|3" }, codes);
        }

        /// <summary>
        /// Shows the dialog on the test database and runs the user's part in it.
        /// </summary>
        private static void ShowAndClose(Action<FormStandardValue> userPart)
        {
            // Calc is touched first so the test database is set up before the form reads from it.
            Assert.NotNull(TestDatabase.Calc);
            // The using block disposes the form once the modal show and the user part are over.
            using (FormStandardValue form = new FormStandardValue())
                ModalForm.Show(form, () => userPart(form));
        }

        /// <summary>
        /// Runs the action and gives the text of the message box it shows; the box is closed from a
        /// timer (its text is read from the message box form of Mono's WinForms).
        /// </summary>
        private static string CloseMessageBox(Action action)
        {
            string message = null;
            // Every 200 ms the timer closes each open MessageBoxForm and keeps the text of the
            // last box it closed. The message stays null if no box appears, which tests use to
            // prove that no message was shown.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        // The private msgbox_text field holds the message. If the field is absent,
                        // the window text is taken instead.
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        message = text == null ? box.Text : (string)text.GetValue(box);
                        box.Close();
                    }
                };
                timer.Start();
                // The action runs while the timer is running. The timer is disposed right after,
                // so it cannot close a later box.
                action();
            }
            return message;
        }

        private static void Press(Form form, string buttonName)
        {
            ((Button)form.Controls.Find(buttonName, true)[0]).PerformClick();
            // DoEvents lets the grids handle the messages the click queued before the next step
            // reads them.
            Application.DoEvents();
        }

        /// <summary>
        /// The user presses a key in the grid.
        /// </summary>
        private static void Key(DataGridView grid, Keys key)
        {
            // OnKeyDown is protected and is called through reflection. Invoke dispatches
            // virtually, so the grid's own override handles the key as if it were pressed.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(key) });
            Application.DoEvents();
        }

        /// <summary>
        /// The user types a value into a cell.
        /// </summary>
        private static void Edit(DataGridView grid, int row, int column, string text)
        {
            // The cell is made current first, and DoEvents lets the grid finish the row change
            // before editing. EndEdit writes the text into the cell, but the row is only left, and
            // so stored, by a later move.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            Application.DoEvents();
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
            Application.DoEvents();
        }

        /// <summary>
        /// The user moves to a row (and with it selects it).
        /// </summary>
        private static void MoveTo(DataGridView grid, int row)
        {
            grid.CurrentCell = grid.Rows[row].Cells[0];
            Application.DoEvents();
        }

        private static int RowIndex(DataGridView grid, string code)
        {
            // First throws if no row holds the code, which fails the test instead of editing a
            // wrong row.
            return grid.Rows.Cast<DataGridViewRow>().First(row => Convert.ToString(row.Cells[0].Value) == code).Index;
        }

        private static IEnumerable<UserControlDataGridView> VisibleGrids(Form form)
        {
            // Only visible grids are taken, ordered top to bottom and then left to right, so a
            // button's grids come back in layout order.
            return form.Controls.Find("panelDatabaseControls", true)[0].Controls.OfType<UserControlDataGridView>()
                .Where(grid => grid.Visible).OrderBy(grid => grid.Top).ThenBy(grid => grid.Left);
        }

        private static UserControlDataGridView Grid(Form form, string title)
        {
            // Single throws if the title is missing among the visible grids or occurs twice.
            return VisibleGrids(form).Single(grid => grid.TitleText == title);
        }

        /// <summary>
        /// The shown cells of the grid's rows (without the row for a new entry), as text.
        /// </summary>
        private static List<string[]> Rows(UserControlDataGridView grid)
        {
            // Convert.ToString turns null and DBNull cells into "", so empty cells compare as
            // empty strings.
            return grid.GridView.Rows.Cast<DataGridViewRow>().Where(row => !row.IsNewRow)
                .Select(row => row.Cells.Cast<DataGridViewCell>().Select(cell => Convert.ToString(cell.Value)).ToArray()).ToList();
        }

        private static string[] RoomRows(string table, string codePattern)
        {
            List<string> rows = new List<string>();
            using (OdbcConnection connection = new OdbcConnection(TestDatabase.ConnectionString))
            using (OdbcCommand command = new OdbcCommand("SELECT * FROM " + table + " WHERE CODE LIKE ? ORDER BY CODE, NORM_ID", connection))
            {
                // ODBC parameters bind by position, so the ? in the query receives the pattern
                // whatever the parameter's name is.
                command.Parameters.AddWithValue("code", codePattern);
                connection.Open();
                using (OdbcDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader[i]))));
            }
            return rows.ToArray();
        }

        private static object Scalar(string sql, params object[] values)
        {
            return TestDatabase.Scalar(TestDatabase.Dsn, sql, values);
        }
    }
}
