/*
 * Form that places an element tree above a tab control holding a values-and-attributes list and a
 * formulas list, and hands these controls to callers through read-only properties.
 */
namespace arDotNet.Manager
{
    using System.Collections.Generic;
    using utilUIDotNet.UserControls;
    using cadUIDotNet.Manager;

    public partial class FormMgrAnalysisAcCalcStructure : FormMgrAnalysisBase
    {
        // Constructors

        public FormMgrAnalysisAcCalcStructure()
        {
            InitializeComponent();
            // The tree is registered with the base form only after InitializeComponent has created
            // it; before that call the field is still null.
            AddElement(userControlElementTreeMgrAnalysis1);
        }

        // Properties

        public UserControlElementTree Tree
        {
            get
            {
                return userControlElementTreeMgrAnalysis1;
            }
        }

        public MgrAnalysisAcCalcStructureControlListViewValAttr ListViewValAttr
        {
            get
            {
                return this.listViewValAttr;
            }
        }

        public MgrAnalysisAcCalcStructureControlListViewFormulas ListViewFormulas
        {
            get
            {
                return this.listViewFormulas;
            }
        }

        // Methods

        public int GetSelectedFormulas(out List<string> docuTextList)
        {
            // Both the count and docuTextList come straight from the formulas list view, so their
            // meaning is set by that control.
            return this.listViewFormulas.GetSelectedFormulas(out docuTextList);
        }
    }
}
