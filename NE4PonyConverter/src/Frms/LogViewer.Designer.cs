namespace NE4PonyConverter.Frms
{
	partial class LogViewer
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
            this.metroLblID = new MetroFramework.Controls.MetroLabel();
            this.metroTbxID = new MetroFramework.Controls.MetroTextBox();
            this.metroLblTimestamp = new MetroFramework.Controls.MetroLabel();
            this.metroTbxTimestamp = new MetroFramework.Controls.MetroTextBox();
            this.metroLblLevel = new MetroFramework.Controls.MetroLabel();
            this.metroTbxLevel = new MetroFramework.Controls.MetroTextBox();
            this.metroLblThread = new MetroFramework.Controls.MetroLabel();
            this.metroTbxThread = new MetroFramework.Controls.MetroTextBox();
            this.metroLblMachinename = new MetroFramework.Controls.MetroLabel();
            this.metroTbxMachinename = new MetroFramework.Controls.MetroTextBox();
            this.metroLblClass = new MetroFramework.Controls.MetroLabel();
            this.metroTbxClass = new MetroFramework.Controls.MetroTextBox();
            this.metroLblMessage = new MetroFramework.Controls.MetroLabel();
            this.metroTbxMessage = new MetroFramework.Controls.MetroTextBox();
            this.metroBtnClose = new MetroFramework.Controls.MetroButton();
            this.SuspendLayout();
            // 
            // metroLblID
            // 
            this.metroLblID.AutoSize = true;
            this.metroLblID.Location = new System.Drawing.Point(23, 83);
            this.metroLblID.Name = "metroLblID";
            this.metroLblID.TabIndex = 0;
            this.metroLblID.Text = "ID";
            // 
            // metroTbxID
            // 
            this.metroTbxID.Location = new System.Drawing.Point(113, 80);
            this.metroTbxID.Name = "metroTbxID";
            this.metroTbxID.ReadOnly = true;
            this.metroTbxID.Size = new System.Drawing.Size(460, 23);
            this.metroTbxID.TabIndex = 1;
            this.metroTbxID.UseSelectable = true;
            // 
            // metroLblTimestamp
            // 
            this.metroLblTimestamp.AutoSize = true;
            this.metroLblTimestamp.Location = new System.Drawing.Point(23, 115);
            this.metroLblTimestamp.Name = "metroLblTimestamp";
            this.metroLblTimestamp.TabIndex = 2;
            this.metroLblTimestamp.Text = "Zeit";
            // 
            // metroTbxTimestamp
            // 
            this.metroTbxTimestamp.Location = new System.Drawing.Point(113, 112);
            this.metroTbxTimestamp.Name = "metroTbxTimestamp";
            this.metroTbxTimestamp.ReadOnly = true;
            this.metroTbxTimestamp.Size = new System.Drawing.Size(460, 23);
            this.metroTbxTimestamp.TabIndex = 3;
            this.metroTbxTimestamp.UseSelectable = true;
            // 
            // metroLblLevel
            // 
            this.metroLblLevel.AutoSize = true;
            this.metroLblLevel.Location = new System.Drawing.Point(23, 147);
            this.metroLblLevel.Name = "metroLblLevel";
            this.metroLblLevel.TabIndex = 4;
            this.metroLblLevel.Text = "Level";
            // 
            // metroTbxLevel
            // 
            this.metroTbxLevel.Location = new System.Drawing.Point(113, 144);
            this.metroTbxLevel.Name = "metroTbxLevel";
            this.metroTbxLevel.ReadOnly = true;
            this.metroTbxLevel.Size = new System.Drawing.Size(460, 23);
            this.metroTbxLevel.TabIndex = 5;
            this.metroTbxLevel.UseSelectable = true;
            // 
            // metroLblThread
            // 
            this.metroLblThread.AutoSize = true;
            this.metroLblThread.Location = new System.Drawing.Point(23, 179);
            this.metroLblThread.Name = "metroLblThread";
            this.metroLblThread.TabIndex = 6;
            this.metroLblThread.Text = "Thread";
            // 
            // metroTbxThread
            // 
            this.metroTbxThread.Location = new System.Drawing.Point(113, 176);
            this.metroTbxThread.Name = "metroTbxThread";
            this.metroTbxThread.ReadOnly = true;
            this.metroTbxThread.Size = new System.Drawing.Size(460, 23);
            this.metroTbxThread.TabIndex = 7;
            this.metroTbxThread.UseSelectable = true;
            // 
            // metroLblMachinename
            // 
            this.metroLblMachinename.AutoSize = true;
            this.metroLblMachinename.Location = new System.Drawing.Point(23, 211);
            this.metroLblMachinename.Name = "metroLblMachinename";
            this.metroLblMachinename.TabIndex = 8;
            this.metroLblMachinename.Text = "Client";
            // 
            // metroTbxMachinename
            // 
            this.metroTbxMachinename.Location = new System.Drawing.Point(113, 208);
            this.metroTbxMachinename.Name = "metroTbxMachinename";
            this.metroTbxMachinename.ReadOnly = true;
            this.metroTbxMachinename.Size = new System.Drawing.Size(460, 23);
            this.metroTbxMachinename.TabIndex = 9;
            this.metroTbxMachinename.UseSelectable = true;
            // 
            // metroLblClass
            // 
            this.metroLblClass.AutoSize = true;
            this.metroLblClass.Location = new System.Drawing.Point(23, 243);
            this.metroLblClass.Name = "metroLblClass";
            this.metroLblClass.TabIndex = 10;
            this.metroLblClass.Text = "Klasse";
            // 
            // metroTbxClass
            // 
            this.metroTbxClass.Location = new System.Drawing.Point(113, 240);
            this.metroTbxClass.Name = "metroTbxClass";
            this.metroTbxClass.ReadOnly = true;
            this.metroTbxClass.Size = new System.Drawing.Size(460, 23);
            this.metroTbxClass.TabIndex = 11;
            this.metroTbxClass.UseSelectable = true;
            // 
            // metroLblMessage
            // 
            this.metroLblMessage.AutoSize = true;
            this.metroLblMessage.Location = new System.Drawing.Point(23, 275);
            this.metroLblMessage.Name = "metroLblMessage";
            this.metroLblMessage.TabIndex = 12;
            this.metroLblMessage.Text = "Nachricht";
            // 
            // metroTbxMessage
            // 
            this.metroTbxMessage.Location = new System.Drawing.Point(113, 272);
            this.metroTbxMessage.Multiline = true;
            this.metroTbxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.metroTbxMessage.Name = "metroTbxMessage";
            this.metroTbxMessage.ReadOnly = true;
            this.metroTbxMessage.Size = new System.Drawing.Size(460, 200);
            this.metroTbxMessage.TabIndex = 13;
            this.metroTbxMessage.UseSelectable = true;
            // 
            // metroBtnClose
            // 
            this.metroBtnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.metroBtnClose.Location = new System.Drawing.Point(447, 481);
            this.metroBtnClose.Name = "metroBtnClose";
            this.metroBtnClose.Size = new System.Drawing.Size(126, 29);
            this.metroBtnClose.TabIndex = 14;
            this.metroBtnClose.Text = "Schließen";
            this.metroBtnClose.UseSelectable = true;
            this.metroBtnClose.Click += new System.EventHandler(this.metroBtnClose_Click);
            // 
            // LogViewer
            // 
            this.AcceptButton = this.metroBtnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 531);
            this.Controls.Add(this.metroLblID);
            this.Controls.Add(this.metroTbxID);
            this.Controls.Add(this.metroLblTimestamp);
            this.Controls.Add(this.metroTbxTimestamp);
            this.Controls.Add(this.metroLblLevel);
            this.Controls.Add(this.metroTbxLevel);
            this.Controls.Add(this.metroLblThread);
            this.Controls.Add(this.metroTbxThread);
            this.Controls.Add(this.metroLblMachinename);
            this.Controls.Add(this.metroTbxMachinename);
            this.Controls.Add(this.metroLblClass);
            this.Controls.Add(this.metroTbxClass);
            this.Controls.Add(this.metroLblMessage);
            this.Controls.Add(this.metroTbxMessage);
            this.Controls.Add(this.metroBtnClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogViewer";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Style = MetroFramework.MetroColorStyle.Green;
            this.Text = "Log-Eintrag";
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion

        private MetroFramework.Controls.MetroLabel metroLblID;
        private MetroFramework.Controls.MetroTextBox metroTbxID;
        private MetroFramework.Controls.MetroLabel metroLblTimestamp;
        private MetroFramework.Controls.MetroTextBox metroTbxTimestamp;
        private MetroFramework.Controls.MetroLabel metroLblLevel;
        private MetroFramework.Controls.MetroTextBox metroTbxLevel;
        private MetroFramework.Controls.MetroLabel metroLblThread;
        private MetroFramework.Controls.MetroTextBox metroTbxThread;
        private MetroFramework.Controls.MetroLabel metroLblMachinename;
        private MetroFramework.Controls.MetroTextBox metroTbxMachinename;
        private MetroFramework.Controls.MetroLabel metroLblClass;
        private MetroFramework.Controls.MetroTextBox metroTbxClass;
        private MetroFramework.Controls.MetroLabel metroLblMessage;
        private MetroFramework.Controls.MetroTextBox metroTbxMessage;
        private MetroFramework.Controls.MetroButton metroBtnClose;
    }
}
