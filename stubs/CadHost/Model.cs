// Stand-in for the CAD program that loads arDotNet: the model it hands over after a quantity
// calculation, read from a small text file, and the calls it makes to store it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using arDotNet.Provider.Cad;

namespace CadHost
{
    /// <summary>
    /// A model file holds one record a line, fields separated by '|', '#' starts a comment:
    ///   project|number|name|description
    ///   variant|name|calc version
    ///   building|name|description|niveau
    ///   storey|building|name|number|start|height|room height|floor width|ceiling width
    ///   object|building|storey|CAD key|object kind|docu text|parent CAD key (empty for a main object)
    ///   value|CAD key|value kind|craft|value|formula|docu text
    ///   attribute|CAD key|attribute id|value
    /// </summary>
    public class Model
    {
        public string[] Project;
        public string[] Variant;
        public List<string[]> Buildings = new List<string[]>();
        public List<string[]> Storeys = new List<string[]>();
        public List<string[]> Objects = new List<string[]>();
        public List<string[]> Values = new List<string[]>();
        public List<string[]> Attributes = new List<string[]>();

        public static Model Read(string path)
        {
            Model model = new Model();
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Trim();
                if (text.Length == 0 || text.StartsWith("#")) continue;
                string[] fields = text.Split('|');
                switch (fields[0])
                {
                    case "project": model.Project = fields; break;
                    case "variant": model.Variant = fields; break;
                    case "building": model.Buildings.Add(fields); break;
                    case "storey": model.Storeys.Add(fields); break;
                    case "object": model.Objects.Add(fields); break;
                    case "value": model.Values.Add(fields); break;
                    case "attribute": model.Attributes.Add(fields); break;
                    default: throw new FormatException("unknown record: " + line);
                }
            }
            return model;
        }

        static double Number(string text)
        {
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes the model in the order of a recalculation, then prints what the database holds.
        /// </summary>
        public static void Calculate(AcDatabaseCalc calc, Model model, TextWriter output)
        {
            int projectId = calc.CheckProjectInDb(model.Project[1], model.Project[2], model.Project.Length > 3 ? model.Project[3] : "");
            int variantId = calc.GetVariantOfProject(projectId, model.Variant[1], int.Parse(model.Variant[2]));

            calc.RecordModificationStatistics(true);
            calc.ResetExistingReportData();

            Dictionary<string, int> buildingIds = new Dictionary<string, int>();
            foreach (string[] b in model.Buildings)
                buildingIds[b[1]] = calc.CheckBuildingInDb(projectId, variantId, b[1], b[2], Number(b[3]));

            Dictionary<string, int> storeyIds = new Dictionary<string, int>();
            foreach (string[] s in model.Storeys)
            {
                int storeyId = calc.CheckStoreyInDb(buildingIds[s[1]], s[2]);
                calc.UpdateStoreyInDb(storeyId, int.Parse(s[3]), s[2], Number(s[4]), Number(s[5]), Number(s[6]), Number(s[7]), Number(s[8]));
                storeyIds[s[1] + "|" + s[2]] = storeyId;
                calc.IdentifyExistingReportData(storeyId);
            }

            Dictionary<string, int> objectIds = new Dictionary<string, int>();
            foreach (string[] o in model.Objects)
            {
                int parentId = o[6].Length == 0 ? 0 : objectIds[o[6]];
                objectIds[o[3]] = calc.AddObject(o[3], DateTime.Now.Ticks, 0, int.Parse(o[4]), 0, "", o[5], storeyIds[o[1] + "|" + o[2]], parentId);
            }
            foreach (string[] v in model.Values)
            {
                int objectId = objectIds[v[1]];
                int craftId = int.Parse(v[3]);
                int valueId = calc.AddObjectValue(objectId, int.Parse(v[2]), craftId, Number(v[4]));
                calc.AddObjectValueFormula(objectId, valueId, craftId, 1, 0, v[6], v[5], Number(v[4]), null);
            }
            foreach (string[] a in model.Attributes)
                calc.AddObjectAttribute(objectIds[a[1]], int.Parse(a[2]), a[3], 0);
            calc.CommitObjectData();

            calc.DeleteObsoleteReportData();
            calc.DeleteObsoleteStoreyData(projectId, variantId);
            calc.DeleteObsoleteBuildings(projectId, variantId);

            Print(calc, model, projectId, variantId, output);
        }

        static void Print(AcDatabaseCalc calc, Model model, int projectId, int variantId, TextWriter output)
        {
            output.WriteLine("Project " + model.Project[1] + " (" + projectId + "), variant " + model.Variant[1] + " (" + variantId + ")");
            List<int> buildingIds = new List<int>(), storeyIds = new List<int>();
            List<string> buildingNames = new List<string>(), storeyNames = new List<string>();
            calc.GetStoreyList(projectId, variantId, ref buildingIds, ref buildingNames, ref storeyIds, ref storeyNames);
            for (int i = 0; i < storeyIds.Count; i++)
                output.WriteLine("  Storey " + buildingNames[i] + "/" + storeyNames[i] + " (" + storeyIds[i] + ")");

            foreach (string[] o in model.Objects)
            {
                int objectId, objectKindId;
                calc.GetObjectId(projectId, variantId, o[3], out objectId, out objectKindId);
                if (objectId <= 0) continue;
                output.WriteLine("  Object " + o[3] + " (" + objectId + ", kind " + objectKindId + ")");
                foreach (string[] v in model.Values)
                {
                    double value = 0;
                    int valueId = 0;
                    if (v[1] == o[3] && calc.GetObjectValue(objectId, int.Parse(v[2]), int.Parse(v[3]), ref value, ref valueId))
                        output.WriteLine("    Value " + v[2] + "/" + v[3] + " = " + value.ToString(CultureInfo.InvariantCulture));
                }
            }

            List<string> newObjects = new List<string>(), modifiedObjects = new List<string>(), deletedObjects = new List<string>();
            calc.GetModificationStatistics(ref newObjects, ref modifiedObjects, ref deletedObjects);
            output.WriteLine("New: " + string.Join(", ", newObjects));
            output.WriteLine("Modified: " + string.Join(", ", modifiedObjects));
            output.WriteLine("Deleted: " + string.Join(", ", deletedObjects));
        }
    }
}
