/*
 * Runs the main window of a tool that builds ZUGFeRD data from a CSV source or a sample, attaches
 * it to a copy of a source PDF, and shows the data embedded in a chosen PDF. The window passes the
 * conversion work to a converter and a data-source object, which both constructors create. Button
 * handlers fill path text boxes from file dialogs. WriteZUGFeRD then runs a chain of calls in
 * which each returns an Exception or null, and the first non-null result ends the chain and goes
 * to ShowError. A background task reloads the log grid every five seconds on the UI thread.
 * Ctrl+F1/F2/F3 hotkeys are registered in the constructor, handled in WndProc and released in
 * OnFormClosed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using NE4SO.SharedObject.Reflection;
using System.Reflection;

namespace NE4PonyConverter
{
    [Author("Max", "Beispiel")]
    public partial class MainFrm : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// One logger per class, named after the declaring type; ShowError, ShowInfo and
        /// ExecuteZUGFeRD write to it.
        /// </summary>
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Converter shared by every read and write path; both constructors create it, so no
        /// handler has to check for null.
        /// </summary>
        private LANTETOR.Logic.Pony.PonyConverter _pc;
        /// <summary>
        /// Reads the CSV data source into bytes for WriteZUGFeRD; both constructors create it as
        /// well.
        /// </summary>
        private LANTETOR.Logic.ZUGFeRDDataSourceFileClass _dataSource;

        /// <summary>
        /// Win32 call that binds a system-wide key combination to this window; a press then arrives
        /// as WM_HOTKEY with the id in WParam.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        /// <summary>
        /// Releases a hotkey by the same window handle and id that were used to register it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// Win32 modifier flag for the Ctrl key, passed as fsModifiers.
        /// </summary>
        const int MOD_CONTROL = 0x0002;
        const int MOD_SHIFT = 0x0004;

        /// <summary>
        /// Win32 message number for a registered hotkey press, tested in WndProc.
        /// </summary>
        const int WM_HOTKEY = 0x0312;

        /// <summary>
        /// Interactive constructor: InitializeComponent must run first, because every later step
        /// reads or writes designer-created controls.
        /// </summary>
        public MainFrm()
        {
            InitializeComponent();

            //Titel ermitteln
            Text = string.Format("{0} v. {1}", ProductName, ProductVersion);

            //create a new CultureInfo for de-DE and set it to the current culture
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("de-DE");
            // Sets the culture of the UI thread, so dates and numbers formatted on it follow
            // German conventions.
            Application.CurrentCulture = culture;

            // assembly attributes
            var descr = (from a in Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(
                                                                                                  AssemblyDescriptionAttribute)
                                                                                                 , false).OfType<
                                                                                                 AssemblyDescriptionAttribute>()
                         select a).FirstOrDefault();
            var strApplicationDescription = descr.Description;

            var copy = (from a in Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(
                                                                                                  AssemblyCopyrightAttribute)
                                                                                                 , false).OfType<
                                                                                                 AssemblyCopyrightAttribute>()
                        select a).FirstOrDefault();
            var strApplicationCopyright = copy.Copyright;

            var comp = (from a in Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(
                                                                                                  AssemblyCompanyAttribute)
                                                                                                 , false).OfType<
                                                                                                 AssemblyCompanyAttribute>()
                        select a).FirstOrDefault();
            var strApplicationCompany = comp.Company;

            // Each attribute value gets its own paragraph on the Info label, below a first line
            // made of product name and version.
            mlblInfo.Text = string.Format("{0} v.{1}\n\n{2}\n\n{3}\n\n{4}"
                        , ProductName
                        , ProductVersion
                        , strApplicationDescription
                        , strApplicationCopyright
                        , strApplicationCompany
                        );

            // in den Hauptreiter
            metroTabCtrl.SelectedTab = tabPageMain;

            // Anzeigeinit
            metroLblRenrValue.Text = metroTrackBarRenr.Value.ToString();
            // The designer sets the tab control to the Info page, so the line above switches to
            // the main page, and the label is synced once because ValueChanged does not fire for
            // the starting value.
            _pc = new LANTETOR.Logic.Pony.PonyConverter();
            _dataSource = new LANTETOR.Logic.ZUGFeRDDataSourceFileClass();

            // Komponenten deaktivieren
            metroCbxBereich.Enabled = false;
            // Company, date and number inputs stay visible but cannot be edited; Bereich is
            // disabled the same way.
            metroCbxFirma.Enabled = false;
            metroDateTimeRedat.Enabled = false;
            metroTrackBarRenr.Enabled = false;

            // Art mit Enum füllen
            metroCbxArt.DisplayMember = "Description";
            // The combo shows each item's Description and returns its enum value, which
            // WriteZUGFeRD casts back to the ZUGFeRD enum.
            metroCbxArt.ValueMember = "Value";

            // Each enum member is paired with the text of its DescriptionAttribute, and the list
            // is ordered by the underlying enum value, not by the text.
            metroCbxArt.DataSource = Enum.GetValues(typeof(LANTETOR.Logic.Pony.ZUGFeRD))
                .Cast<Enum>()
                .Select(value => new
                {
                    (value.GetType().GetField(value.ToString())
                        .GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false)
                            .SingleOrDefault() as System.ComponentModel.DescriptionAttribute).Description,
                    value
                })
                .OrderBy(item => item.value)
                .ToList();

            // Starts the five-second log refresh; this constructor call returns without waiting
            // for the loop.
            StartReadLogger();

            // Reading this.Handle creates the window handle if it does not exist yet, so the
            // hotkeys can be bound before the form is shown. Ids 1, 2 and 3 are the values WndProc
            // checks.
            RegisterHotKey(this.Handle, 1, MOD_CONTROL, (int)Keys.F1);
            RegisterHotKey(this.Handle, 2, MOD_CONTROL, (int)Keys.F2);
            RegisterHotKey(this.Handle, 3, MOD_CONTROL, (int)Keys.F3);
        }

        /// <summary>
        /// C# prefers an overload without omitted optional arguments, so new MainFrm() with no
        /// arguments calls the constructor above. This one builds no controls, registers no hotkeys
        /// and starts no log refresh; it only sets the culture and creates the two worker objects.
        /// </summary>
        public MainFrm(bool? batchstart = null)
        {
            //create a new CultureInfo for de-DE and set it to the current culture
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("de-DE");
            Application.CurrentCulture = culture;

            _pc = new LANTETOR.Logic.Pony.PonyConverter();
            _dataSource = new LANTETOR.Logic.ZUGFeRDDataSourceFileClass();
        }

        /// <summary>
        /// Runs when the form is closed, while the handle the hotkeys were registered with is
        /// still there.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The ids match the ones passed to RegisterHotKey in the interactive constructor.
            UnregisterHotKey(this.Handle, 1);
            UnregisterHotKey(this.Handle, 2);
            UnregisterHotKey(this.Handle, 3);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// async void lets the constructor start the loop and move on. The awaited task loops
        /// forever, so the code after the await is never reached.
        /// </summary>
        private async void StartReadLogger()
        {
            int interval = 5000; // 5 Sekunden
            // The loop runs on a worker thread and sleeps between passes. Invoke hands each
            // refresh to the UI thread, because the grid may only be touched there, and it waits
            // until that refresh is done.
            await Task.Factory.StartNew(() =>
            {
                // Der Thread läuft im Hintergrund endlos weiter
                while (true)
                {
                    // warte die einzustellenden Millisekunden
                    System.Threading.Thread.Sleep(interval);
                    // Steuerelement mit separater Routine aktuallisieren
                    this.Invoke(new Action(() => SetNewGridLogger()));
                }
            });
        }

        /// <summary>
        /// Rebuilds the log grid from scratch on each call: the full log is loaded, all rows and
        /// columns are dropped and re-added, and the previous cursor position is restored.
        /// </summary>
        private void SetNewGridLogger()
        {
            int gridrowindex, gridcolindex;

            LANTETOR.Logic.LogBaseClass logReader = new LANTETOR.Logic.LogBaseClass();
            List<LANTETOR.Logic.LogEntries> entries;
            logReader.LoadLog(out entries);

            // The cursor position is saved before clearing. Example: the cursor was on row 12,
            // column 3, and the reload gives 10 rows, so the cursor goes to row 9, column 3.
            if (mGrid.Rows.Count > 0)
            {
                gridrowindex = mGrid.CurrentCell.RowIndex;
                gridcolindex = mGrid.CurrentCell.ColumnIndex;
            }
            else
            {
                gridrowindex = 0;
                gridcolindex = 0;
            }
            // Columns are cleared along with the rows, so their order below is defined anew on
            // every refresh, and mGrid_CellContentDoubleClick reads cells by these positions.
            mGrid.Rows.Clear();
            mGrid.Columns.Clear();

            mGrid.Columns.Add("clItem", "ID");
            mGrid.Columns.Add("clTimestamp", "Zeit");
            mGrid.Columns.Add("clLevel", "Level");
            mGrid.Columns.Add("clThread", "Thread");
            mGrid.Columns.Add("clMessage", "Nachricht");
            mGrid.Columns.Add("clMaschineName", "Client");
            mGrid.Columns.Add("clClass", "Klasse");
            mGrid.Columns.Add("clColor", "Levelfarbe");
            // The hidden colour column gets no value from the row data below, because each row
            // supplies only the first seven cells.
            mGrid.Columns["clColor"].Visible = false;

            foreach (var item in entries)
            {
                mGrid.Rows.Add(
                                item.Item,
                                item.TimeStamp,
                                item.Level,
                                item.Thread,
                                item.Message,
                                item.MachineName,
                                item.Class
                                );
            }
            mGrid.RowHeadersVisible = false;
            mGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

            // The saved indices are reused; if the reloaded log has fewer rows, the last row is
            // selected.
            if (mGrid.Rows.Count > 0)
                mGrid.CurrentCell = mGrid[gridcolindex, Math.Min(gridrowindex, mGrid.Rows.Count - 1)];
        }
        /// <summary>
        /// Program.ShowError shows the error. The finally block still writes the fatal log entry if
        /// showing it throws.
        /// </summary>
        private void ShowError(Exception ex)
        {
            try
            {
                Program.ShowError(ex,this);
            }
            finally
            {
                logger.FatalFormat("Fehler: {0}", ex.Message);
            }
        }
        /// <summary>
        /// Asterisk has the same enum value as Information, and Exclamation the same as Warning, so
        /// information and warning boxes are logged at info and warn level. Question and Error
        /// boxes are shown but not logged.
        /// </summary>
        private void ShowInfo(string message, string header, MessageBoxButtons mbb, MessageBoxIcon mbi)
        {
            try
            {
               MetroFramework.MetroMessageBox.Show(this, message, header, mbb, mbi);
            }
            finally
            {
                if (mbi == MessageBoxIcon.Asterisk) logger.InfoFormat("Hinweis: {0}", message);
                if (mbi == MessageBoxIcon.Exclamation) logger.WarnFormat("Warning: {0}", message);
            }
        }
        /// <summary>
        /// Builds the ZUGFeRD XML, copies the source PDF to the target path and attaches the XML to
        /// the copy; a test type uses generated sample data instead of the CSV source.
        /// </summary>
        private void WriteZUGFeRD()
        {
            try
            {
                byte[] bDaten = null;
                Exception ex = null;
                bool bBeispiel = false;

                // A test type is recognised by "(Test)" in the displayed description. In that case
                // the CSV path is not read at all.
                if (metroCbxArt.Text.Contains("(Test)"))
                {
                    bBeispiel = true;
                }
                else
                {
                    // Each step runs only if the one before returned null. TranslateZUGFeRDCodec
                    // then replaces bDaten with its own output, and that output is the input for
                    // CreateZUGFeRDXML.
                    ex = _dataSource.ReadZUGFeRDDataSource(out bDaten, metroTbxDatenQuelle.Text, LANTETOR.Logic.DATATYPES.CSV);
                    if (ex == null)
                    {
                        ex = _pc.CheckZUGFeRD(bDaten, (LANTETOR.Logic.Pony.ZUGFeRD)metroCbxArt.SelectedValue);
                        if (ex == null)
                        {
                            ex = _pc.CheckZUGFeRDScheme(bDaten, (LANTETOR.Logic.Pony.ZUGFeRD)metroCbxArt.SelectedValue);
                            if (ex == null)
                            {
                                // getesteter und gültiger Entscheider
                                ex = _pc.TranslateZUGFeRDCodec(bDaten, out bDaten, (LANTETOR.Logic.Pony.ZUGFeRD)metroCbxArt.SelectedValue);
                            }
                        }
                    }
                }

                // hier geht es weiter
                if (ex == null)
                {
                    // Kopieren QuellPDF in ZielPDF und Attachment

                    // also Kopieren
                    System.IO.File.Copy(metroTbxPDFQuelle.Text, metroTbxPDFZiel.Text, true);

                    // The target file is already an overwritten copy of the source PDF at this
                    // point. If a later step fails, that plain copy stays on disk.
                    if (bBeispiel)
                    {
                        // The sample branch reports success through ShowInfo, so it is logged. The
                        // CSV branch below shows its message directly and writes no log entry.
                        ex = _pc.CreateSampleZUGFeRDXML(out bDaten, (LANTETOR.Logic.Pony.ZUGFeRD)metroCbxArt.SelectedValue);
                        if (ex == null)
                        {
                            ex = _pc.AddAttachment(metroTbxPDFZiel.Text, bDaten, LANTETOR.Logic.ATTACHMENTS.ZUGFeRD, (LANTETOR.Logic.Pony.ZUGFeRD)metroCbxArt.SelectedValue);
                            if (ex == null)
                            {
                                this.ShowInfo("Beispiel ZUGFeRD in PDF eingebettet!", "H I N W E I S", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                DialogResult answer = MetroFramework.MetroMessageBox.Show(this, "PDF öffnen?", "H I N W E I S", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (answer == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // Opens the target PDF with the program the shell associates
                                    // with the file type.
                                    System.Diagnostics.Process.Start(metroTbxPDFZiel.Text);
                                }
                            }
                            else
                            {
                                this.ShowError(ex);
                            }
                        }
                        else
                        {
                            this.ShowError(ex);
                        }
                    }
                    else
                    {
                        ex = _pc.CreateZUGFeRDXML(bDaten, out bDaten, (LANTETOR.Logic.Pony.ZUGFeRD)metroCbxArt.SelectedValue);
                        if (ex == null)
                        {
                            ex = _pc.AddAttachment(metroTbxPDFZiel.Text, bDaten, LANTETOR.Logic.ATTACHMENTS.ZUGFeRD, (LANTETOR.Logic.Pony.ZUGFeRD)metroCbxArt.SelectedValue);
                            if (ex == null)
                            {
                                MetroFramework.MetroMessageBox.Show(this, "ZUGFeRD in PDF eingebettet!", "H I N W E I S", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                DialogResult answer = MetroFramework.MetroMessageBox.Show(this, "PDF öffnen?", "H I N W E I S", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (answer == System.Windows.Forms.DialogResult.Yes)
                                {
                                    System.Diagnostics.Process.Start(metroTbxPDFZiel.Text);
                                }
                            }
                            else
                            {
                                this.ShowError(ex);
                            }
                        }
                        else
                        {
                            this.ShowError(ex);
                        }
                    }
                }
                else
                {
                    this.ShowError(ex);
                }
            }
            catch (Exception ex)
            {
                this.ShowError(ex);
            }

        }
        /// <summary>
        /// Shows the embedded ZUGFeRD content of a file the user picks. If the dialog is cancelled,
        /// FileName stays empty, File.Exists returns false, and the not-found warning appears.
        /// </summary>
        private void ReadZUGFeRD()
        {
            try
            {
                string strFile = string.Empty;
                string strMessage = string.Empty;

                System.Windows.Forms.OpenFileDialog fd = new System.Windows.Forms.OpenFileDialog();
                fd.ShowDialog();
                strFile = fd.FileName;

                if (System.IO.File.Exists(strFile))
                {
                    // A non-null message is shown as information even if an exception is also
                    // returned. Only a null message leads to ShowError with the returned
                    // exception.
                    Exception ex = _pc.ShowZUGFeRD(out strMessage, strFile);
                    if (strMessage != null)
                    {
                        this.ShowInfo(strMessage, "ZUGFeRD Inhalt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        this.ShowError(ex);
                    }
                }
                else
                    this.ShowInfo("Datei mit ZUGFeRD-Daten nicht gefunden.", "F E H L E R", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            catch (Exception ex)
            {
                this.ShowError(ex);
            }
        }
        /// <summary>
        /// Same as ReadZUGFeRD, but cancelling the dialog returns at once, and the chosen file is
        /// also opened in its associated program.
        /// </summary>
        private void ExecuteZUGFeRD()
        {
            try
            {
                string strFile = string.Empty;
                string strMessage = string.Empty;
                System.Windows.Forms.OpenFileDialog fd = new System.Windows.Forms.OpenFileDialog();
                if (fd.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                strFile = fd.FileName;
                // The chosen file is opened with its associated program before the existence
                // check.
                System.Diagnostics.Process.Start(strFile);

                if (System.IO.File.Exists(strFile))
                {
                    Exception ex = _pc.ShowZUGFeRD(out strMessage, strFile);
                    // As in ReadZUGFeRD, a null message shows and logs the returned exception.
                    if (strMessage != null) MetroFramework.MetroMessageBox.Show(this, strMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else this.ShowError(ex);
                }
                else MetroFramework.MetroMessageBox.Show(this, "Datei mit ZUGFeRD-Daten nicht gefunden.", "F E H L E R", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (Exception ex)
            {
                // This catch logs and shows the message directly instead of going through
                // ShowError.
                logger.FatalFormat("Fehler: {0}", ex.Message);
                MetroFramework.MetroMessageBox.Show(this, ex.Message, "F E H L E R", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each registered hotkey id triggers its own action. Every message, hotkeys included, is
        /// then passed on to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HOTKEY && (int)m.WParam == 1)//F1 -> Anleitung  
            {
                // The help file path is StartupPath plus a fixed relative path, the same one the
                // help button uses.
                System.Diagnostics.ProcessStartInfo startInfo =
                    new System.Diagnostics.ProcessStartInfo(string.Format("{0}{1}", System.Windows.Forms.Application.StartupPath, @"\Help\NE4PonyConverter.Hilfe.v.1.0.chm"));
                startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
                System.Diagnostics.Process.Start(startInfo);
            }
            if (m.Msg == WM_HOTKEY && (int)m.WParam == 2)//F2 -> Show 
                this.WindowState = FormWindowState.Normal;
            if (m.Msg == WM_HOTKEY && (int)m.WParam == 3)//F3 -> Hide
                this.WindowState = FormWindowState.Minimized;
            base.WndProc(ref m);
        }

        /// <summary>
        /// Keeps the number label in step with the slider after the first sync in the constructor.
        /// </summary>
        private void metroTrackBarRenr_ValueChanged(object sender, EventArgs e)
        {
            metroLblRenrValue.Text = metroTrackBarRenr.Value.ToString();
        }

        /// <summary>
        /// The dialog result is not checked, so cancelling writes the empty FileName and clears the
        /// text box. The two handlers below work the same way.
        /// </summary>
        private void metroBtnShowDialogDatenQuelle_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog fd = new System.Windows.Forms.OpenFileDialog();
            fd.Filter = "CSV|*.csv";
            fd.Title = "CSV auswählen";
            fd.ShowDialog();
            metroTbxDatenQuelle.Text = fd.FileName;
        }

        private void metroBtnShowDialogPDFQuelle_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog fd = new System.Windows.Forms.OpenFileDialog();
            fd.Filter = "PDF|*.pdf";
            fd.Title = "PDF auswählen";
            fd.ShowDialog();
            metroTbxPDFQuelle.Text = fd.FileName;
        }

        private void metroBtnShowDialogPDFZiel_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog sd = new System.Windows.Forms.SaveFileDialog();
            // All three filter entries match *.pdf; only the chosen path is taken from the dialog.
            sd.Filter = "PDF NE4Pony embedded ZUGFeRD|*.pdf|PDF NE4Pony embedded PDF/A|*.pdf|PDF|*.pdf";
            sd.Title = "Datei speichern";
            sd.ShowDialog();
            metroTbxPDFZiel.Text = sd.FileName;
        }

        private void metroBtnWriteZUGFeRD_Click(object sender, EventArgs e)
        {
            WriteZUGFeRD();
        }

        private void metroBtnReadZUGFeRD_Click(object sender, EventArgs e)
        {
            ReadZUGFeRD();
        }

        private void metroBtnReadZUGFeRDOpen_Click(object sender, EventArgs e)
        {
            ExecuteZUGFeRD();
        }

        private void metroBtnShowDialogDatenQuelleTest_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Uses the current cell's row rather than e.RowIndex. Cells 0 to 6 are read by position,
        /// so they must keep the column order set in SetNewGridLogger.
        /// </summary>
        private void mGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowindex = mGrid.CurrentCell.RowIndex;
            NE4PonyConverter.Class.Log log = new NE4PonyConverter.Class.Log();
            log.ID = mGrid.Rows[rowindex].Cells[0].Value.ToString();
            log.Timestamp = mGrid.Rows[rowindex].Cells[1].Value.ToString();
            log.Level = mGrid.Rows[rowindex].Cells[2].Value.ToString();
            log.Thread = mGrid.Rows[rowindex].Cells[3].Value.ToString();
            log.Message = mGrid.Rows[rowindex].Cells[4].Value.ToString();
            log.Machinename = mGrid.Rows[rowindex].Cells[5].Value.ToString();
            log.Class = mGrid.Rows[rowindex].Cells[6].Value.ToString();
            new NE4PonyConverter.Frms.LogViewer(log).ShowDialog();
        }

        /// <summary>
        /// Same action as the Ctrl+F1 hotkey in WndProc: opens the help file in a maximized window.
        /// </summary>
        private void mbtnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.ProcessStartInfo startInfo =
                new System.Diagnostics.ProcessStartInfo(string.Format("{0}{1}", System.Windows.Forms.Application.StartupPath, @"\Help\NE4PonyConverter.Hilfe.v.1.0.chm"));
            startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
            System.Diagnostics.Process.Start(startInfo);
        }
    }
}
