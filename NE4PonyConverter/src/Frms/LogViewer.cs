using System;

namespace NE4PonyConverter.Frms
{
    /// <summary>
    /// Shows every field of one log entry.
    /// </summary>
    public partial class LogViewer : MetroFramework.Forms.MetroForm
    {
        public LogViewer(NE4PonyConverter.Class.Log log)
        {
            InitializeComponent();

            metroTbxID.Text = log.ID;
            metroTbxTimestamp.Text = log.Timestamp;
            metroTbxLevel.Text = log.Level;
            metroTbxThread.Text = log.Thread;
            metroTbxMachinename.Text = log.Machinename;
            metroTbxClass.Text = log.Class;
            // The message may hold several lines; the text box shows them as lines.
            metroTbxMessage.Text = log.Message.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }

        private void metroBtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
