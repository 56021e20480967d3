using System;
using System.Windows.Forms;

namespace NE4PonyConverter
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            log4net.Config.XmlConfigurator.Configure();
            // MainFrm sets de-DE through Application.CurrentCulture, which has no effect under
            // mono; the thread's culture makes the program run de-DE there as well.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainFrm());
        }

        /// <summary>
        /// Shows the error's message to the user.
        /// </summary>
        public static void ShowError(Exception ex, IWin32Window owner)
        {
            MetroFramework.MetroMessageBox.Show(owner, ex.Message, "F E H L E R", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
