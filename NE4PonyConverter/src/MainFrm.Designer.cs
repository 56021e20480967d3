using System.Windows.Forms;

namespace NE4PonyConverter
{
	partial class MainFrm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.metroTabCtrl = new MetroFramework.Controls.MetroTabControl();
            this.tabPageMain = new System.Windows.Forms.TabPage();
            this.metroBtnShowDialogDatenQuelleTest = new MetroFramework.Controls.MetroButton();
            this.metroBtnReadZUGFeRDOpen = new MetroFramework.Controls.MetroButton();
            this.metroLblRenrValue = new MetroFramework.Controls.MetroLabel();
            this.metroLblRedat = new MetroFramework.Controls.MetroLabel();
            this.metroLblFirma = new MetroFramework.Controls.MetroLabel();
            this.metroLblBereich = new MetroFramework.Controls.MetroLabel();
            this.metroTrackBarRenr = new MetroFramework.Controls.MetroTrackBar();
            this.metroDateTimeRedat = new MetroFramework.Controls.MetroDateTime();
            this.metroCbxFirma = new MetroFramework.Controls.MetroComboBox();
            this.metroCbxBereich = new MetroFramework.Controls.MetroComboBox();
            this.metroBtnShowDialogPDFZiel = new MetroFramework.Controls.MetroButton();
            this.metroBtnShowDialogPDFQuelle = new MetroFramework.Controls.MetroButton();
            this.metroBtnShowDialogDatenQuelle = new MetroFramework.Controls.MetroButton();
            this.metroBtnReadZUGFeRD = new MetroFramework.Controls.MetroButton();
            this.metroBtnWriteZUGFeRD = new MetroFramework.Controls.MetroButton();
            this.metroLblArt = new MetroFramework.Controls.MetroLabel();
            this.metroCbxArt = new MetroFramework.Controls.MetroComboBox();
            this.metroTbxPDFZiel = new MetroFramework.Controls.MetroTextBox();
            this.metroTbxPDFQuelle = new MetroFramework.Controls.MetroTextBox();
            this.metroTbxDatenQuelle = new MetroFramework.Controls.MetroTextBox();
            this.metroLblPDFZiel = new MetroFramework.Controls.MetroLabel();
            this.metroLblPDFQuelle = new MetroFramework.Controls.MetroLabel();
            this.metroLblDatenQuelle = new MetroFramework.Controls.MetroLabel();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.mGrid = new MetroFramework.Controls.MetroGrid();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.mlblInfo = new MetroFramework.Controls.MetroLabel();
            this.mbtnHelp = new MetroFramework.Controls.MetroButton();
            this.metroTabCtrl.SuspendLayout();
            this.tabPageMain.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGrid)).BeginInit();
            this.tabPageInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroTabCtrl
            // 
            this.metroTabCtrl.Controls.Add(this.tabPageMain);
            this.metroTabCtrl.Controls.Add(this.tabPageLog);
            this.metroTabCtrl.Controls.Add(this.tabPageInfo);
            this.metroTabCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTabCtrl.Location = new System.Drawing.Point(20, 60);
            this.metroTabCtrl.Name = "metroTabCtrl";
            this.metroTabCtrl.SelectedIndex = 2;
            this.metroTabCtrl.Size = new System.Drawing.Size(760, 520);
            this.metroTabCtrl.Style = MetroFramework.MetroColorStyle.Silver;
            this.metroTabCtrl.TabIndex = 0;
            this.metroTabCtrl.UseSelectable = true;
            // 
            // tabPageMain
            // 
            this.tabPageMain.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPageMain.Controls.Add(this.metroBtnShowDialogDatenQuelleTest);
            this.tabPageMain.Controls.Add(this.metroBtnReadZUGFeRDOpen);
            this.tabPageMain.Controls.Add(this.metroLblRenrValue);
            this.tabPageMain.Controls.Add(this.metroLblRedat);
            this.tabPageMain.Controls.Add(this.metroLblFirma);
            this.tabPageMain.Controls.Add(this.metroLblBereich);
            this.tabPageMain.Controls.Add(this.metroTrackBarRenr);
            this.tabPageMain.Controls.Add(this.metroDateTimeRedat);
            this.tabPageMain.Controls.Add(this.metroCbxFirma);
            this.tabPageMain.Controls.Add(this.metroCbxBereich);
            this.tabPageMain.Controls.Add(this.metroBtnShowDialogPDFZiel);
            this.tabPageMain.Controls.Add(this.metroBtnShowDialogPDFQuelle);
            this.tabPageMain.Controls.Add(this.metroBtnShowDialogDatenQuelle);
            this.tabPageMain.Controls.Add(this.metroBtnReadZUGFeRD);
            this.tabPageMain.Controls.Add(this.metroBtnWriteZUGFeRD);
            this.tabPageMain.Controls.Add(this.metroLblArt);
            this.tabPageMain.Controls.Add(this.metroCbxArt);
            this.tabPageMain.Controls.Add(this.metroTbxPDFZiel);
            this.tabPageMain.Controls.Add(this.metroTbxPDFQuelle);
            this.tabPageMain.Controls.Add(this.metroTbxDatenQuelle);
            this.tabPageMain.Controls.Add(this.metroLblPDFZiel);
            this.tabPageMain.Controls.Add(this.metroLblPDFQuelle);
            this.tabPageMain.Controls.Add(this.metroLblDatenQuelle);
            this.tabPageMain.Location = new System.Drawing.Point(4, 38);
            this.tabPageMain.Name = "tabPageMain";
            this.tabPageMain.Size = new System.Drawing.Size(752, 478);
            this.tabPageMain.TabIndex = 0;
            this.tabPageMain.Text = "Konvertierung";
            // 
            // metroBtnShowDialogDatenQuelleTest
            // 
            this.metroBtnShowDialogDatenQuelleTest.Location = new System.Drawing.Point(601, 176);
            this.metroBtnShowDialogDatenQuelleTest.Name = "metroBtnShowDialogDatenQuelleTest";
            this.metroBtnShowDialogDatenQuelleTest.Size = new System.Drawing.Size(126, 29);
            this.metroBtnShowDialogDatenQuelleTest.TabIndex = 22;
            this.metroBtnShowDialogDatenQuelleTest.Text = "Datenquelle testen";
            this.metroBtnShowDialogDatenQuelleTest.UseSelectable = true;
            this.metroBtnShowDialogDatenQuelleTest.Visible = false;
            this.metroBtnShowDialogDatenQuelleTest.Click += new System.EventHandler(this.metroBtnShowDialogDatenQuelleTest_Click);
            // 
            // metroBtnReadZUGFeRDOpen
            // 
            this.metroBtnReadZUGFeRDOpen.Location = new System.Drawing.Point(345, 425);
            this.metroBtnReadZUGFeRDOpen.Name = "metroBtnReadZUGFeRDOpen";
            this.metroBtnReadZUGFeRDOpen.Size = new System.Drawing.Size(223, 50);
            this.metroBtnReadZUGFeRDOpen.TabIndex = 21;
            this.metroBtnReadZUGFeRDOpen.Text = "PDF öffnen und ZUGFeRD verarbeiten";
            this.metroBtnReadZUGFeRDOpen.UseSelectable = true;
            this.metroBtnReadZUGFeRDOpen.Click += new System.EventHandler(this.metroBtnReadZUGFeRDOpen_Click);
            // 
            // metroLblRenrValue
            // 
            this.metroLblRenrValue.AutoSize = true;
            this.metroLblRenrValue.Location = new System.Drawing.Point(128, 134);
            this.metroLblRenrValue.Name = "metroLblRenrValue";
            this.metroLblRenrValue.Size = new System.Drawing.Size(119, 19);
            this.metroLblRenrValue.TabIndex = 11;
            this.metroLblRenrValue.Text = "metroLblRenrValue";
            // 
            // metroLblRedat
            // 
            this.metroLblRedat.AutoSize = true;
            this.metroLblRedat.Location = new System.Drawing.Point(13, 78);
            this.metroLblRedat.Name = "metroLblRedat";
            this.metroLblRedat.Size = new System.Drawing.Size(109, 19);
            this.metroLblRedat.TabIndex = 2;
            this.metroLblRedat.Text = "Rechnungsdatum";
            // 
            // metroLblFirma
            // 
            this.metroLblFirma.AutoSize = true;
            this.metroLblFirma.Location = new System.Drawing.Point(13, 43);
            this.metroLblFirma.Name = "metroLblFirma";
            this.metroLblFirma.Size = new System.Drawing.Size(43, 19);
            this.metroLblFirma.TabIndex = 1;
            this.metroLblFirma.Text = "Firma";
            // 
            // metroLblBereich
            // 
            this.metroLblBereich.AutoSize = true;
            this.metroLblBereich.Location = new System.Drawing.Point(13, 8);
            this.metroLblBereich.Name = "metroLblBereich";
            this.metroLblBereich.Size = new System.Drawing.Size(52, 19);
            this.metroLblBereich.TabIndex = 0;
            this.metroLblBereich.Text = "Bereich";
            // 
            // metroTrackBarRenr
            // 
            this.metroTrackBarRenr.BackColor = System.Drawing.Color.Transparent;
            this.metroTrackBarRenr.Location = new System.Drawing.Point(128, 108);
            this.metroTrackBarRenr.Name = "metroTrackBarRenr";
            this.metroTrackBarRenr.Size = new System.Drawing.Size(417, 23);
            this.metroTrackBarRenr.TabIndex = 10;
            this.metroTrackBarRenr.Text = "metroTrackBar1";
            this.metroTrackBarRenr.ValueChanged += new System.EventHandler(this.metroTrackBarRenr_ValueChanged);
            // 
            // metroDateTimeRedat
            // 
            this.metroDateTimeRedat.Location = new System.Drawing.Point(128, 73);
            this.metroDateTimeRedat.MinimumSize = new System.Drawing.Size(0, 29);
            this.metroDateTimeRedat.Name = "metroDateTimeRedat";
            this.metroDateTimeRedat.Size = new System.Drawing.Size(417, 29);
            this.metroDateTimeRedat.TabIndex = 9;
            // 
            // metroCbxFirma
            // 
            this.metroCbxFirma.FormattingEnabled = true;
            this.metroCbxFirma.ItemHeight = 23;
            this.metroCbxFirma.Items.AddRange(new object[] {
            "1"});
            this.metroCbxFirma.Location = new System.Drawing.Point(128, 38);
            this.metroCbxFirma.Name = "metroCbxFirma";
            this.metroCbxFirma.Size = new System.Drawing.Size(417, 29);
            this.metroCbxFirma.TabIndex = 8;
            this.metroCbxFirma.UseSelectable = true;
            // 
            // metroCbxBereich
            // 
            this.metroCbxBereich.FormattingEnabled = true;
            this.metroCbxBereich.ItemHeight = 23;
            this.metroCbxBereich.Items.AddRange(new object[] {
            "ABR",
            "LS"});
            this.metroCbxBereich.Location = new System.Drawing.Point(128, 3);
            this.metroCbxBereich.Name = "metroCbxBereich";
            this.metroCbxBereich.Size = new System.Drawing.Size(417, 29);
            this.metroCbxBereich.TabIndex = 7;
            this.metroCbxBereich.UseSelectable = true;
            // 
            // metroBtnShowDialogPDFZiel
            // 
            this.metroBtnShowDialogPDFZiel.Location = new System.Drawing.Point(551, 246);
            this.metroBtnShowDialogPDFZiel.Name = "metroBtnShowDialogPDFZiel";
            this.metroBtnShowDialogPDFZiel.Size = new System.Drawing.Size(30, 29);
            this.metroBtnShowDialogPDFZiel.TabIndex = 17;
            this.metroBtnShowDialogPDFZiel.Text = "...";
            this.metroBtnShowDialogPDFZiel.UseSelectable = true;
            this.metroBtnShowDialogPDFZiel.Click += new System.EventHandler(this.metroBtnShowDialogPDFZiel_Click);
            // 
            // metroBtnShowDialogPDFQuelle
            // 
            this.metroBtnShowDialogPDFQuelle.Location = new System.Drawing.Point(551, 211);
            this.metroBtnShowDialogPDFQuelle.Name = "metroBtnShowDialogPDFQuelle";
            this.metroBtnShowDialogPDFQuelle.Size = new System.Drawing.Size(30, 29);
            this.metroBtnShowDialogPDFQuelle.TabIndex = 15;
            this.metroBtnShowDialogPDFQuelle.Text = "...";
            this.metroBtnShowDialogPDFQuelle.UseSelectable = true;
            this.metroBtnShowDialogPDFQuelle.Click += new System.EventHandler(this.metroBtnShowDialogPDFQuelle_Click);
            // 
            // metroBtnShowDialogDatenQuelle
            // 
            this.metroBtnShowDialogDatenQuelle.Location = new System.Drawing.Point(551, 176);
            this.metroBtnShowDialogDatenQuelle.Name = "metroBtnShowDialogDatenQuelle";
            this.metroBtnShowDialogDatenQuelle.Size = new System.Drawing.Size(30, 29);
            this.metroBtnShowDialogDatenQuelle.TabIndex = 13;
            this.metroBtnShowDialogDatenQuelle.Text = "...";
            this.metroBtnShowDialogDatenQuelle.UseSelectable = true;
            this.metroBtnShowDialogDatenQuelle.Click += new System.EventHandler(this.metroBtnShowDialogDatenQuelle_Click);
            // 
            // metroBtnReadZUGFeRD
            // 
            this.metroBtnReadZUGFeRD.Location = new System.Drawing.Point(179, 425);
            this.metroBtnReadZUGFeRD.Name = "metroBtnReadZUGFeRD";
            this.metroBtnReadZUGFeRD.Size = new System.Drawing.Size(160, 50);
            this.metroBtnReadZUGFeRD.TabIndex = 20;
            this.metroBtnReadZUGFeRD.Text = "ZUGFeRD auslesen";
            this.metroBtnReadZUGFeRD.UseSelectable = true;
            this.metroBtnReadZUGFeRD.Click += new System.EventHandler(this.metroBtnReadZUGFeRD_Click);
            // 
            // metroBtnWriteZUGFeRD
            // 
            this.metroBtnWriteZUGFeRD.Location = new System.Drawing.Point(13, 425);
            this.metroBtnWriteZUGFeRD.Name = "metroBtnWriteZUGFeRD";
            this.metroBtnWriteZUGFeRD.Size = new System.Drawing.Size(160, 50);
            this.metroBtnWriteZUGFeRD.TabIndex = 19;
            this.metroBtnWriteZUGFeRD.Text = "ZUGFeRD einbetten";
            this.metroBtnWriteZUGFeRD.UseSelectable = true;
            this.metroBtnWriteZUGFeRD.Click += new System.EventHandler(this.metroBtnWriteZUGFeRD_Click);
            // 
            // metroLblArt
            // 
            this.metroLblArt.AutoSize = true;
            this.metroLblArt.Location = new System.Drawing.Point(13, 287);
            this.metroLblArt.Name = "metroLblArt";
            this.metroLblArt.Size = new System.Drawing.Size(28, 19);
            this.metroLblArt.TabIndex = 6;
            this.metroLblArt.Text = "Art";
            // 
            // metroCbxArt
            // 
            this.metroCbxArt.FormattingEnabled = true;
            this.metroCbxArt.ItemHeight = 23;
            this.metroCbxArt.Location = new System.Drawing.Point(128, 281);
            this.metroCbxArt.Name = "metroCbxArt";
            this.metroCbxArt.Size = new System.Drawing.Size(417, 29);
            this.metroCbxArt.TabIndex = 18;
            this.metroCbxArt.UseSelectable = true;
            // 
            // metroTbxPDFZiel
            // 
            this.metroTbxPDFZiel.CustomButton.Image = null;
            this.metroTbxPDFZiel.CustomButton.Location = new System.Drawing.Point(389, 1);
            this.metroTbxPDFZiel.CustomButton.Name = "";
            this.metroTbxPDFZiel.CustomButton.Size = new System.Drawing.Size(27, 27);
            this.metroTbxPDFZiel.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroTbxPDFZiel.CustomButton.TabIndex = 1;
            this.metroTbxPDFZiel.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroTbxPDFZiel.CustomButton.UseSelectable = true;
            this.metroTbxPDFZiel.CustomButton.Visible = false;
            this.metroTbxPDFZiel.Lines = new string[0];
            this.metroTbxPDFZiel.Location = new System.Drawing.Point(128, 246);
            this.metroTbxPDFZiel.MaxLength = 32767;
            this.metroTbxPDFZiel.Name = "metroTbxPDFZiel";
            this.metroTbxPDFZiel.PasswordChar = '\0';
            this.metroTbxPDFZiel.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTbxPDFZiel.SelectedText = "";
            this.metroTbxPDFZiel.SelectionLength = 0;
            this.metroTbxPDFZiel.SelectionStart = 0;
            this.metroTbxPDFZiel.ShortcutsEnabled = true;
            this.metroTbxPDFZiel.Size = new System.Drawing.Size(417, 29);
            this.metroTbxPDFZiel.TabIndex = 16;
            this.metroTbxPDFZiel.UseSelectable = true;
            this.metroTbxPDFZiel.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.metroTbxPDFZiel.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroTbxPDFQuelle
            // 
            this.metroTbxPDFQuelle.CustomButton.Image = null;
            this.metroTbxPDFQuelle.CustomButton.Location = new System.Drawing.Point(389, 1);
            this.metroTbxPDFQuelle.CustomButton.Name = "";
            this.metroTbxPDFQuelle.CustomButton.Size = new System.Drawing.Size(27, 27);
            this.metroTbxPDFQuelle.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroTbxPDFQuelle.CustomButton.TabIndex = 1;
            this.metroTbxPDFQuelle.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroTbxPDFQuelle.CustomButton.UseSelectable = true;
            this.metroTbxPDFQuelle.CustomButton.Visible = false;
            this.metroTbxPDFQuelle.Lines = new string[0];
            this.metroTbxPDFQuelle.Location = new System.Drawing.Point(128, 211);
            this.metroTbxPDFQuelle.MaxLength = 32767;
            this.metroTbxPDFQuelle.Name = "metroTbxPDFQuelle";
            this.metroTbxPDFQuelle.PasswordChar = '\0';
            this.metroTbxPDFQuelle.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTbxPDFQuelle.SelectedText = "";
            this.metroTbxPDFQuelle.SelectionLength = 0;
            this.metroTbxPDFQuelle.SelectionStart = 0;
            this.metroTbxPDFQuelle.ShortcutsEnabled = true;
            this.metroTbxPDFQuelle.Size = new System.Drawing.Size(417, 29);
            this.metroTbxPDFQuelle.TabIndex = 14;
            this.metroTbxPDFQuelle.UseSelectable = true;
            this.metroTbxPDFQuelle.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.metroTbxPDFQuelle.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroTbxDatenQuelle
            // 
            this.metroTbxDatenQuelle.CustomButton.Image = null;
            this.metroTbxDatenQuelle.CustomButton.Location = new System.Drawing.Point(389, 1);
            this.metroTbxDatenQuelle.CustomButton.Name = "";
            this.metroTbxDatenQuelle.CustomButton.Size = new System.Drawing.Size(27, 27);
            this.metroTbxDatenQuelle.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.metroTbxDatenQuelle.CustomButton.TabIndex = 1;
            this.metroTbxDatenQuelle.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.metroTbxDatenQuelle.CustomButton.UseSelectable = true;
            this.metroTbxDatenQuelle.CustomButton.Visible = false;
            this.metroTbxDatenQuelle.Lines = new string[0];
            this.metroTbxDatenQuelle.Location = new System.Drawing.Point(128, 176);
            this.metroTbxDatenQuelle.MaxLength = 32767;
            this.metroTbxDatenQuelle.Name = "metroTbxDatenQuelle";
            this.metroTbxDatenQuelle.PasswordChar = '\0';
            this.metroTbxDatenQuelle.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.metroTbxDatenQuelle.SelectedText = "";
            this.metroTbxDatenQuelle.SelectionLength = 0;
            this.metroTbxDatenQuelle.SelectionStart = 0;
            this.metroTbxDatenQuelle.ShortcutsEnabled = true;
            this.metroTbxDatenQuelle.Size = new System.Drawing.Size(417, 29);
            this.metroTbxDatenQuelle.TabIndex = 12;
            this.metroTbxDatenQuelle.UseSelectable = true;
            this.metroTbxDatenQuelle.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.metroTbxDatenQuelle.WaterMarkFont = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Pixel);
            // 
            // metroLblPDFZiel
            // 
            this.metroLblPDFZiel.AutoSize = true;
            this.metroLblPDFZiel.Location = new System.Drawing.Point(13, 251);
            this.metroLblPDFZiel.Name = "metroLblPDFZiel";
            this.metroLblPDFZiel.Size = new System.Drawing.Size(60, 19);
            this.metroLblPDFZiel.TabIndex = 5;
            this.metroLblPDFZiel.Text = "Ziel-PDF";
            // 
            // metroLblPDFQuelle
            // 
            this.metroLblPDFQuelle.AutoSize = true;
            this.metroLblPDFQuelle.Location = new System.Drawing.Point(13, 216);
            this.metroLblPDFQuelle.Name = "metroLblPDFQuelle";
            this.metroLblPDFQuelle.Size = new System.Drawing.Size(70, 19);
            this.metroLblPDFQuelle.TabIndex = 4;
            this.metroLblPDFQuelle.Text = "Quell-PDF";
            // 
            // metroLblDatenQuelle
            // 
            this.metroLblDatenQuelle.AutoSize = true;
            this.metroLblDatenQuelle.Location = new System.Drawing.Point(13, 181);
            this.metroLblDatenQuelle.Name = "metroLblDatenQuelle";
            this.metroLblDatenQuelle.Size = new System.Drawing.Size(78, 19);
            this.metroLblDatenQuelle.TabIndex = 3;
            this.metroLblDatenQuelle.Text = "Datenquelle";
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.mGrid);
            this.tabPageLog.Location = new System.Drawing.Point(4, 38);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Size = new System.Drawing.Size(752, 478);
            this.tabPageLog.TabIndex = 3;
            this.tabPageLog.Text = "Log";
            // 
            // mGrid
            // 
            this.mGrid.AllowUserToAddRows = false;
            this.mGrid.AllowUserToDeleteRows = false;
            this.mGrid.AllowUserToResizeRows = false;
            this.mGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.mGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.mGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.mGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(136)))), ((int)(((byte)(136)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.mGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.mGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mGrid.EnableHeadersVisualStyles = false;
            this.mGrid.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.mGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.mGrid.Location = new System.Drawing.Point(0, 0);
            this.mGrid.Name = "mGrid";
            this.mGrid.ReadOnly = true;
            this.mGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(17)))), ((int)(((byte)(17)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.mGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.mGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.mGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mGrid.Size = new System.Drawing.Size(752, 478);
            this.mGrid.TabIndex = 0;
            this.mGrid.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mGrid_CellContentDoubleClick);
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tabPageInfo.Controls.Add(this.mbtnHelp);
            this.tabPageInfo.Controls.Add(this.mlblInfo);
            this.tabPageInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPageInfo.Location = new System.Drawing.Point(4, 38);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Size = new System.Drawing.Size(752, 478);
            this.tabPageInfo.TabIndex = 2;
            this.tabPageInfo.Text = "Info";
            // 
            // mlblInfo
            // 
            this.mlblInfo.AutoSize = true;
            this.mlblInfo.Location = new System.Drawing.Point(122, 20);
            this.mlblInfo.Name = "mlblInfo";
            this.mlblInfo.Size = new System.Drawing.Size(459, 19);
            this.mlblInfo.TabIndex = 0;
            this.mlblInfo.Text = "Konvertierung PDF Rechnungen nach ZUGFeRD kompatible PDF Rechnungen";
            this.mlblInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // mbtnHelp
            // 
            this.mbtnHelp.Location = new System.Drawing.Point(293, 278);
            this.mbtnHelp.Name = "mbtnHelp";
            this.mbtnHelp.Size = new System.Drawing.Size(126, 29);
            this.mbtnHelp.TabIndex = 1;
            this.mbtnHelp.Text = "Hilfe öffnen...";
            this.mbtnHelp.UseSelectable = true;
            this.mbtnHelp.Click += new System.EventHandler(this.mbtnHelp_Click);
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.metroTabCtrl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainFrm";
            this.Style = MetroFramework.MetroColorStyle.Green;
            this.Text = "MainFrm";
            this.metroTabCtrl.ResumeLayout(false);
            this.tabPageMain.ResumeLayout(false);
            this.tabPageMain.PerformLayout();
            this.tabPageLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGrid)).EndInit();
            this.tabPageInfo.ResumeLayout(false);
            this.tabPageInfo.PerformLayout();
            this.ResumeLayout(false);

		}

        #endregion

        private MetroFramework.Controls.MetroTabControl metroTabCtrl;
        private TabPage tabPageMain;
        private MetroFramework.Controls.MetroButton metroBtnShowDialogPDFZiel;
        private MetroFramework.Controls.MetroButton metroBtnShowDialogPDFQuelle;
        private MetroFramework.Controls.MetroButton metroBtnShowDialogDatenQuelle;
        private MetroFramework.Controls.MetroButton metroBtnReadZUGFeRD;
        private MetroFramework.Controls.MetroButton metroBtnWriteZUGFeRD;
        private MetroFramework.Controls.MetroLabel metroLblArt;
        private MetroFramework.Controls.MetroComboBox metroCbxArt;
        private MetroFramework.Controls.MetroTextBox metroTbxPDFZiel;
        private MetroFramework.Controls.MetroTextBox metroTbxPDFQuelle;
        private MetroFramework.Controls.MetroTextBox metroTbxDatenQuelle;
        private MetroFramework.Controls.MetroLabel metroLblPDFZiel;
        private MetroFramework.Controls.MetroLabel metroLblPDFQuelle;
        private MetroFramework.Controls.MetroLabel metroLblDatenQuelle;
        private MetroFramework.Controls.MetroLabel metroLblRenrValue;
        private MetroFramework.Controls.MetroLabel metroLblRedat;
        private MetroFramework.Controls.MetroLabel metroLblFirma;
        private MetroFramework.Controls.MetroLabel metroLblBereich;
        private MetroFramework.Controls.MetroTrackBar metroTrackBarRenr;
        private MetroFramework.Controls.MetroDateTime metroDateTimeRedat;
        private MetroFramework.Controls.MetroComboBox metroCbxFirma;
        private MetroFramework.Controls.MetroComboBox metroCbxBereich;
        private MetroFramework.Controls.MetroButton metroBtnReadZUGFeRDOpen;
        private TabPage tabPageInfo;
        private MetroFramework.Controls.MetroButton metroBtnShowDialogDatenQuelleTest;
        private TabPage tabPageLog;
        private MetroFramework.Controls.MetroGrid mGrid;
        private MetroFramework.Controls.MetroButton mbtnHelp;
        private MetroFramework.Controls.MetroLabel mlblInfo;
    }
}
