// Stand-in for MetroModernUI (MetroFramework), which is not served here: the members that the
// program's forms use, handing on to plain Windows Forms.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroColorStyle { Blue, Green, Silver }

    public enum MetroThemeStyle { Light }

    public static class MetroMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        public MetroColorStyle Style { get; set; }
    }
}

namespace MetroFramework.Controls
{
    public class MetroTabControl : TabControl
    {
        public MetroColorStyle Style { get; set; }

        public bool UseSelectable { get; set; }
    }

    public class MetroButton : Button
    {
        public MetroColorStyle Style { get; set; }

        public MetroThemeStyle Theme { get; set; }

        public bool UseSelectable { get; set; }
    }

    public class MetroLabel : Label
    {
    }

    public class MetroTrackBar : TrackBar
    {
        public MetroTrackBar()
        {
            // The designer gives the track bar a transparent background.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }

    public class MetroDateTime : DateTimePicker
    {
    }

    public class MetroComboBox : ComboBox
    {
        public bool UseSelectable { get; set; }
    }

    public class MetroTextBox : TextBox
    {
        private readonly MetroButton _customButton = new MetroButton();

        public MetroButton CustomButton
        {
            get { return _customButton; }
        }

        public bool UseSelectable { get; set; }

        public Color WaterMarkColor { get; set; }

        public Font WaterMarkFont { get; set; }
    }

    public class MetroGrid : DataGridView
    {
        /// <summary>
        /// Mono's DataGridView raises CellDoubleClick but never CellContentDoubleClick: there a
        /// double click on a cell counts as one on its content.
        /// </summary>
        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (Type.GetType("Mono.Runtime") != null && e.RowIndex >= 0)
                OnCellContentDoubleClick(e);
        }
    }
}
