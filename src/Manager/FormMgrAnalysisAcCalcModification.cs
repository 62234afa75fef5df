/*
 * Defines an analysis manager form holding one element tree, the tree control with its item
 * context menu, and the item control and item data types for the tree's entries. The data class
 * links to its control by returning the control's type name and by creating a new control instance
 * on request. When an item control is updated, the base update runs first, and the typed overload
 * runs only for data of this data class. Menu commands on the tree and on the item control go
 * straight to their base classes.
 */
using cadUIDotNet;
using cadUIDotNet.Manager;
using Cutil2dll;
using CutilDotNet.Translation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static CutilDotNet.Translation.TrtMsg;

namespace arDotNet.Manager
{
	public class FormMgrAnalysisAcCalcModification : FormMgrAnalysisBase
    {
		#region Constructor

		public FormMgrAnalysisAcCalcModification()
		{
			InitializeComponent();

			// Hands the tree created by InitializeComponent to the base form; before
			// InitializeComponent runs, the field is still null.
			AddElement(this.userControlElementTreeMgrAnalysisAcCalcModification1);
		}

		#endregion

		#region Control Elements

		//user control element tree
		public utilUIDotNet.UserControls.UserControlElementTree Tree
		{
			// Returns the same instance that the constructor passed to AddElement.
			get { return this.userControlElementTreeMgrAnalysisAcCalcModification1; }
		}
		#endregion

		#region Control

		protected override void Dispose(bool disposing)
		{
			// This form's InitializeComponent never assigns components, so it stays null here and
			// only the base disposal runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Setting child index 0 brings the tree to the front of the z-order, so it is docked last
		/// and Fill takes only the space other docked controls leave. The tree starts with
		/// EnabledTree false and single selection.
		/// </summary>
		private void InitializeComponent()
		{
			this.userControlElementTreeMgrAnalysisAcCalcModification1 = new UserControlElementTreeMgrAnalysisAcCalcModification();
			this.SuspendLayout();
			// 
			// userControlElementTreeMgrAnalysisAcCalcModification1
			// 
			this.userControlElementTreeMgrAnalysisAcCalcModification1.AllowDrop = true;
			this.userControlElementTreeMgrAnalysisAcCalcModification1.BackColor = System.Drawing.Color.White;
			this.userControlElementTreeMgrAnalysisAcCalcModification1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.userControlElementTreeMgrAnalysisAcCalcModification1.EnabledTree = false;
			this.userControlElementTreeMgrAnalysisAcCalcModification1.ExtendStateClosedArrowImageIndex = 0;
			this.userControlElementTreeMgrAnalysisAcCalcModification1.ExtendStateOpenArrowImageIndex = 0;
			this.userControlElementTreeMgrAnalysisAcCalcModification1.Font = utilUIDotNet.utilUI.Fonts.DefaultFont;
			this.userControlElementTreeMgrAnalysisAcCalcModification1.LevelShifting = 8;
			this.userControlElementTreeMgrAnalysisAcCalcModification1.Location = new System.Drawing.Point(0, 25);
			this.userControlElementTreeMgrAnalysisAcCalcModification1.MultiSelect = false;
			this.userControlElementTreeMgrAnalysisAcCalcModification1.Name = "userControlElementTreeMgrAnalysis1";
			this.userControlElementTreeMgrAnalysisAcCalcModification1.Size = new System.Drawing.Size(287, 341);
			this.userControlElementTreeMgrAnalysisAcCalcModification1.TabIndex = 0;
			this.userControlElementTreeMgrAnalysisAcCalcModification1.Updating = false;
			this.userControlElementTreeMgrAnalysisAcCalcModification1.Version = 0u;
			// 
			// FormMgrAnalysisAcCalcModification
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(287, 366);
			this.Controls.Add(this.userControlElementTreeMgrAnalysisAcCalcModification1);
			this.Name = "FormMgrAnalysisAcCalcModification";
			this.Controls.SetChildIndex(this.userControlElementTreeMgrAnalysisAcCalcModification1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private IContainer components;
		private UserControlElementTreeMgrAnalysisAcCalcModification userControlElementTreeMgrAnalysisAcCalcModification1;
		#endregion
	}

	[System.ComponentModel.ToolboxItem(true)]
    public class UserControlElementTreeMgrAnalysisAcCalcModification : UserControlElementTreeMgrAnalysisBase
    {
        #region Constructor

        public UserControlElementTreeMgrAnalysisAcCalcModification()
        {
            InitializeComponent();
            // Passes the menu built in InitializeComponent to the base property; it is assigned
            // afterwards because the menu field is null until then.
            ContextMenuStripElementItem = this.contextMenuStripForItems;
        }

        #endregion

        #region Execute commands

        /// <summary>
        /// None of the three menu items has a Click handler here, so every command is left to the
        /// base class.
        /// </summary>
        public override bool ExecuteToolStripDropDownItem(ToolStripDropDownItem toolStripDropDownItem)
        {
            return base.ExecuteToolStripDropDownItem(toolStripDropDownItem);
        }
        #endregion

		#region Control

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The components container owns the context menu, so the Dispose override releases the
		/// menu along with this control.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.contextMenuStripForItems = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menu1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menu2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menu3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStripForItems.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStripForItems
			// 
			this.contextMenuStripForItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menu1ToolStripMenuItem,
			this.menu2ToolStripMenuItem,
			this.menu3ToolStripMenuItem});
			this.contextMenuStripForItems.Name = "contextMenuStripTree";
			this.contextMenuStripForItems.Size = new System.Drawing.Size(153, 92);
			// 
			// menu1ToolStripMenuItem
			// 
			this.menu1ToolStripMenuItem.Name = "menu1ToolStripMenuItem";
			this.menu1ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.menu1ToolStripMenuItem.Text = "Menu1";
			// 
			// menu2ToolStripMenuItem
			// 
			this.menu2ToolStripMenuItem.Name = "menu2ToolStripMenuItem";
			this.menu2ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.menu2ToolStripMenuItem.Text = "Menu2";
			// 
			// menu3ToolStripMenuItem
			// 
			this.menu3ToolStripMenuItem.Name = "menu3ToolStripMenuItem";
			this.menu3ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.menu3ToolStripMenuItem.Text = "Menu3";
			// 
			// UserControlElementTreeMgrAnalysisAcCalcModification
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "UserControlElementTreeMgrAnalysisAcCalcModification";
			this.contextMenuStripForItems.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private IContainer components;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripForItems;
		private System.Windows.Forms.ToolStripMenuItem menu1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menu2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menu3ToolStripMenuItem;
		#endregion
    }

