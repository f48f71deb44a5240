using System;
using System.Linq;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VFP.Forms;
using VFP.Forms.Workspace;
using VFP.Workspace;
using VFP.Lib;
using VFP.Properties;

namespace VFP
{
    /// <summary>
    /// Entry point. It picks the run mode from the command-line flags or the license check, ensures
    /// the documents folder exists, and then runs the workspace form until it closes.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Thread.CurrentThread.Name = "Main Thread";

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            SelectMode(args);

            if (!Directory.Exists(AppConstants.DOCUMENTS_DIRECTORY))
            {
                Directory.CreateDirectory(AppConstants.DOCUMENTS_DIRECTORY);
            }

            WorkspaceManager2 workspaceManager;

            workspaceManager = new WorkspaceManager2();

            WorkspaceForm2 AEWorkspace;
            // AppStatus.UI is set before Run, because device handlers on background threads
            // marshal their message boxes through it.
            AEWorkspace = new WorkspaceForm2(workspaceManager);
            AppStatus.UI = AEWorkspace;
            Application.Run(AEWorkspace);

            // Exit is forced after the form closes, so threads that are still running cannot keep
            // the process alive.
            Environment.Exit(Environment.ExitCode);
        }

        /// <summary>
        /// Stores a workspace file named in the arguments as the one to load, then sets
        /// AppStatus.VFP_MODE from the flags or, without a flag, from the license check.
        /// </summary>
        internal static void SelectMode(string[] args)
        {
            // Arguments are lower-cased in place as the loop goes, so the mode checks below match
            // flags in any case. The first existing workspace file ends the loop, and any argument
            // after it is left as typed.
            for (int i = 0; i < args.Length; i++)
            {
                if (File.Exists(args[i]))
                {
                    if (args[i].EndsWith(".aewr") || args[i].EndsWith(".aew"))
                    {
                        // Quotes are stripped before the path is stored. Saving and then reloading
                        // makes the workspace form read the new path from disk.
                        Settings.Default.LastUsedWorkspaceFile = args[i].Replace("\"", "");
                        Settings.Default.Save();
                        Settings.Default.Reload();
                        break;
                    }
                }
                args[i] = args[i].ToLower();
            }

            // Customer flags win over monitor flags. With neither flag given, the mode comes from
            // the license result.
            if (args.Contains("-c") || args.Contains("-cust") || args.Contains("-customer"))
            {
                AppStatus.VFP_MODE = VFPMode.Customer;
            }
            else if (args.Contains("-m") || args.Contains("-mon") || args.Contains("-monitor"))
            {
                AppStatus.VFP_MODE = VFPMode.Monitor;
            }
            else
            {
                // Zero gives the full ALTEVEL mode and a positive result gives customer mode. A
                // negative result asks the user, and customer mode is used only if they choose OK.
                int licenseStatus = AEUtility.VerifyLicense();
                if (licenseStatus == 0)
                {
                    AppStatus.VFP_MODE = VFPMode.AE;
                }
                else if (licenseStatus > 0)
                {
                    AppStatus.VFP_MODE = VFPMode.Customer;
                }
                else
                {
                    if (AEMessageBox.Show(MessageStrings.NO_LICENSE_AVAILABLE, MessageButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        Environment.Exit(Environment.ExitCode);
                        return;
                    }
                    else
                    {
                        AppStatus.VFP_MODE = VFPMode.Customer;
                    }
                }
            }
        }
    }
}
