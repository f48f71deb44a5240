/*
 * Builds a timestamped zip of one device's state. A Run click reads the serial number, makes a
 * content folder under the Easy Button directory, fills it with tab files built from local
 * templates plus EEPROM data read from the device, adds a sectioned statistics text file, then
 * zips the folder and deletes it. Separately, a background thread mirrors chosen template folders
 * from the shared template path into a local copy, copying only files that are missing locally or
 * differ. The two flows meet at templateUpdateFlag: the UI thread sets and clears it, and the
 * worker polls it and clears it when it ends. GetTabFiles, CreateStatisticsFile and CreateZipFile
 * must run in that order, because the last one deletes the folder the first two fill.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using System.IO;
using System.IO.Compression;
using VFP.Forms.Logging;
using VFP.Forms.EEPROM;
using VFP.Lib;
using VFP.Tools;

namespace VFP.Forms.EasyButton
{
    public partial class EasyButtonForm : ElvoZo
    {
        /// <summary>
        /// Worker started by StartUpdateThread. It is kept so that a second start is skipped while
        /// it is alive, and so StopUpdateThread can join it.
        /// </summary>
        protected Thread TemplateUpdateThread { get; set; }
        /// <summary>
        /// True while a template copy is requested or running. The worker reads it once per folder,
        /// so clearing it from the UI thread stops the copy after the current folder finishes.
        /// </summary>
        protected bool templateUpdateFlag { get; set; }

        /// <summary>
        /// Filled through ref in GetTabFiles. The number and revision are joined, with no
        /// separator, to name the local template subfolder.
        /// </summary>
        protected string currentFirmwareNum;
        protected string currentFirmwareRev;
        /// <summary>
        /// Filled through ref by GetSerialNumber and used in the content folder name.
        /// </summary>
        protected int currentSerialNum;

        /// <summary>
        /// Output folder for one run, set in RunButton_Click. The three generation steps write into
        /// it or archive it.
        /// </summary>
        protected string contentFolderName { get; set; }
        protected string currentTimeStamp { get; set; }
        /// <summary>
        /// Local mirror root. Destination paths come from replacing the TAB_FILE_TEMPLATES_PATH
        /// prefix with this value.
        /// </summary>
        protected string localTabFileTemplateFolderName { get; set; } = AppConstants.DOCUMENTS_DIRECTORY + "Tab File Templates";
        protected string easyButtonFolderName { get; set; } = AppConstants.DOCUMENTS_DIRECTORY + "Easy Button";
        /// <summary>
        /// Byte order handed to every TabFile before it parses a template.
        /// </summary>
        protected Endian Endian { get; set; }      

        /// <summary>
        /// Supplies the serial number, firmware ids, EEPROM blocks and statistics lines. It is
        /// assigned only by the two-argument constructor.
        /// </summary>
        private IEasyButton device;

        #region Constructors
        public EasyButtonForm()
        {
            InitializeComponent();
        }

        public EasyButtonForm(IEasyButton _device, Endian _endian = Endian.Big)
        {
            InitializeComponent();
            device = _device;
            Endian = _endian;
        }
        #endregion

        #region Button Events
        protected virtual void UpdateTemplatesButton_Click(object sender, EventArgs e)
        {
            StartUpdateThread();
        }

        protected virtual void RunButton_Click(object sender, EventArgs e)
        {
            if (templateUpdateFlag)
            {
                // Answering No leaves the copy running and skips the run. Answering Yes joins the
                // worker before any device access.
                DialogResult answer = AEMessageBox.Show("Currently updating tab file template files. Do you wish to cancel the update?", MessageButtons.YesNo);
                if (answer != DialogResult.Yes)
                {
                    return;
                }
                StopUpdateThread();
            }
            // The quoted h, m and s are literal, so a run at 14:05:09 ends the suffix with
            // _14h05m09s.
            currentTimeStamp = DateTime.Now.ToString("_yyyy_MM_dd_HH'h'mm'm'ss's'");
            // Every device call in this class treats a nonzero return as failure. Here that ends
            // the run before any folder is created.
            if (device.GetSerialNumber(ref currentSerialNum) != 0)
            {
                AEMessageBox.Show("Failed to read device info");
                return;
            }
            // With serial 1234 this gives Easy Button\SN1234 followed by the timestamp suffix, so
            // two runs in different seconds never share a folder.
            contentFolderName = $"{easyButtonFolderName}\\SN{currentSerialNum}{currentTimeStamp}";
            if (!Directory.Exists(contentFolderName))
            {
                Directory.CreateDirectory(contentFolderName);
            }
            // GetTabFiles shows its own error boxes and returns without a result, so the
            // statistics file and the zip are still produced after a failure there.
            GetTabFiles();
            CreateStatisticsFile();
            CreateZipFile();
        }

        protected override void CloseButton_Click(object sender, EventArgs e)
        {
            // Hides instead of closing, so the form instance and its fields remain available to
            // show again.
            Hide();
        }
        #endregion

        protected virtual void StartUpdateThread()
        {
            TemplateFirmwareSelectForm tempForm = new TemplateFirmwareSelectForm();
            // Any result other than OK returns before the flag is touched, so a cancelled
            // selection starts nothing.
            if (tempForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Console.WriteLine("Starting Template Folder Update Thread");
            List<string> selectedFolders = tempForm.SelectedTemplateFolders;
            // The flag is set before the liveness check. If a worker is still alive, no new thread
            // starts and this selection is not used.
            templateUpdateFlag = true;

            if (TemplateUpdateThread == null || !TemplateUpdateThread.IsAlive)
            {
                // ParameterizedThreadStart passes the folder list as an object. IsBackground keeps
                // the worker from holding the process open on exit.
                TemplateUpdateThread = new Thread(new ParameterizedThreadStart(TemplateUpdateThreadRun));
                TemplateUpdateThread.IsBackground = true;
                TemplateUpdateThread.Start(selectedFolders);
            }
        }

        protected virtual void StopUpdateThread()
        {
            Console.WriteLine("Stopping Template Folder Update Thread");
            // Clearing the flag first lets the worker exit at its next folder check. Join then
            // blocks the UI thread until the current folder's copies finish.
            templateUpdateFlag = false;
            if (TemplateUpdateThread != null && TemplateUpdateThread.IsAlive)
            {
                // The worker updates the label with BeginInvoke, which does not wait, so it can
                // still finish while the UI thread is blocked here.
                TemplateUpdateThread.Join();
                StatusLabel.Text = "Template Update Stopped";
            }
        }

        protected virtual void TemplateUpdateThreadRun(object selectedFoldersObject)
        {
            List<string> selectedTemplateFolders = (List<string>)selectedFoldersObject;
            Console.WriteLine("Template Folder Update Thread running");
            Thread.CurrentThread.Name = "TemplateUpdateThread";
            try
            {
                foreach (var subFolderName in selectedTemplateFolders)
                {
                    // Polled per folder, not per file, so a stop takes effect only between
                    // folders.
                    if (!templateUpdateFlag)
                    {
                        return;
                    }
                    string statusText = "Updating Templates for " + subFolderName.Replace(AppConstants.TAB_FILE_TEMPLATES_PATH, "");
                    // The flag is checked again when the queued update runs. That keeps a late
                    // message from overwriting the "Template Update Stopped" text.
                    StatusLabel.BeginInvoke((MethodInvoker)(() =>
                    {
                        if (templateUpdateFlag)
                        {
                            StatusLabel.Text = statusText;
                        }
                    }));
                    // A folder with no .tab files at its top level is skipped, and no local folder
                    // is made for it.
                    string[] tabFilesPath = Directory.GetFiles(subFolderName, "*.tab", SearchOption.TopDirectoryOnly);
                    if (tabFilesPath.Length == 0)
                    {
                        continue;
                    }
                    // String replacement maps a path on the shared path such as <shared>\Dev\FW to
                    // <local root>\Dev\FW.
                    string localSubFolderName = subFolderName.Replace(AppConstants.TAB_FILE_TEMPLATES_PATH, localTabFileTemplateFolderName);
                    if (!Directory.Exists(localSubFolderName))
                    {
                        Directory.CreateDirectory(localSubFolderName);
                    }
                    foreach (string networkFileName in tabFilesPath)
                    {
                        string localFileName = networkFileName.Replace(AppConstants.TAB_FILE_TEMPLATES_PATH, localTabFileTemplateFolderName);
                        // Copies only when the local file is missing or its contents differ. The
                        // true argument overwrites a stale copy.
                        if (!File.Exists(localFileName) || !FileTools.FileEquals(networkFileName, localFileName))
                        {
                            File.Copy(networkFileName, localFileName, true);
                        }
                    }
                }
                // Reached only when the loop finishes. An early return after a stop skips this
                // message.
                StatusLabel.BeginInvoke((MethodInvoker)(() => StatusLabel.Text = "Template Update Complete"));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Template Folder Update Thread failed: " + ex.Message);
                // Any exception ends the whole update. Clearing the flag means Run will not offer
                // to cancel a thread that has already ended.
                templateUpdateFlag = false;
                return;
            }
            templateUpdateFlag = false;
            Console.WriteLine("Template Folder Update Thread complete");
        }

        protected virtual void GetTabFiles()
        {
            // The firmware number and revision are both needed before a template folder can be
            // chosen. Either failure ends tab generation.
            if (device.GetMainAppFirmwareNumber(ref currentFirmwareNum) != 0)
            {
                AEMessageBox.Show("Failed to read device info");
                return;
            }
            if (device.GetMainAppRevisionNumber(ref currentFirmwareRev) != 0)
            {
                AEMessageBox.Show("Failed to read device info");
                return;
            }
            // For example, number "X1" and revision "02" look for the local subfolder X102.
            string folderName = localTabFileTemplateFolderName + "\\" + currentFirmwareNum + currentFirmwareRev;
            if (!Directory.Exists(folderName))
            {
                AEMessageBox.Show("Failed to find template folder.\nPlease select the folder with the tab file templates for this device");
                // When that folder is missing, the user picks one, and the browser starts at the
                // local template root.
                TemplateFolderBrowserDialog.SelectedPath = localTabFileTemplateFolderName;
                if (TemplateFolderBrowserDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                folderName = TemplateFolderBrowserDialog.SelectedPath;
            }
            string[] tabFileNames = new string[0];
            // Repeats until the chosen folder holds .tab files or the user cancels the browser.
            do
            {
                tabFileNames = Directory.GetFiles(folderName, "*.tab", System.IO.SearchOption.TopDirectoryOnly);
                if (tabFileNames.Length == 0)
                {
                    AEMessageBox.Show("Error: Folder has no tab files.\nPlease select another folder");
                    if (TemplateFolderBrowserDialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    folderName = TemplateFolderBrowserDialog.SelectedPath;
                }
            } while (tabFileNames.Length == 0);
            foreach (var filename in tabFileNames)
            {
                TabFile tabFile = new TabFile();
                tabFile.Endian = Endian;

                var fi = new FileInfo(filename);
                // A nonzero result means the template did not parse. That file is skipped and the
                // rest are still processed.
                if (tabFile.ParseTabFile(filename) != 0)
                {
                    AEMessageBox.Show("Failed to parse template tab file " + fi.Name);
                    continue;
                }
                // This all runs on the UI thread, so Update forces a repaint that would otherwise
                // wait until the loop ends.
                StatusLabel.Text = $"Creating tab file for EEPROM Module {tabFile.ModuleID}-{tabFile.BlockOffset}";
                StatusLabel.Update();
                // A 248-byte buffer is passed by ref to the read. A failed read skips this module
                // silently, with no message.
                byte[] data = new byte[248];
                if (device.GetEEPROM(tabFile.ModuleID, tabFile.BlockOffset, ref data) != 0)
                {
                    continue;
                }
                if (!tabFile.SetEEPROMData(data))
                {
                    AEMessageBox.Show($"Failed to parse EEPROM Data from Module {tabFile.ModuleID}-{tabFile.BlockOffset}");
                    continue;
                }
                // Swapping the template folder for the content folder keeps the file name, so each
                // output tab file matches its template's name.
                string outputFilename = filename.Replace(folderName, contentFolderName);
                tabFile.CreateTabFile(outputFilename);
            }
            StatusLabel.Text = "Tab File Generation Complete";
            StatusLabel.Update();
        }

        protected virtual void CreateStatisticsFile()
        {
            string statisticsFilename = contentFolderName + "\\Statistics.txt";
            StatusLabel.Text = "Getting Device Statistics";
            StatusLabel.Update();
            List<string> statisticsOutput = new List<string>();
            statisticsOutput.Add("---------------DEVICE INFORMATION---------------");
            statisticsOutput.Add("");
            // Each section is a dashed header, a blank line, the device's lines, then a blank
            // line, written in this fixed order.
            statisticsOutput.AddRange(device.GetDeviceInfoStrings());
            statisticsOutput.Add("");
            statisticsOutput.Add("---------------SYSTEM STATISTICS---------------");
            statisticsOutput.Add("");
            statisticsOutput.AddRange(device.GetSystemStatisticsStrings());
            statisticsOutput.Add("");
            statisticsOutput.Add("---------------FAULT STATISTICS---------------");
            statisticsOutput.Add("");
            statisticsOutput.AddRange(device.GetFaultStatisticsStrings());
            statisticsOutput.Add("");
            statisticsOutput.Add("---------------WARNING STATISTICS---------------");
            statisticsOutput.Add("");
            statisticsOutput.AddRange(device.GetWarningStatisticsStrings());
            statisticsOutput.Add("");
            statisticsOutput.Add("---------------COLD PLATE STATISTICS---------------");
            statisticsOutput.Add("");
            statisticsOutput.AddRange(device.GetColdplateStatisticsStrings());
            statisticsOutput.Add("");
            statisticsOutput.Add("---------------PROCESS STATUS---------------");
            statisticsOutput.Add("");
            statisticsOutput.AddRange(device.GetProcessStatusStrings());
            statisticsOutput.Add("");
            File.WriteAllLines(statisticsFilename, statisticsOutput.ToArray());
            StatusLabel.Text = "Statistics File Generated";
            StatusLabel.Update();
        }

        /// <summary>
        /// Returns one string per variable, in input order. Data is fetched once per CmdID and
        /// reused, so variables with CmdIDs A, A, B cause two fetches. A reply of the single byte
        /// 0xFF, or any exception, yields an empty string. A failed fetch is not stored, so the
        /// next variable with that CmdID fetches again.
        /// </summary>
        public virtual List<string> GetLoggingValues(List<LoggingVariable> LoggingVariables)
        {
            var storedData = new Dictionary<string, byte[]>();
            var loggingOutput = new List<string>();
            foreach (LoggingVariable loggingVariable in LoggingVariables)
            {
                try
                {
                    if (!storedData.ContainsKey(loggingVariable.CmdID))
                    {
                        storedData[loggingVariable.CmdID] = loggingVariable.GetDataFunction();
                    }
                    if (storedData[loggingVariable.CmdID].Length == 1 && storedData[loggingVariable.CmdID][0] == 0xFF)
                    {
                        loggingOutput.Add("");
                        continue;
                    }
                    loggingOutput.Add(loggingVariable.ParseDataFunction(storedData[loggingVariable.CmdID]));
                }
                catch
                {
                    loggingOutput.Add("");
                    continue;
                }
            }
            return loggingOutput;
        }

        protected virtual void CreateZipFile()
        {
            // Creates a zip file in the Easy Button folder and deletes the content folder
            ZipFile.CreateFromDirectory(contentFolderName, contentFolderName + ".zip");
            // Recursive delete leaves only the archive. The label then reports the zip path, built
            // from the same folder name.
            Directory.Delete(contentFolderName, true);
            StatusLabel.Text = $"Contents saved to {contentFolderName}.zip";
            StatusLabel.Update();
        }

        protected virtual void OpenFolderButton_Click(object sender, EventArgs e)
        {
            // The folder is created only by a run, so before the first run there is nothing to
            // open.
            if (!Directory.Exists(easyButtonFolderName))
            {
                AEMessageBox.Show("Folder does not presently exist");
                return;
            }
            System.Diagnostics.Process.Start("explorer.exe", easyButtonFolderName);
        }

        public override void SetControlsEnabled(bool enabled)
        {
            base.SetControlsEnabled(enabled);
            // Run is disabled along with the base controls. The template and folder buttons are
            // not changed here.
            RunButton.Enabled = enabled;
        }
    }
}