	[System.ComponentModel.ToolboxItem(false)]
    public class UserControlElementTreeMgrAnalysisItemAcCalcModification : UserControlElementTreeMgrAnalysisItemBase
	{
		#region Constructor

		public UserControlElementTreeMgrAnalysisItemAcCalcModification()
		{
			InitializeComponent();
		}
		#endregion

        #region Properties
        public UserControlElementTreeMgrAnalysisItemDataAcCalcModification ItemData
        {
            // The explicit cast throws InvalidCastException if the base holds data of another
            // type, and yields null if it holds none.
            get { return (UserControlElementTreeMgrAnalysisItemDataAcCalcModification)base.ItemData; }
        }
        #endregion

        #region UserControl

        private void UpdateControl(UserControlElementTreeMgrAnalysisItemDataAcCalcModification itemData, bool sizeChanged)
        {
           
        }
        #endregion

        #region utilities UserControlElementItem

        /// <exclude />
        protected override void UpdateControl(UpdateControlArgs args)
        {
            base.UpdateControl(args);
            // The is check is false both for null and for other data types, so such data gets only
            // the base update.
            if (args.ItemData != null && args.ItemData is UserControlElementTreeMgrAnalysisItemDataAcCalcModification)
                UpdateControl((UserControlElementTreeMgrAnalysisItemDataAcCalcModification)args.ItemData, args.SizeChanged);
        }
        #endregion

        #region Facet ContextMenu

        public override bool ExecuteToolStripDropDownItem(ToolStripDropDownItem toolStripDropDownItem)
        {
            return base.ExecuteToolStripDropDownItem(toolStripDropDownItem);
        }

		#endregion

		#region Control

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // UserControlElementTreeMgrAnalysisItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "UserControlElementTreeMgrAnalysisItem";
            this.Size = new System.Drawing.Size(312, 110);
            this.ResumeLayout(false);
        }

		private IContainer components;
		#endregion
	}

	public class UserControlElementTreeMgrAnalysisItemDataAcCalcModification : UserControlElementTreeMgrAnalysisItemDataBase
	{
		#region Constructor

		public UserControlElementTreeMgrAnalysisItemDataAcCalcModification() : base()
		{
		}

		#endregion

		#region UserControl

		/// <exclude />
		protected override string GetControlType()
		{
			// Returns only the short class name; it names the same type that GenerateControl
			// creates, so the two must be kept in step.
			return typeof(UserControlElementTreeMgrAnalysisItemAcCalcModification).Name;
		}

		/// <exclude />
		protected override utilUIDotNet.UserControls.UserControlElementItem GenerateControl()
		{
			return new UserControlElementTreeMgrAnalysisItemAcCalcModification();
		}

		/// <exclude />
		protected override void LoadControl()
		{
			base.LoadControl();
		}
		#endregion
	}
}
