namespace arDotNet.Manager
{
    using System.ComponentModel;
    using cadUIDotNet.Manager;
    using utilUIDotNet.UserControls;

    [ToolboxItem(true)]
    public partial class UserControlElementTreeMgrAnalysisAcCalcStructure : UserControlElementTreeMgrAnalysisBase
    {
        // Constructors

        public UserControlElementTreeMgrAnalysisAcCalcStructure()
        {
            InitializeComponent();
        }

        // Event handler

        protected override int GetItemPosX(UserControlElementTreeItemData itemData, int posX)
        {
            // The first entry of AllItemList is laid out as a full-width, zero-height row that is
            // always expanded, so its children show without a visible header; all other items use
            // the base layout.
            if (AllItemList.Count > 0 && AllItemList[0] == itemData)
            {
                // A height of 0 keeps the first item from taking any vertical space.
                itemData.Size = new System.Drawing.Size(this.Size.Width, 0);
                itemData.Expanded = true;
                return 0;
            }
            return base.GetItemPosX(itemData, posX);
        }
    }
}
