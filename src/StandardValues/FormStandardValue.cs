/*
 * Lets the user view and edit standard-value tables through ODBC grid controls placed in the
 * right-hand panel, chosen by the buttons on the left. The constructor loads the message lookup
 * table ar_text_std_msg; if that load fails it only sets closeCauseOfError, and the form closes
 * itself once it becomes visible. Each button handler first hides every grid with
 * SetStartSettings, then lays out one or more grids with SetGridView and picks their columns. All
 * grids share translationTable and take their connection from OdbcConnectionString.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet.UserControls;
using utilUIDotNet.Util;

namespace arDotNet.StandardValues
{
	public class FormStandardValue : utilUIDotNet.Forms.FormDialog
	{
		DataTable						translationTable;						

		UserControlOdbcDataGridView		gridViewPrimary;
		UserControlOdbcDataGridView		gridViewSecondary;
		UserControlRoomUseDataGridView	gridViewRoomUse;
		UserControlRoomCodeDataGridView	gridViewRoomCode;
		UserControlOdbcDataGridView		gridViewImpDoor;		
		UserControlOdbcDataGridView		gridViewImpWindow;		
		bool							closeCauseOfError;		// Aktuelle Konstruktorschleife verlassen und Form schließen, wenn Fehler auftritt
		private	IContainer				components;
		private Panel					panelBtns;
		private GroupBox				groupBoxImport;
		private Button					buttonCAD400Import;
		private GroupBox				groupBoxSewers;
		private Button					buttonSewer;
		private Button					buttonLineDim;
		private Button					buttonMaterial;
		private GroupBox				groupBoxStandardValues;
		private Button					buttonRoomUse;
		private Button					buttonDoor;
		private Button					buttonWindow;
		private Button					buttonWall;
		private Panel					panelDatabaseControls;



		/// <summary>
		/// The name is read from globals on every access, so a data source name changed after
		/// construction affects grids opened later.
		/// </summary>
		private string	OdbcConnectionString	{
			get	{
			return "Dsn=" + globals.DataSourceName;
			}
		}


		// -------------------------------------
		// Konstruktor
		// -------------------------------------
		public FormStandardValue() {
		InitializeComponent();
		this.Disposed += new EventHandler(this.FormStandardValue_Disposed);
		closeCauseOfError = false;

		// Nachschlagtabelle für Fehlermeldungen anlegen:
		OdbcDataAdapter objAdapter = new OdbcDataAdapter("Select * from ar_text_std_msg", OdbcConnectionString);
		new OdbcCommandBuilder(objAdapter);
		translationTable = new DataTable();

		try {
			// On an OdbcException the grid fields are never created, so the form relies on
			// FormStandardValue_VisibleChanged to close before any button can be used.
			objAdapter.Fill(translationTable);
		}
		catch (System.Data.Odbc.OdbcException objError) {
			MessageControl.ShowError(objError.Message, CutilDotNet.Translation.TrtMsg.Get(
					CutilDotNet.Translation.TrtMsg.Group.unknown, 6857, "Standardwerte"));
							// AppName
			closeCauseOfError = true;
			}

		// The four main grids are created once, hidden, and added to the panel; later clicks only
		// reposition, refill and show them. The import grids stay null until the import button
		// first needs them.
		if (!closeCauseOfError) {
			// In allen Panels, die die Übersichten anzeigen sollen, den Dataprovider anlegen
			// und UserControlGrids anlegen und einfügen
			gridViewPrimary = new UserControlOdbcDataGridView();
			gridViewPrimary.Visible = false;
			this.panelDatabaseControls.Controls.Add(gridViewPrimary);
			gridViewSecondary = new UserControlOdbcDataGridView();
			gridViewSecondary.Visible = false;
			this.panelDatabaseControls.Controls.Add(gridViewSecondary);
			gridViewRoomUse = new UserControlRoomUseDataGridView();
			gridViewRoomUse.Visible = false;
			this.panelDatabaseControls.Controls.Add(gridViewRoomUse);
			gridViewRoomCode = new UserControlRoomCodeDataGridView();
			gridViewRoomCode.Visible = false;
			this.panelDatabaseControls.Controls.Add(gridViewRoomCode);
			gridViewImpDoor = null;
			gridViewImpWindow = null;
			}
		}


		// Einstellungen für die DataGridView:
		private void SetGridViewCommons(UserControlDataGridView gridView, string table_name,
									int left, int top, int width, int height) {
			// Every grid is given the same translationTable loaded in the constructor. ShowTitle
			// is turned off here, so callers that want a title set it to true after this call.
			gridView.AllowUserToAddRows		= true;
			gridView.AllowUserToDeleteRows	= true;
			gridView.TranslationTable		= translationTable;

			// Titel setzen und anzeigen:
			gridView.TitleText				= table_name ;
			gridView.ShowTitle				= false;

			// Größe und Platzierung:
			gridView.Height					= height;
			gridView.Width					= width;
			gridView.Left					= left;
			gridView.Top					= top;
		}
		

		private void SetGridView(UserControlRoomUseDataGridView gridView, string table_name, 
									int left, int top, int width, int height, bool visible) {
			// Clear runs before the visibility check, so it is called when hiding a grid as well
			// as when showing it.
			gridView.Clear();
			if (visible) {
				SetGridViewCommons(gridView, table_name, left, top, width, height);
				gridView.ShowTitle = true;
				gridView.Fill();
				}
			gridView.Visible = visible;
		}


		private void SetGridView(UserControlOdbcDataGridView gridView, string table_name, 
									int left, int top, int width, int height, bool visible) {
			gridView.Clear();
			if (visible) {
				SetGridViewCommons(gridView, table_name, left, top, width, height);
				// Builds a fresh connection each time the view is opened, pointing the grid's
				// adapter at the chosen table; the one it had before is released.
				if (gridView.DataAdapter.SelectCommand != null)
					gridView.DataAdapter.SelectCommand.Connection.Dispose();
				// Each grid gets a new OdbcConnection for its SELECT. The table names come only
				// from string literals in this form.
				gridView.DataAdapter.SelectCommand = new OdbcCommand("Select * from " + 
										table_name, new OdbcConnection(OdbcConnectionString));
				// Daten auffüllen:
				gridView.Fill();
				}
			gridView.Visible = visible;
		}


		// Standard-Einstellungen für vom Anwender ausgewählte Datenbank-Tabelle setzen:
		private void SetStartSettings() {
			// The import grids may still be null if the import button has not been clicked yet.
			if (gridViewImpDoor != null)
				gridViewImpDoor.Visible = false;
			if (gridViewImpWindow != null)
				gridViewImpWindow.Visible = false;
			gridViewPrimary.Visible = false;
			gridViewSecondary.Visible = false;
			gridViewRoomUse.Visible = false;
			gridViewRoomCode.Visible = false;
		}


		// Die Ereignisprozedur zeigt die Tabelle im linken Panel an:
		private void buttonWall_Click(System.Object sender, System.EventArgs e) {
			SetStartSettings();
			// The left half of the panel is used, e.g. a client width of 495 gives a grid 247
			// pixels wide.
			SetGridView(gridViewPrimary, "ar_wall_std_width", 0, 0, 
				panelDatabaseControls.ClientRectangle.Width / 2,
				panelDatabaseControls.ClientRectangle.Height, true);
			gridViewPrimary.AddColumn(0);
		}


		// Die Ereignisprozedur zeigt die Tabelle im linken Panel an:
		private void buttonWindow_Click(System.Object sender, System.EventArgs e) {
			SetStartSettings();
			SetGridView(gridViewPrimary, "ar_window_std_width", 0, 0, 
				panelDatabaseControls.ClientRectangle.Width / 2,
				panelDatabaseControls.ClientRectangle.Height, true);
			gridViewPrimary.AddColumn(0);
			// gridViewPrimary.Right is only valid after the previous SetGridView call has set its
			// Left and Width. With a 495-pixel panel the second grid starts at 247, is 247 wide
			// and ends at 494, because integer division drops the odd pixel.
			SetGridView(gridViewSecondary, "ar_window_std_start", gridViewPrimary.Right, 0, 
				panelDatabaseControls.ClientRectangle.Width / 2,
				panelDatabaseControls.ClientRectangle.Height, true);
			gridViewSecondary.AddColumn(0);
		}


		// Die Ereignisprozedur zeigt die Tabelle im rechten Panel an:
		private void buttonDoor_Click(System.Object sender, System.EventArgs e) {
			SetStartSettings();
			SetGridView(gridViewPrimary, "ar_door_std_width", 0, 0, 
				panelDatabaseControls.ClientRectangle.Width / 2,
				panelDatabaseControls.ClientRectangle.Height, true);
			gridViewPrimary.AddColumn(0);
			// As with the window tables, the height grid is placed to the right of the width grid,
			// so the two calls must stay in this order.
			SetGridView(gridViewSecondary, "ar_door_std_height", gridViewPrimary.Right, 0, 
				panelDatabaseControls.ClientRectangle.Width / 2,
				panelDatabaseControls.ClientRectangle.Height, true);
			gridViewSecondary.AddColumn(0);
		}



		// Die Ereignisprozedur zeigt die Tabelle im rechten Panel an:
		private void buttonRoomUse_Click(System.Object sender, System.EventArgs e) {
			SetStartSettings();
			// Both room grids span the full width at half the height, e.g. 444 / 2 = 222, so the
			// code grid starts at gridViewRoomUse.Bottom = 222.
			SetGridView(gridViewRoomUse, "ar_room_use", 0, 0, 
				panelDatabaseControls.ClientRectangle.Width,
				(panelDatabaseControls.ClientRectangle.Height / 2), true);
			gridViewRoomUse.AddColumn(0);
			gridViewRoomUse.AddColumn(1);
			SetGridView(gridViewRoomCode, "ar_room_code", 0, gridViewRoomUse.Bottom, 
				panelDatabaseControls.ClientRectangle.Width,
				(panelDatabaseControls.ClientRectangle.Height / 2), true);
			gridViewRoomCode.AddColumn(0);
			gridViewRoomCode.AddColumn(1);
		}


		// Die Ereignisprozedur zeigt die Tabelle im linken Panel an:
		private void buttonMaterial_Click(System.Object sender, System.EventArgs e) {
			SetStartSettings();
			SetGridView(gridViewPrimary, "ar_bs_material", 0, 0,
				panelDatabaseControls.ClientRectangle.Width / 2,
				panelDatabaseControls.ClientRectangle.Height, true);
			gridViewPrimary.AddColumn(0);
		}


		// Die Ereignisprozedur zeigt die Tabelle im linken Panel an:
		private void buttonLineDim_Click(System.Object sender, System.EventArgs e) {
			SetStartSettings();
			SetGridView(gridViewPrimary, "ar_bs_line_dim", 0, 0,
				panelDatabaseControls.ClientRectangle.Width / 2,
				panelDatabaseControls.ClientRectangle.Height, true);
			gridViewPrimary.AddColumn(0);
		}


		// Die Ereignisprozedur zeigt die Tabelle an:
		private void buttonSewer_Click(System.Object sender, System.EventArgs e) {
			SetStartSettings();
			// The sewer table uses the whole panel. Only columns 1 through 5 are added; column 0
			// is not.
			SetGridView(gridViewPrimary, "ar_bs_sewer_dims", 0, 0,
				panelDatabaseControls.ClientRectangle.Width,
				panelDatabaseControls.ClientRectangle.Height, true);
			for (int index = 1; index <= 5; index++)
				gridViewPrimary.AddColumn(index);
		}


		// Die Ereignisprozedur zeigt die Tabellen an:
		private void buttonCAD400Import_Click(System.Object sender, System.EventArgs e) {
			SetStartSettings();
			// The panel is split into three rows, e.g. 444 / 3 = 148, which puts the door grid at
			// 0, the window grid at 148 and the symbol and wall grids at 296.
			int controlHeight = panelDatabaseControls.ClientRectangle.Height / 3;

			// Created on the first click and reused afterwards, so repeated clicks do not add
			// duplicate controls to the panel.
			if (gridViewImpDoor == null) {
				gridViewImpDoor = new UserControlOdbcDataGridView();
				panelDatabaseControls.Controls.Add(gridViewImpDoor);
				}

			if (gridViewImpWindow == null) {
				gridViewImpWindow = new UserControlOdbcDataGridView();
				panelDatabaseControls.Controls.Add(gridViewImpWindow);
				}

			SetGridView(gridViewImpDoor, "ar_imp_door", 0, 0, panelDatabaseControls.Width, controlHeight, true);
			// Set after SetGridView because SetGridViewCommons turns the title off.
			gridViewImpDoor.ShowTitle = true;
			gridViewImpDoor.AddAllColumns();

			SetGridView(gridViewImpWindow, "ar_imp_window", 0, gridViewImpDoor.Bottom, panelDatabaseControls.Width, controlHeight, true);
			gridViewImpWindow.ShowTitle = true;
			gridViewImpWindow.AddAllColumns();			

			SetGridView(gridViewPrimary, "ar_imp_doorsymbol", 0, gridViewImpWindow.Bottom, panelDatabaseControls.ClientRectangle.Width / 2,
							controlHeight, true);
			gridViewPrimary.ShowTitle = true;
			gridViewPrimary.AddColumn(1);
			gridViewPrimary.AddColumn(2);
			gridViewPrimary.AddColumn(3);

			SetGridView(gridViewSecondary, "ar_imp_wall", gridViewPrimary.Right, gridViewImpWindow.Bottom, panelDatabaseControls.ClientRectangle.Width / 2,
							controlHeight, true);
			gridViewSecondary.ShowTitle = true;
			// Set after SetGridView because SetGridViewCommons allows adding and deleting rows;
			// any later SetGridView call on this grid allows them again.
			gridViewSecondary.AllowUserToAddRows = false;
			gridViewSecondary.AllowUserToDeleteRows = false;
			gridViewSecondary.AddColumn(1);
			gridViewSecondary.AddColumn(2);
		}


		/// <summary>
		/// The constructor only records a failure in closeCauseOfError. The actual Close happens
		/// here, the first time the form becomes visible.
		/// </summary>
		private	void FormStandardValue_VisibleChanged(System.Object sender, System.EventArgs e) {
			if (Visible && closeCauseOfError)
				Close();
		}


		private	void FormStandardValue_Disposed(System.Object sender, System.EventArgs e) {
			// The constructor creates translationTable before the fill that may fail, so it is set
			// on the error path too.
			translationTable.Dispose();
		}


		// Vom Formular belegte Ressourcen inkl. aller Komponenten bereinigen:
		protected override void Dispose(bool disposing) {
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}


		// Erforderlich für den Windows Form-Designer !!
		private void InitializeComponent() {
		this.panelBtns = new System.Windows.Forms.Panel();
		this.groupBoxImport = new System.Windows.Forms.GroupBox();
		this.buttonCAD400Import = new System.Windows.Forms.Button();
		this.groupBoxSewers = new System.Windows.Forms.GroupBox();
		this.buttonSewer = new System.Windows.Forms.Button();
		this.buttonLineDim = new System.Windows.Forms.Button();
		this.buttonMaterial = new System.Windows.Forms.Button();
		this.groupBoxStandardValues = new System.Windows.Forms.GroupBox();
		this.buttonRoomUse = new System.Windows.Forms.Button();
		this.buttonDoor = new System.Windows.Forms.Button();
		this.buttonWindow = new System.Windows.Forms.Button();
		this.buttonWall = new System.Windows.Forms.Button();
		this.panelDatabaseControls = new System.Windows.Forms.Panel();
		this.panelBtns.SuspendLayout();
		this.groupBoxImport.SuspendLayout();
		this.groupBoxSewers.SuspendLayout();
		this.groupBoxStandardValues.SuspendLayout();
		this.SuspendLayout();
		// 
		// panelBtns
		// 
		this.panelBtns.Controls.Add(this.groupBoxImport);
		this.panelBtns.Controls.Add(this.groupBoxSewers);
		this.panelBtns.Controls.Add(this.groupBoxStandardValues);
		this.panelBtns.Dock = System.Windows.Forms.DockStyle.Left;
		this.panelBtns.Location = new System.Drawing.Point(0, 0);
		this.panelBtns.Name = "panelBtns";
		this.panelBtns.Size = new System.Drawing.Size(184, 444);
		this.panelBtns.TabIndex = 0;
		// 
		// groupBoxImport
		// 
		this.groupBoxImport.Controls.Add(this.buttonCAD400Import);
		this.groupBoxImport.Location = new System.Drawing.Point(12, 306);
		this.groupBoxImport.Name = "groupBoxImport";
		this.groupBoxImport.Size = new System.Drawing.Size(160, 61);
		this.groupBoxImport.TabIndex = 3;
		this.groupBoxImport.TabStop = false;
		this.groupBoxImport.Text = "CAD#10193#CAD400 Datenaustausch";
		// 
		// buttonCAD400Import
		// 
		this.buttonCAD400Import.Location = new System.Drawing.Point(23, 26);
		this.buttonCAD400Import.Name = "buttonCAD400Import";
		this.buttonCAD400Import.Size = new System.Drawing.Size(115, 23);
		this.buttonCAD400Import.TabIndex = 0;
		this.buttonCAD400Import.Text = "CAD#4741#Import";
		this.buttonCAD400Import.UseVisualStyleBackColor = true;
		this.buttonCAD400Import.Click += new System.EventHandler(this.buttonCAD400Import_Click);
		// 
		// groupBoxSewers
		// 
		this.groupBoxSewers.Controls.Add(this.buttonSewer);
		this.groupBoxSewers.Controls.Add(this.buttonLineDim);
		this.groupBoxSewers.Controls.Add(this.buttonMaterial);
		this.groupBoxSewers.Location = new System.Drawing.Point(12, 176);
		this.groupBoxSewers.Name = "groupBoxSewers";
		this.groupBoxSewers.Size = new System.Drawing.Size(160, 119);
		this.groupBoxSewers.TabIndex = 2;
		this.groupBoxSewers.TabStop = false;
		this.groupBoxSewers.Text = "AR#3659#Kanalisation";
		// 
		// buttonSewer
		// 
		this.buttonSewer.Location = new System.Drawing.Point(23, 84);
		this.buttonSewer.Name = "buttonSewer";
		this.buttonSewer.Size = new System.Drawing.Size(115, 23);
		this.buttonSewer.TabIndex = 2;
		this.buttonSewer.Text = "AR#4269#Schächte";
		this.buttonSewer.UseVisualStyleBackColor = true;
		this.buttonSewer.Click += new System.EventHandler(this.buttonSewer_Click);
		// 
		// buttonLineDim
		// 
		this.buttonLineDim.Location = new System.Drawing.Point(23, 55);
		this.buttonLineDim.Name = "buttonLineDim";
		this.buttonLineDim.Size = new System.Drawing.Size(115, 23);
		this.buttonLineDim.TabIndex = 1;
		this.buttonLineDim.Text = "AR#4270#Lichte Weiten";
		this.buttonLineDim.UseVisualStyleBackColor = true;
		this.buttonLineDim.Click += new System.EventHandler(this.buttonLineDim_Click);
		// 
		// buttonMaterial
		// 
		this.buttonMaterial.Location = new System.Drawing.Point(23, 26);
		this.buttonMaterial.Name = "buttonMaterial";
		this.buttonMaterial.Size = new System.Drawing.Size(115, 23);
		this.buttonMaterial.TabIndex = 0;
		this.buttonMaterial.Text = "AR#32#Materialien";
		this.buttonMaterial.UseVisualStyleBackColor = true;
		this.buttonMaterial.Click += new System.EventHandler(this.buttonMaterial_Click);
		// 
		// groupBoxStandardValues
		// 
		this.groupBoxStandardValues.Controls.Add(this.buttonRoomUse);
		this.groupBoxStandardValues.Controls.Add(this.buttonDoor);
		this.groupBoxStandardValues.Controls.Add(this.buttonWindow);
		this.groupBoxStandardValues.Controls.Add(this.buttonWall);
		this.groupBoxStandardValues.Location = new System.Drawing.Point(12, 22);
		this.groupBoxStandardValues.Name = "groupBoxStandardValues";
		this.groupBoxStandardValues.Size = new System.Drawing.Size(160, 148);
		this.groupBoxStandardValues.TabIndex = 0;
		this.groupBoxStandardValues.TabStop = false;
		this.groupBoxStandardValues.Text = "CAD#6857#Standardwerte";
		// 
		// buttonRoomUse
		// 
		this.buttonRoomUse.Location = new System.Drawing.Point(23, 113);
		this.buttonRoomUse.Name = "buttonRoomUse";
		this.buttonRoomUse.Size = new System.Drawing.Size(115, 23);
		this.buttonRoomUse.TabIndex = 3;
		this.buttonRoomUse.Text = "AR#4271#Raum-Nutzung";
		this.buttonRoomUse.UseVisualStyleBackColor = true;
		this.buttonRoomUse.Click += new System.EventHandler(this.buttonRoomUse_Click);
		// 
		// buttonDoor
		// 
		this.buttonDoor.Location = new System.Drawing.Point(23, 84);
		this.buttonDoor.Name = "buttonDoor";
		this.buttonDoor.Size = new System.Drawing.Size(115, 23);
		this.buttonDoor.TabIndex = 2;
		this.buttonDoor.Text = "AR#624#Türen";
		this.buttonDoor.UseVisualStyleBackColor = true;
		this.buttonDoor.Click += new System.EventHandler(this.buttonDoor_Click);
		// 
		// buttonWindow
		// 
		this.buttonWindow.Location = new System.Drawing.Point(23, 55);
		this.buttonWindow.Name = "buttonWindow";
		this.buttonWindow.Size = new System.Drawing.Size(115, 23);
		this.buttonWindow.TabIndex = 1;
		this.buttonWindow.Text = "AR#3120#Fenster##Architektur";
		this.buttonWindow.UseVisualStyleBackColor = true;
		this.buttonWindow.Click += new System.EventHandler(this.buttonWindow_Click);
		// 
		// buttonWall
		// 
		this.buttonWall.Location = new System.Drawing.Point(23, 26);
		this.buttonWall.Name = "buttonWall";
		this.buttonWall.Size = new System.Drawing.Size(115, 23);
		this.buttonWall.TabIndex = 0;
		this.buttonWall.Text = "AR#590#Wände";
		this.buttonWall.UseVisualStyleBackColor = true;
		this.buttonWall.Click += new System.EventHandler(this.buttonWall_Click);
		// 
		// panelDatabaseControls
		// 
		this.panelDatabaseControls.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panelDatabaseControls.Location = new System.Drawing.Point(184, 0);
		this.panelDatabaseControls.Name = "panelDatabaseControls";
		this.panelDatabaseControls.Size = new System.Drawing.Size(495, 444);
		this.panelDatabaseControls.TabIndex = 1;
		// 
		// FormStandardValue
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(679, 444);
		this.Controls.Add(this.panelDatabaseControls);
		this.Controls.Add(this.panelBtns);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FormStandardValue";
		this.ShowCentered = true;
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.Text = "CAD#6857#Standardwerte";
		this.VisibleChanged += new System.EventHandler(this.FormStandardValue_VisibleChanged);
		this.panelBtns.ResumeLayout(false);
		this.groupBoxImport.ResumeLayout(false);
		this.groupBoxSewers.ResumeLayout(false);
		this.groupBoxStandardValues.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	}
}
