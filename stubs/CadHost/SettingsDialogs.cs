// Stand-in for the CAD program that loads arDotNet: how it opens the add-in's settings dialogs. It
// creates a dialog, sets its current values, shows it modally and takes the values back after OK.
using System;
using System.IO;
using System.Windows.Forms;
using arDotNet.Cpixml.Import;

namespace CadHost
{
    public static class SettingsDialogs
    {
        /// <summary>
        /// Opens the named settings dialog (ifc-export, ifc-import, ifc4-export, ifc4-import,
        /// cpixml-import) and prints its values, one "Name: value" a line, when OK was pressed;
        /// prints nothing on cancel. False for an unknown name.
        /// </summary>
        public static bool Show(string name, TextWriter output)
        {
            switch (name)
            {
                case "ifc-export": IfcExport(output); return true;
                case "ifc-import": IfcImport(output); return true;
                case "ifc4-export": Ifc4Export(output); return true;
                case "ifc4-import": Ifc4Import(output); return true;
                case "cpixml-import": CpiXmlImport(output); return true;
                default: return false;
            }
        }

        private static void IfcExport(TextWriter output)
        {
            using (arDotNet.Ifc.FormIfcExportSetting form = new arDotNet.Ifc.FormIfcExportSetting())
            {
                form.CodingLevel = 2; form.ExportCalcData = true; form.CalcDataBeforeExport = true; form.SpaceRep = 2;
                form.DoorRep = 2; form.RoofPatRep = 1; form.WindowRep = 2; form.MappingLevel = 2; form.WallMaxClipping = 10;
                form.ShowDialog();
                if (form.Result)
                    Print(output, "CodingLevel", form.CodingLevel, "ExportCalcData", form.ExportCalcData, "CalcDataBeforeExport", form.CalcDataBeforeExport,
                        "SpaceRep", form.SpaceRep, "DoorRep", form.DoorRep, "RoofPatRep", form.RoofPatRep, "WindowRep", form.WindowRep,
                        "MappingLevel", form.MappingLevel, "WallMaxClipping", form.WallMaxClipping);
            }
        }

        private static void IfcImport(TextWriter output)
        {
            using (arDotNet.Ifc.FormIfcImportSetting form = new arDotNet.Ifc.FormIfcImportSetting())
            {
                form.DisableLoadParam = false; form.LoadType = 1; form.CodingLevel = 1; form.CalcGenerate = true; form.ObstatAutoFillOpen = false;
                form.WallConnectType = 1; form.WallConnectTolerance = 0.01; form.DoorCreateType = 1; form.WindowCreateType = 1;
                form.EnableCalcGenerate(true); form.EnableObstat(true);
                // The codes the form keeps itself are set last: a change in a panel before the dialog
                // is shown makes the form take them from its panels.
                form.ColumnCreateType = 2; form.BeamCreateType = 2; form.WallLimitPlaneType = 1;
                form.ShowDialog();
                if (form.Result)
                    Print(output, "LoadType", form.LoadType, "CodingLevel", form.CodingLevel, "CalcGenerate", form.CalcGenerate,
                        "ObstatAutoFillOpen", form.ObstatAutoFillOpen, "ColumnCreateType", form.ColumnCreateType, "BeamCreateType", form.BeamCreateType,
                        "WallConnectType", form.WallConnectType, "WallConnectTolerance", form.WallConnectTolerance, "WallLimitPlaneType", form.WallLimitPlaneType,
                        "DoorCreateType", form.DoorCreateType, "WindowCreateType", form.WindowCreateType);
            }
        }

        private static void Ifc4Export(TextWriter output)
        {
            using (arDotNet.Ifc4.FormIfc4ExportSetting form = new arDotNet.Ifc4.FormIfc4ExportSetting())
            {
                form.CodingLevel = 1; form.ExportCalcData = true; form.CalcDataBeforeExport = false; form.SpaceRep = 2; form.DoorRep = 2;
                form.RoofPatRep = 1; form.WallPly = 1; form.WindowRep = 2; form.MappingLevel = 2; form.WallMaxClipping = 10; form.WallRep = 2;
                form.ShowDialog();
                if (form.Result)
                    Print(output, "CodingLevel", form.CodingLevel, "ExportCalcData", form.ExportCalcData, "CalcDataBeforeExport", form.CalcDataBeforeExport,
                        "SpaceRep", form.SpaceRep, "DoorRep", form.DoorRep, "RoofPatRep", form.RoofPatRep, "WallPly", form.WallPly,
                        "WindowRep", form.WindowRep, "MappingLevel", form.MappingLevel, "WallMaxClipping", form.WallMaxClipping, "WallRep", form.WallRep);
            }
        }

        private static void Ifc4Import(TextWriter output)
        {
            using (arDotNet.Ifc4.FormIfc4ImportSetting form = new arDotNet.Ifc4.FormIfc4ImportSetting())
            {
                form.DisableLoadParam = false; form.LoadType = 1; form.CodingLevel = 1; form.CalcGenerate = true; form.ObstatEnabled = true;
                form.ObstatAutoFillOpen = false; form.UseLoadBearing = true; form.WallConnectType = 1; form.ConnectWallsOfVaryingHeights = false;
                form.ConnectRoundWalls = false; form.DoorCreateType = 1; form.WindowCreateType = 1;
                form.EnableCalcGenerateUI(true); form.EnableObstatUI(true);
                // Set last, as for the IFC 2x3 import.
                form.SpaceCreateType = 2; form.ColumnCreateType = 3; form.BeamCreateType = 3; form.WallClippingPlaneType = 1;
                form.ShowDialog();
                if (form.Result)
                    Print(output, "LoadType", form.LoadType, "CodingLevel", form.CodingLevel, "CalcGenerate", form.CalcGenerate,
                        "ObstatEnabled", form.ObstatEnabled, "ObstatAutoFillOpen", form.ObstatAutoFillOpen, "UseLoadBearing", form.UseLoadBearing,
                        "SpaceCreateType", form.SpaceCreateType, "ColumnCreateType", form.ColumnCreateType, "BeamCreateType", form.BeamCreateType,
                        "WallConnectType", form.WallConnectType, "ConnectWallsOfVaryingHeights", form.ConnectWallsOfVaryingHeights,
                        "ConnectRoundWalls", form.ConnectRoundWalls, "WallClippingPlaneType", form.WallClippingPlaneType,
                        "DoorCreateType", form.DoorCreateType, "WindowCreateType", form.WindowCreateType);
            }
        }

        private static void CpiXmlImport(TextWriter output)
        {
            using (FormCpiXmlImportSettingView view = new FormCpiXmlImportSettingView())
            {
                FormCpiXmlImportSettingViewModel viewModel = new FormCpiXmlImportSettingViewModel(view);
                if (view.ShowDialog() == DialogResult.OK)
                {
                    CpiXmlImportSettings settings = viewModel.ImportSettings;
                    Print(output, "Rotation", settings.Rotation, "Translation", settings.Translation, "Properties", settings.Properties,
                        "FillHollows", settings.FillHollows, "CreateLayer", settings.CreateLayer, "PlaceObjectInOrigin", settings.PlaceObjectInOrigin,
                        "ImportOption", settings.ImportOption);
                }
            }
        }

        /// <summary>
        /// Prints name/value pairs, one "Name: value" a line.
        /// </summary>
        private static void Print(TextWriter output, params object[] namesAndValues)
        {
            for (int i = 0; i < namesAndValues.Length; i += 2)
                output.WriteLine(namesAndValues[i] + ": " + Convert.ToString(namesAndValues[i + 1], System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
