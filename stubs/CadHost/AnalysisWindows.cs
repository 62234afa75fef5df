// Stand-in for the CAD program that loads arDotNet: how it opens the add-in's two analysis windows. It
// fills them from the cost database (through AcDatabaseCalc and, where that has no reader, the data
// layer), shows them and prints what the user chose when they are closed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using arDotNet.Manager;
using arDotNet.Provider.Cad;
using utilUIDotNet.UserControls;

namespace CadHost
{
    public static class AnalysisWindows
    {
        /// <summary>
        /// Opens the named analysis window: calc-structure PROJECT VARIANT CADKEY or calc-modification
        /// PROJECT VARIANT (project number, variant name). False for an unknown name.
        /// </summary>
        public static bool Show(AcDatabaseCalc calc, List<string> args, TextWriter output)
        {
            if (args.Count < 2 || (args[1] != "calc-structure" && args[1] != "calc-modification")) return false;
            if (args.Count < (args[1] == "calc-structure" ? 5 : 4))
                throw new ArgumentException("usage: dialog calc-structure PROJECT VARIANT CADKEY | dialog calc-modification PROJECT VARIANT");
            int projectId, variantId;
            FindVariant(calc, args[2], args[3], out projectId, out variantId);
            if (args[1] == "calc-structure")
            {
                using (FormMgrAnalysisAcCalcStructure form = NewCalcStructure(calc, projectId, variantId, args[4]))
                {
                    form.ShowDialog();
                    List<string> docuTexts;
                    output.WriteLine("Selected formulas: " + form.GetSelectedFormulas(out docuTexts));
                    foreach (string docuText in docuTexts) output.WriteLine("  " + docuText);
                }
            }
            else
            {
                using (FormMgrAnalysisAcCalcModification form = NewCalcModification(calc, projectId, variantId))
                {
                    output.WriteLine("Modifications: " + form.Tree.Items.Count);
                    foreach (UserControlElementTreeItemData item in form.Tree.Items) output.WriteLine("  " + item.Text);
                    form.ShowDialog();
                }
            }
            return true;
        }

        /// <summary>
        /// The ids of an existing project (by number) and variant (by name).
        /// </summary>
        public static void FindVariant(AcDatabaseCalc calc, string projectNumber, string variantName, out int projectId, out int variantId)
        {
            projectId = calc.GetProjectId(projectNumber);
            if (projectId <= 0) throw new ArgumentException("unknown project " + projectNumber);
            DataCollectionCadVariant variants = DB.Get().NewDataCollectionCadVariant();
            variants.SelectByProjectIdName(projectId, variantName);
            if (variants.Count != 1) throw new ArgumentException("unknown variant " + variantName);
            variantId = variants[0].VariantId.Value;
        }

        /// <summary>
        /// The calculation structure of one object: the object and its sub-objects in the tree (under
        /// the tree's hidden root), their values and attributes, and their formulas (name, docu text,
        /// value, formula). Names in the lists start with the object's CAD key.
        /// </summary>
        public static FormMgrAnalysisAcCalcStructure NewCalcStructure(AcDatabaseCalc calc, int projectId, int variantId, string cadDbKey)
        {
            int objectId, objectKindId;
            calc.GetObjectId(projectId, variantId, cadDbKey, out objectId, out objectKindId);
            if (objectId <= 0) throw new ArgumentException("unknown object " + cadDbKey);

            FormMgrAnalysisAcCalcStructure form = new FormMgrAnalysisAcCalcStructure();
            form.Text = "Berechnung " + cadDbKey;
            UserControlElementTree tree = form.Tree;
            tree.Updating = true;
            UserControlElementTreeItemData root = new UserControlElementTreeMgrAnalysisItemDataAcCalcStructure { Text = cadDbKey };
            tree.AddItem(null, root);
            AddObject(calc, form, root, objectId);
            tree.Updating = false;
            return form;
        }

