/*
 * Drives the IFC and IFC4 settings forms and the CPI-XML import view as a user would. Before the
 * dialog opens, a test writes the form's properties, which the form loads into its panels.
 * ShowAndPressOk then runs the test's edits inside the shown dialog and clicks the OK button,
 * looked up by name. Afterwards the test reads Result and the properties back. Find reaches a
 * control through its panel, and Nodes lists the top-level pages of the settings tree. Together
 * they let a test check which pages a coding level leaves.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using arDotNet.Cpixml.Import;
using utilUIDotNet.UserControls;
using Xunit;

namespace arDotNet.Tests
{
    /// <summary>
    /// The settings dialogs as the CAD program uses them: set the properties, show
    /// the dialog, change a few values in its panels, press OK and read the properties back. The
    /// dialogs are shown modally; the Shown handler does the user's part and presses OK.
    /// </summary>
    public class SettingsDialogTests
    {
        [Fact]
        public void IfcExportGivesBackTheValuesAndTheEdits()
        {
            Ifc.FormIfcExportSetting form = new Ifc.FormIfcExportSetting();
            // These values are set before showing, so the panels start from them. The edits below
            // then change only a few of them.
            form.CodingLevel = 2; form.ExportCalcData = true; form.CalcDataBeforeExport = false; form.SpaceRep = 2;
            form.DoorRep = 2; form.RoofPatRep = 1; form.WindowRep = 1; form.MappingLevel = 2; form.WallMaxClipping = 5;

            ShowAndPressOk(form, "controlButtonOK", () =>
            {
                // Checking Geometric on the door panel turns DoorRep from 2 into 1. Grouped on the
                // roof panel turns RoofPatRep from 1 into 2, and the spin box sets WallMaxClipping
                // to 9. All other values must come back as they were set.
                Find<UserControlCheckBox>(form, "UserControlSettingExportDoor", "userControlCheckBoxGeometric").Checked = true;
                Find<UserControlCheckBox>(form, "UserControlSettingExportRoof", "userControlCheckBoxGrouped").Checked = true;
                Find<NumericUpDown>(form, "UserControlSettingExportWall", "numericUpDownMaxClipping").Value = 9;
            });

            Assert.True(form.Result);
            // Assert.Equal on object arrays compares the boxed values with their types, so the
            // expected values carry the casts. A boxed int 2 does not equal a short 2, and
            // WallMaxClipping comes back as a uint.
            Assert.Equal(new object[] { (short)2, true, false, (short)2, (short)1, (short)2, (short)1, (short)2, 9u },
                new object[] { form.CodingLevel, form.ExportCalcData, form.CalcDataBeforeExport, form.SpaceRep, form.DoorRep, form.RoofPatRep, form.WindowRep, form.MappingLevel, form.WallMaxClipping });
        }

        [Fact]
        public void IfcExportCodingLevel1LeavesOnlyGeneral()
        {
            Ifc.FormIfcExportSetting form = new Ifc.FormIfcExportSetting();
            string before = null;
            ShowAndPressOk(form, "controlButtonOK", () =>
            {
                // The tree is read before the radio button changes, while the form still has the
                // default coding level and shows all five pages.
                before = Nodes(form);
                Find<UserControlRadioButton>(form, "UserControlSettingExportGeneral", "userControlRadioButtonCodingLevel1").Checked = true;
            });
            Assert.Equal("Allgemein,Raum,Freies Bauelement,Dach,Wand", before);
            Assert.Equal("Allgemein", Nodes(form));
            // Here the short property widens to int, so the plain literal 1 matches, unlike in the
            // object arrays.
            Assert.Equal(1, form.CodingLevel);
        }

        [Fact]
        public void IfcImportGivesBackTheValuesAndTheEdits()
        {
            Ifc.FormIfcImportSetting form = new Ifc.FormIfcImportSetting();
            // The codes the form keeps in fields (column, beam, limit planes) are set last: a panel
            // change before the dialog is shown makes the form take them from its panels.
            form.LoadType = 1; form.CodingLevel = 1; form.CalcGenerate = false; form.ObstatAutoFillOpen = true;
            form.WallConnectType = 1; form.WallConnectTolerance = 0.05; form.DoorCreateType = 1; form.WindowCreateType = 2;
            form.ColumnCreateType = 1; form.BeamCreateType = 2; form.WallLimitPlaneType = 2;

            ShowAndPressOk(form, "controlButtonOk", () =>
            {
                // NoHole leaves BeamCreateType at 2. Prefer-geometric turns DoorCreateType from 1
                // into 2, and don't-connect turns WallConnectType from 1 into 2.
                Find<UserControlCheckBox>(form, "UserControlSettingImportBeam", "userControlCheckboxNoHole").Checked = true;
                Find<UserControlRadioButton>(form, "UserControlSettingImportDoor", "userControlRadPreferGeometric").Checked = true;
                Find<UserControlRadioButton>(form, "UserControlSettingImportWall", "userControlRadioButtonDontConnectWalls").Checked = true;
            });

            Assert.True(form.Result);
            // The expected order follows the second array, not the order of the setters:
            // ColumnCreateType 1, BeamCreateType 2, WallConnectType 2, tolerance 0.05,
            // WallLimitPlaneType 2, DoorCreateType 2, WindowCreateType 2.
            Assert.Equal(new object[] { (short)1, (short)1, false, true, (short)1, (short)1, (short)2, 0.05, (short)2, (short)2, (short)2 },
                new object[] { form.LoadType, form.CodingLevel, form.CalcGenerate, form.ObstatAutoFillOpen, form.ColumnCreateType, form.BeamCreateType,
                    form.WallConnectType, form.WallConnectTolerance, form.WallLimitPlaneType, form.DoorCreateType, form.WindowCreateType });
        }

        [Fact]
        public void IfcImportCodingLevel2RemovesTheWall()
        {
            Ifc.FormIfcImportSetting form = new Ifc.FormIfcImportSetting();
            form.CodingLevel = 2;
            // The assertion runs inside the shown dialog, so it sees the tree as loaded for coding
            // level 2: there is no wall page.
            ShowAndPressOk(form, "controlButtonOk", () => Assert.Equal("Allgemein,Stütze,Träger", Nodes(form)));
            Assert.Equal(2, form.CodingLevel);
        }

        [Fact]
        public void Ifc4ExportGivesBackTheValuesAndTheEdits()
        {
            Ifc4.FormIfc4ExportSetting form = new Ifc4.FormIfc4ExportSetting();
            form.CodingLevel = 1; form.ExportCalcData = false; form.CalcDataBeforeExport = false; form.SpaceRep = 2; form.DoorRep = 2;
            form.RoofPatRep = 2; form.WallPly = 1; form.WindowRep = 2; form.MappingLevel = 1; form.WallMaxClipping = 4; form.WallRep = 2;

            ShowAndPressOk(form, "controlButtonOK", () =>
            {
                // ExportCalcData goes from false to true, and Layers turns WallPly from 1 into 2.
                // Geometric on the wall turns WallRep from 2 into 1, and on the window WindowRep
                // from 2 into 1.
                Find<UserControlCheckBox>(form, "UserControlSettingExportGeneral", "userControlCheckBoxExportCalcData").Checked = true;
                Find<UserControlCheckBox>(form, "UserControlSettingExportWall", "userControlCheckBoxLayers").Checked = true;
                Find<UserControlCheckBox>(form, "UserControlSettingExportWall", "userControlCheckBoxGeometric").Checked = true;
                Find<UserControlCheckBox>(form, "UserControlSettingExportWindow", "userControlCheckBoxGeometric").Checked = true;
            });

            Assert.True(form.Result);
            // Unchanged values are checked as well, which shows that the edits on one panel leave
            // the other properties as they were set.
            Assert.Equal(new object[] { (short)1, true, false, (short)2, (short)2, (short)2, (short)2, (short)1, (short)1, 4u, (short)1 },
                new object[] { form.CodingLevel, form.ExportCalcData, form.CalcDataBeforeExport, form.SpaceRep, form.DoorRep, form.RoofPatRep,
                    form.WallPly, form.WindowRep, form.MappingLevel, form.WallMaxClipping, form.WallRep });
        }

        [Fact]
        public void Ifc4ExportCodingLevel2LeavesOnlyGeneral()
        {
            Ifc4.FormIfc4ExportSetting form = new Ifc4.FormIfc4ExportSetting();
            form.CodingLevel = 2;
            // Unlike the IFC export form, here coding level 2 is the level that leaves only the
            // general page.
            ShowAndPressOk(form, "controlButtonOK", () => Assert.Equal("Allgemein", Nodes(form)));
            Assert.Equal(2, form.CodingLevel);
        }

        [Fact]
        public void Ifc4ImportGivesBackTheValuesAndTheEdits()
        {
            Ifc4.FormIfc4ImportSetting form = new Ifc4.FormIfc4ImportSetting();
            // ObstatEnabled, UseLoadBearing and the two wall-connection flags exist only on the
            // IFC4 import form.
            form.LoadType = 1; form.CodingLevel = 1; form.CalcGenerate = true; form.ObstatEnabled = true; form.ObstatAutoFillOpen = false;
            form.UseLoadBearing = false; form.WallConnectType = 1; form.ConnectWallsOfVaryingHeights = true; form.ConnectRoundWalls = false;
            form.DoorCreateType = 2; form.WindowCreateType = 1;
            form.SpaceCreateType = 2; form.ColumnCreateType = 1; form.BeamCreateType = 2; form.WallClippingPlaneType = 1;

            ShowAndPressOk(form, "controlButtonOk", () =>
            {
                // GeomSpaces turns SpaceCreateType from 2 into 3, Complete turns ColumnCreateType
                // from 1 into 3, and PreferParametric turns DoorCreateType from 2 into 1. The
                // checkbox turns UseLoadBearing from false into true.
                Find<UserControlRadioButton>(form, "UserControlSettingImportSpace", "userControlRadioButtonGeomSpaces").Checked = true;
                Find<UserControlRadioButton>(form, "UserControlSettingImportColumn", "userControlRadioButtonComplete").Checked = true;
                Find<UserControlRadioButton>(form, "UserControlSettingImportDoor", "userControlRadioButtonPreferParametric").Checked = true;
                Find<UserControlCheckBox>(form, "UserControlSettingImportGeneral", "checkboxUseLoadBearing").Checked = true;
            });

            Assert.True(form.Result);
            Assert.Equal(new object[] { (short)1, (short)1, true, true, false, true, (short)3, (short)3, (short)2, (short)1, true, false, (short)1, (short)1, (short)1 },
                new object[] { form.LoadType, form.CodingLevel, form.CalcGenerate, form.ObstatEnabled, form.ObstatAutoFillOpen, form.UseLoadBearing,
                    form.SpaceCreateType, form.ColumnCreateType, form.BeamCreateType, form.WallConnectType, form.ConnectWallsOfVaryingHeights,
                    form.ConnectRoundWalls, form.WallClippingPlaneType, form.DoorCreateType, form.WindowCreateType });
        }

        [Fact]
        public void Ifc4ImportCodingLevel2RemovesTheWallAndIgnoresSpaces()
        {
            Ifc4.FormIfc4ImportSetting form = new Ifc4.FormIfc4ImportSetting();
            // The stored space type 3 is set before showing. It is then compared with what the
            // form reports before and after the user switches to coding level 2.
            form.SpaceCreateType = 3;
            int loaded = 0;
            ShowAndPressOk(form, "controlButtonOk", () =>
            {
                // Below level 2 the stored space type is shown as it is.
                loaded = form.SpaceCreateType;
                Find<UserControlRadioButton>(form, "UserControlSettingImportGeneral", "userControlRadioButtonCodingLevel2").Checked = true;
            });
            // Switching to coding level 2 drops the wall page from the tree but keeps the space
            // page. It resets SpaceCreateType to 1 and disables the parametric-spaces choice.
            Assert.Equal(3, loaded);
            Assert.Equal("Allgemein,Raum,Stütze,Träger", Nodes(form));
            Assert.Equal(1, form.SpaceCreateType);
            Assert.False(Find<UserControlRadioButton>(form, "UserControlSettingImportSpace", "userControlRadioButtonParamSpaces").Enabled);
        }

        [Fact]
        public void CpiXmlImportMakeNewAndAddToSetPlaceInOrigin()
        {
            FormCpiXmlImportSettingView view = new FormCpiXmlImportSettingView();
            // The view model is built on the view, and its ImportSettings follow the controls of
            // the view's general panel.
            FormCpiXmlImportSettingViewModel viewModel = new FormCpiXmlImportSettingViewModel(view);
            UserControlSettingImportGeneral general = view.userControlSettingImportGeneral1;
            bool placeAfterMakeNew = false;
            // The Shown handler is wired directly instead of through ShowAndPressOk, because the
            // test also checks the DialogResult of ShowDialog.
            view.Shown += (sender, e) =>
            {
                general.radioButtonMakeNew.Checked = true;
                // PlaceObjectInOrigin is read between the two radio changes. Make-new sets it to
                // true, and switching to add-to sets it back to false, as the final assertion
                // shows.
                placeAfterMakeNew = viewModel.ImportSettings.PlaceObjectInOrigin;
                general.radioButtonAddTo.Checked = true;
                general.checkBoxRotation.Checked = true;
                view.ValidateChildren();
                ((Button)view.Controls.Find("controlButtonOK", true)[0]).PerformClick();
            };

            Assert.Equal(DialogResult.OK, view.ShowDialog());
            CpiXmlImportSettings settings = viewModel.ImportSettings;
            Assert.True(placeAfterMakeNew);
            // The final settings are ImportOption Add, PlaceObjectInOrigin false, Rotation true,
            // Properties true and Translation false.
            Assert.Equal(new object[] { CpiXmlImportSettings.Import.Add, false, true, true, false },
                new object[] { settings.ImportOption, settings.PlaceObjectInOrigin, settings.Rotation, settings.Properties, settings.Translation });
        }

        /// <summary>
        /// Shows the dialog; once it is shown, runs the user's part and presses OK.
        /// </summary>
        private static void ShowAndPressOk(Form form, string okButtonName, Action userPart)
        {
            // The callback runs once the dialog is shown. The user part goes first, so its edits
            // are in the controls when the OK click makes the form read them.
            ModalForm.Show(form, () =>
            {
                userPart();
                ((Button)form.Controls.Find(okButtonName, true)[0]).PerformClick();
            });
        }

        private static T Find<T>(Form form, string panelName, string controlName) where T : Control
        {
            // The panel is searched first because control names such as
            // userControlCheckBoxGeometric occur in several panels. A name that is not found makes
            // the [0] index throw, which fails the test.
            return (T)form.Controls.Find(panelName, true)[0].Controls.Find(controlName, true)[0];
        }

        private static string Nodes(Form form)
        {
            TreeView tree = (TreeView)form.Controls.Find("treeViewSetting", true)[0];
            // Only top-level nodes are taken, joined with commas, e.g. "Allgemein,Stütze,Träger".
            return string.Join(",", tree.Nodes.Cast<TreeNode>().Select(node => node.Text));
        }
    }
}
