/*
 * Supplies a tree control that pins its first entry to the left edge at full width and keeps it
 * expanded. It also supplies two detail list views, one for value attributes and one for formulas.
 * Selecting rows in the formula list runs an external command, and GetSelectedFormulas reads the
 * second column of the selected rows into a list of distinct texts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using CutilDotNet.Translation;
using Cutil2dll;

using utilUIDotNet.Controls.Basic;
using cadUIDotNet.Manager;
using utilUIDotNet.UserControls;

namespace arDotNet.Manager
{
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
			// The first item of AllItemList gets the control's width and zero height, is forced
			// expanded, and sits at x 0 whatever posX is. The count check keeps an empty list from
			// throwing, and every other item uses the base placement.
			if (AllItemList.Count > 0 && AllItemList[0] == itemData)
			{
				itemData.Size = new System.Drawing.Size(this.Size.Width, 0);
				itemData.Expanded = true;
				return 0;
			}
			return base.GetItemPosX(itemData, posX);
		}
	}

	public class MgrAnalysisAcCalcStructureControlListViewValAttr : ControlListView
	{
		#region Constructor

		public MgrAnalysisAcCalcStructureControlListViewValAttr()
		{
			InitializeComponent();

			View = View.Details;
			ColumnResizeStyle = ColumnHeaderAutoResizeStyle.ColumnContent;

			// Columns are added left to right, so this order fixes the sub-item index that each
			// row's values take.
			AddColumn(TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 106, "Bezeichnung"));
			AddColumn(TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 108, "Wert"));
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
			components = new Container();
		}

		private IContainer components;
		#endregion
	}

	public class MgrAnalysisAcCalcStructureControlListViewFormulas : ControlListView
	{
		#region Constructor

		public MgrAnalysisAcCalcStructureControlListViewFormulas()
		{
			this.InitializeComponent();

			this.View = System.Windows.Forms.View.Details;
			this.ColumnResizeStyle = System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent;

			AddColumn(TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 106, "Bezeichnung"));
			// This column becomes sub-item 1, the index that GetSelectedFormulas reads.
			AddColumn(TrtMsg.Get(TrtMsg.Group.utilDotNet, 4646, "Doku-Text"));
			AddColumn(TrtMsg.Get(TrtMsg.Group.cadUIDotNet, 108, "Wert"));
			AddColumn(TrtMsg.Get(TrtMsg.Group.ar, 6171, "Berechnung"));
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
			// MgrAnalysisAcCalcStructureControlListViewFormulas
			// 
			this.SelectedIndexChanged += new System.EventHandler(this.MgrAnalysisAcCalcStructureControlListViewFormulas_SelectedIndexChanged);
			this.ResumeLayout(false);
		}

		private IContainer components;
		#endregion

		private void MgrAnalysisAcCalcStructureControlListViewFormulas_SelectedIndexChanged(object sender, EventArgs e)
		{
			// ListView raises SelectedIndexChanged for each item whose selection changes, so
			// moving the selection from one row to another runs the command twice.
			SystemUtil.ExecuteCommand("", 3000, ":khd-ar", 99, "acshow highlight_pat_by_formulas");
		}

		#region utilities

		/// <summary>
		/// determine the docu-text contained in the selected list view items
		/// </summary>
		/// <param name="docuTextList">filled out with the distinct docu-texts of the selected lines</param>
		/// <returns>count of docu-text, 0 if none</returns>
		internal int GetSelectedFormulas(out List<string> docuTextList)
		{
			docuTextList = new List<string>();

			foreach (ListViewItem item in SelectedItems)
			{
				// Rows with only the first column have no sub-item 1, so they are skipped instead
				// of throwing.
				if (item.SubItems.Count <= 1) continue;

				string docuText = item.SubItems[1].Text;
				if (String.IsNullOrEmpty(docuText)) continue;
				// Keeps first-seen order and compares ordinally. For example, selected rows with
				// texts A, empty, A, B give [A, B] and return 2.
				if (docuTextList.Contains(docuText)) continue;

				docuTextList.Add(docuText);
			}

			return docuTextList.Count;
		}

		#endregion
	}
}
