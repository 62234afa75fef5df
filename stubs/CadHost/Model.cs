// Stand-in for the CAD program that loads arDotNet: the model it hands over after a quantity
// calculation, read from a small text file, and the calls it makes to store it.
using System;
using System.Collections;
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
    ///   object|building|storey|CAD key|CAD time|object kind|docu text|parent CAD key (empty for a main object)
    ///   value|CAD key|value kind|craft|value|formula|docu text
    ///   attribute|CAD key|attribute id|value
    /// The CAD time is the time stamp the CAD program keeps for the object: an object whose records
    /// change gets a new one.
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
        /// Writes the model in the order of a recalculation, then prints what the database holds. Only
        /// objects that are new or whose CAD time changed are written, and the sub-objects of those.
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
            Hashtable cadTimes = new Hashtable();
            List<string> written = new List<string>();
            foreach (string[] s in model.Storeys)
            {
                int storeyId = calc.CheckStoreyInDb(buildingIds[s[1]], s[2]);
                calc.UpdateStoreyInDb(storeyId, int.Parse(s[3]), s[2], Number(s[4]), Number(s[5]), Number(s[6]), Number(s[7]), Number(s[8]));
                storeyIds[s[1] + "|" + s[2]] = storeyId;
                calc.IdentifyExistingReportData(storeyId);

                calc.ReadCadTimes(storeyId, ref cadTimes);
                List<string> unchanged = new List<string>();
                foreach (string[] o in model.Objects)
                {
                    if (o[1] != s[1] || o[2] != s[2]) continue;
                    // A written object marks its stored sub-objects for deletion, so they are written too.
                    if (cadTimes.ContainsKey(o[3]) && (long)cadTimes[o[3]] == long.Parse(o[4]) && !written.Contains(o[7]))
                        unchanged.Add(o[3]);
                    else
                        written.Add(o[3]);
                }
                calc.MarkObjectsAsExisting(storeyId, unchanged);
            }

            Dictionary<string, int> objectIds = new Dictionary<string, int>();
            foreach (string[] o in model.Objects)
            {
                if (!written.Contains(o[3])) continue;
                int parentId = 0;
                if (o[7].Length > 0 && !objectIds.TryGetValue(o[7], out parentId))
                    calc.GetObjectId(projectId, variantId, o[7], out parentId);
                objectIds[o[3]] = calc.AddObject(o[3], long.Parse(o[4]), 0, int.Parse(o[5]), 0, "", o[6], storeyIds[o[1] + "|" + o[2]], parentId);
            }
            foreach (string[] v in model.Values)
            {
                int objectId;
                if (!objectIds.TryGetValue(v[1], out objectId)) continue;
                int craftId = int.Parse(v[3]);
                int valueId = calc.AddObjectValue(objectId, int.Parse(v[2]), craftId, Number(v[4]));
                calc.AddObjectValueFormula(objectId, valueId, craftId, 1, 0, v[6], v[5], Number(v[4]), null);
            }
            foreach (string[] a in model.Attributes)
                if (objectIds.ContainsKey(a[1]))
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
