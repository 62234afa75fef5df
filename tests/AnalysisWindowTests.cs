/*
 * Each test here writes its rows through the shared TestDatabase.Calc and opens a window from
 * AnalysisWindows. ModalForm.Show then runs a callback while the form is on screen. The callback
 * reads the tabs, the element tree and the formula list into locals and selects rows, and the
 * locals are asserted only after Show returns. Console.Error is redirected around the show, so the
 * command the window writes there can be checked afterwards. VisibleItems and Collect flatten the
 * element tree into the texts a user would see.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using arDotNet.Manager;
using arDotNet.Provider.Cad;
using CadHost;
using utilUIDotNet.UserControls;
using Xunit;

namespace arDotNet.Tests
{
    /// <summary>
    /// The analysis windows as the CAD program fills them from the database, through
    /// the host stand-in's AnalysisWindows. The windows are shown modally; the Shown handler does the
    /// user's part and closes them.
    /// </summary>
    public class AnalysisWindowTests
    {
        /// <summary>
        /// Builds a wall with a child window and three formula rows, then opens the structure
        /// window for W1. It expects two tabs, a zero-height root, two visible items and a
        /// highlight command for the two selected formulas.
        /// </summary>
        [Fact]
        public void CalcStructureShowsTheObjectTreeAndHighlightsTheChosenFormulas()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            TestModel model = TestDatabase.NewModel("CALC-STRUCT");
            int wallId = calc.AddObject("W1", 100, 0, 10, 0, "", "Wand 1", model.StoreyId, 0);
            // Passing wallId as the last argument makes W1.F1 a child of W1, so the tree shows two
            // items under the hidden root.
            int windowId = calc.AddObject("W1.F1", 200, 0, 11, 0, "", "Fenster 1", model.StoreyId, wallId);
            // Each AddObjectValue returns the value id that the next AddObjectValueFormula
            // attaches its row to. The wall gets two formula rows and the window one, and the
            // assertions read them back as list rows 0 to 2 in that order.
            int valueId = calc.AddObjectValue(wallId, 100, 1, 12.5);
            calc.AddObjectValueFormula(wallId, valueId, 1, 1, 0, "Wand 1", "5*2.5", 12.5, null);
            valueId = calc.AddObjectValue(wallId, 101, 1, 3.75);
            calc.AddObjectValueFormula(wallId, valueId, 1, 1, 0, "Wand 1", "12.5*0.3", 3.75, null);
            valueId = calc.AddObjectValue(windowId, 100, 1, 1.5);
            calc.AddObjectValueFormula(windowId, valueId, 1, 1, 0, "Fenster 1", "1.2*1.25", 1.5, null);
            calc.AddObjectAttribute(wallId, 2, "Beton", 0);
            // CommitObjectData is called after all Add calls and before the window is built, so
            // the window reads the rows added above.
            calc.CommitObjectData();

            int projectId, variantId;
            // FindVariant resolves the model number and the variant name "V1" back to ids, and the
            // assertion checks that they are the model's own project and variant.
            AnalysisWindows.FindVariant(calc, model.Number, "V1", out projectId, out variantId);
            Assert.Equal(new[] { model.ProjectId, model.VariantId }, new[] { projectId, variantId });

            FormMgrAnalysisAcCalcStructure form = AnalysisWindows.NewCalcStructure(calc, projectId, variantId, "W1");
            string tabs = null;
            int treeItems = 0, shownRows = 0;
            // The previous error writer is kept, and the finally block puts it back even if
            // showing the form throws, so later tests write to the real console again.
            StringWriter log = new StringWriter();
            TextWriter error = Console.Error;
            Console.SetError(log);
            try
            {
                ModalForm.Show(form, () =>
                {
                    // Joins the tab captions in control order; the assertion expects "Werte und
                    // Attribute,Formeln".
                    tabs = string.Join(",", form.Controls.Find("tabCad", true)[0].Controls.Cast<Control>().Select(page => page.Text));
                    // The first item (the hidden root) takes no room; the object and its window are shown.
                    treeItems = VisibleItems(form.Tree).Count;
                    // Reads the height of the first tree item, which the test expects to be 0
                    // because it is the hidden root.
                    shownRows = form.Tree.Items[0].Control.Height;
                    ((TabControl)form.Controls.Find("tabCad", true)[0]).SelectedIndex = 1;
                    Application.DoEvents();
                    // Selecting rows 0 and 2 picks the first wall formula and the window formula.
                    // The test expects this selection to write the highlight command to the
                    // captured error log.
                    form.ListViewFormulas.Items[0].Selected = true;
                    form.ListViewFormulas.Items[2].Selected = true;
                });
            }
            finally
            {
                Console.SetError(error);
            }

            Assert.Equal("Werte und Attribute,Formeln", tabs);
            Assert.Equal(0, shownRows);
            Assert.Equal(2, treeItems);
            Assert.Contains("ExecuteCommand :khd-ar 99: acshow highlight_pat_by_formulas", log.ToString());
            List<string> docuTexts;
            // GetSelectedFormulas returns the number of selected rows, here 2, and fills the docu
            // texts of those rows in list order.
            Assert.Equal(2, form.GetSelectedFormulas(out docuTexts));
            Assert.Equal(new[] { "Wand 1", "Fenster 1" }, docuTexts);
        }

        /// <summary>
        /// Stores two modifications for the model, opens the modification window and expects two
        /// visible items. It also expects the control of the second top-level tree item to carry a
        /// context menu with exactly three entries.
        /// </summary>
        [Fact]
        public void CalcModificationListsTheStoredModifications()
        {
            AcDatabaseCalc calc = TestDatabase.Calc;
            TestModel model = TestDatabase.NewModel("CALC-MOD");
            int first = 0, second = 0;
            // The ref ids start at 0, so SaveModification assigns each modification a new id.
            calc.SaveModification(model.ProjectId, model.VariantId, ref first, "W1", 2, new byte[] { 1, 2 });
            calc.SaveModification(model.ProjectId, model.VariantId, ref second, "D1", 3, new byte[] { 3 });

            FormMgrAnalysisAcCalcModification form = AnalysisWindows.NewCalcModification(calc, model.ProjectId, model.VariantId);
            int items = 0;
            bool menuShown = false;
            ModalForm.Show(form, () =>
            {
                items = VisibleItems(form.Tree).Count;
                UserControlElementItem control = form.Tree.Items[1].Control;
                menuShown = control.ContextMenuStrip != null && control.ContextMenuStrip.Items.Count == 3;
            });
            Assert.Equal(2, items);
            Assert.True(menuShown);
        }

        /// <summary>
        /// Returns the texts of the visible tree items, depth first, using Collect.
        /// </summary>
        private static List<string> VisibleItems(UserControlElementTree tree)
        {
            List<string> texts = new List<string>();
            Collect(tree.Items, texts);
            return texts;
        }

        /// <summary>
        /// The first loop adds each item whose control exists and is visible, then recurses into
        /// its children; a hidden item is skipped together with its subtree. The second loop then
        /// walks the children of items that are hidden, expanded and zero high, so those children
        /// come after their visible siblings.
        /// </summary>
        private static void Collect(IList<UserControlElementTreeItemData> items, List<string> texts)
        {
            foreach (UserControlElementTreeItemData item in items)
            {
                if (item.Control == null || !item.Control.Visible) continue;
                texts.Add(item.Text);
                Collect(item.Items, texts);
            }
            // The hidden root's children are shown although the root itself is not.
            foreach (UserControlElementTreeItemData item in items)
                if (item.Control != null && !item.Control.Visible && item.Expanded && item.Control.Height == 0)
                    Collect(item.Items, texts);
        }
    }
}
