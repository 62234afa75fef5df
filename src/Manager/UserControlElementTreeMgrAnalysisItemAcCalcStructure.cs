/*
 * Tree item control for this analysis view: every update first runs the base update, and only then
 * does it hand the item data to the typed update, and only when that data is the matching data
 * class.
 */
namespace arDotNet.Manager
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using cadUIDotNet.Manager;
    using utilUIDotNet.UserControls;

    [ToolboxItem(false)]
    public partial class UserControlElementTreeMgrAnalysisItemAcCalcStructure : UserControlElementTreeMgrAnalysisItemBase
    {
        // Constructors

        public UserControlElementTreeMgrAnalysisItemAcCalcStructure()
        {
            InitializeComponent();
        }

        // properties

        public new UserControlElementTreeMgrAnalysisItemDataAcCalcStructure ItemData
        {
            get
            {
                // A direct cast, so base item data of any other type throws InvalidCastException
                // instead of yielding null.
                return (UserControlElementTreeMgrAnalysisItemDataAcCalcStructure)base.ItemData;
            }
        }

        // Methods

        private void UpdateControl(UserControlElementTreeMgrAnalysisItemDataAcCalcStructure itemData, bool sizeChanged)
        {
        }

        // Event Handler

        protected override void UpdateControl(UserControlElementItem.UpdateControlArgs args)
        {
            base.UpdateControl(args);
            // Null data or data of another type gets the base update only; the typed overload is
            // reached just for this view's own data class.
            if (args.ItemData != null && args.ItemData is UserControlElementTreeMgrAnalysisItemDataAcCalcStructure)
            {
                UpdateControl((UserControlElementTreeMgrAnalysisItemDataAcCalcStructure)args.ItemData, args.SizeChanged);
            }
        }

        public override bool ExecuteToolStripDropDownItem(ToolStripDropDownItem toolStripDropDownItem)
        {
            return base.ExecuteToolStripDropDownItem(toolStripDropDownItem);
        }
    }
}