        static void AddObject(AcDatabaseCalc calc, FormMgrAnalysisAcCalcStructure form, UserControlElementTreeItemData parent, int objectId)
        {
            DataCollectionCadObject objects = DB.Get().NewDataCollectionCadObject();
            objects.SelectByObjectId(objectId);
            if (objects.Count == 0) return;
            DataObjectCadObject obj = objects[0];
            string cadDbKey = obj.CadId.Value;
            string kindName = calc.GetObjectKindName(obj.ObjectKindId.Value);
            UserControlElementTreeItemData item = new UserControlElementTreeMgrAnalysisItemDataAcCalcStructure
            {
                Text = cadDbKey + ": " + obj.DocuText.Value + (String.IsNullOrEmpty(kindName) ? "" : " (" + kindName + ")"),
                Expanded = true
            };
            form.Tree.AddItem(parent, item);

            Dictionary<int, string> valueNames = new Dictionary<int, string>();
            DataCollectionCadObjectValue values = DB.Get().NewDataCollectionCadObjectValue();
            values.SelectByObjectId(objectId);
            foreach (DataObjectCadObjectValue value in values)
            {
                string name = calc.GetValueKindName(value.ValueKindId.Value);
                if (String.IsNullOrEmpty(name)) name = "Wertart " + value.ValueKindId.Value;
                valueNames[value.ObjectValueId.Value] = name;
                form.ListViewValAttr.Items.Add(new ListViewItem(new[] { cadDbKey + ": " + name, Number(value.Value.Value) }));
            }
            DataCollectionCadObjectAttribute attributes = DB.Get().NewDataCollectionCadObjectAttribute();
            attributes.SelectByObjectId(objectId);
            foreach (DataObjectCadObjectAttribute attribute in attributes)
            {
                string name = calc.GetAttributeName(attribute.AttributeId.Value);
                if (String.IsNullOrEmpty(name)) name = "Attribut " + attribute.AttributeId.Value;
                form.ListViewValAttr.Items.Add(new ListViewItem(new[] { cadDbKey + ": " + name, attribute.Value.Value }));
            }
            DataCollectionCadObjectFormula formulas = DB.Get().NewDataCollectionCadObjectFormula();
            formulas.SelectByObjectId(objectId);
            foreach (DataObjectCadObjectFormula formula in formulas)
            {
                // Geometry-only rows have no formula to show.
                if (String.IsNullOrEmpty(formula.DocuText.Value) && String.IsNullOrEmpty(formula.Formula.Value)) continue;
                string name;
                if (!valueNames.TryGetValue(formula.ObjectValueId.Value, out name)) name = "";
                form.ListViewFormulas.Items.Add(new ListViewItem(new[] { cadDbKey + ": " + name, formula.DocuText.Value, Number(formula.Value.Value), formula.Formula.Value }));
            }

            List<int> children = new List<int>();
            objects.SelectChildren(objectId);
            foreach (DataObjectCadObject child in objects) children.Add(child.ObjectId.Value);
            foreach (int childId in children) AddObject(calc, form, item, childId);
        }

        /// <summary>
        /// The stored modifications of a variant, one tree item each ("id: CAD key (type)").
        /// </summary>
        public static FormMgrAnalysisAcCalcModification NewCalcModification(AcDatabaseCalc calc, int projectId, int variantId)
        {
            FormMgrAnalysisAcCalcModification form = new FormMgrAnalysisAcCalcModification();
            form.Text = "Änderungen";
            List<int> ids = new List<int>(), types = new List<int>();
            calc.GetListOfModifications(projectId, variantId, 0, ref ids, ref types);
            form.Tree.Updating = true;
            for (int i = 0; i < ids.Count; i++)
            {
                string cadDbKey;
                int type, dataSize;
                byte[] data;
                calc.LoadModification(projectId, variantId, ids[i], out cadDbKey, out type, out data, out dataSize);
                form.Tree.AddItem(null, new UserControlElementTreeMgrAnalysisItemDataAcCalcModification
                {
                    Text = ids[i] + ": " + cadDbKey + " (Typ " + types[i] + ")"
                });
            }
            form.Tree.Updating = false;
            return form;
        }

        static string Number(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
