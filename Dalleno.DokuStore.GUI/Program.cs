using System;
using System.Windows.Forms;
using Dalleno.DokuStore.DAL;
using System.IO;
using Dalleno.DokuStore.GUI.GlobalDefinitions;
using System.Threading;
using Dalleno.DokuStore.GUI.Services;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Dalleno.DokuStore.GUI
{
    static class Program
    {
        /// <summary>
        /// Serves both as the mutex name and as the user environment variable name, so both must
        /// stay in step.
        /// </summary>
        static readonly string AppGUID = "11F651BC-6EAC-4650-B856-ABFF30683D56";

        /// <summary>
        /// Holt Fenster in den Vordergrund
        /// </summary>
        /// <param name="hWnd"></param>
        /// <returns></returns>
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Mutex mutex = null;

            // A second copy stops here, before settings are loaded or the database is touched.
            if (!CreateMutex(out mutex))
            {
                return;
            }

            // Handlers are attached before any form exists so startup errors in database setup are
            // shown too.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            // ---------------------------
 
            // Database-Provider initialisieren
            InitDatabaseProvider();

            // Runs after InitDatabaseProvider, which must first set the connection string.
            DatabaseHelper dbHelper = new DatabaseHelper();
            dbHelper.InitDatabase();

            // Einstellungen laden
            LoadSettings();

            // ---------------------------

            Application.Run(new MainForm());

            // ---------------------------

            // Einstellungen speichern
            AppSettingsManager.Instance.SaveSettings();

            // ---------------------------

            GC.KeepAlive(mutex);
        }

        /// <summary>
        /// Mutex erzeugen und ggf. bestehende Applikation in den Vordergrund holen.
        /// </summary>
        /// <param name="mutex"></param>
        /// <returns></returns>
        static bool CreateMutex(out Mutex mutex)
        {
            // Create Mutex to allow one instance of application:
            // Inspired by http://stackoverflow.com/questions/184084/how-to-force-c-sharp-net-app-to-run-only-one-instance-in-windows
            bool isNew = false;

            // The initial owner is false; only whether the named mutex already existed (isNew)
            // decides, so the single-instance check is per session namespace.
            mutex = new Mutex(false, AppGUID, out isNew);

            if (isNew)
            {
                // Store process info as environment variable
                Process process = System.Diagnostics.Process.GetCurrentProcess();
                string processId = process.Id.ToString();
                // The running process id is stored per user so a later start can find this window.
                Environment.SetEnvironmentVariable(AppGUID, processId, EnvironmentVariableTarget.User);
            }
            else
            {
                // Try to get existing process and bring window to front:
                string value = Environment.GetEnvironmentVariable(AppGUID, EnvironmentVariableTarget.User);
                Process process = null;
                int processId = -1;

                // If the variable is missing or not a number, process stays null and only the
                // error message is shown.
                if (int.TryParse(value, out processId))
                {
                    // GetProcessById throws if that process no longer runs, e.g. a stale id left
                    // from an earlier session; process then stays null.
                    try
                    {
                        process = Process.GetProcessById(processId);
                    }
                    catch (ArgumentException)
                    {
                    }
                }

                // A failed foreground switch, such as a zero MainWindowHandle, also leads to the
                // error message.
                if (process == null || !SetForegroundWindow(process.MainWindowHandle))
                {
                    MessageBox.Show("Anwendung kann nicht gestartet werden. Eine Instanz der Anwendung ist bereits gestartet!", 
                        "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


            }

            return isNew;
        }


        /// <summary>
        /// Initialisiert den DB-Provider
        /// </summary>
        static void InitDatabaseProvider()
        {
            string basePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            basePath = Path.Combine(basePath, WorkingDirectories.BASE_DATA_PATH);
            // CreateDirectory also creates the missing parent folders, so one call covers both
            // levels.
            if (!Directory.Exists(basePath))
            {
                Directory.CreateDirectory(basePath);
            }

            string dbName = Path.Combine(basePath, WorkingDirectories.DATABASE_NAME);
            string connectionString = string.Format(@"Data Source={0}", dbName);

            DbProvider.Instance.Init(connectionString);
        }

        /// <summary>
        /// Lädt gespeicherte Einstellungen
        /// </summary>
        static void LoadSettings()
        {
            AppSettingsManager.Instance.LoadSettings();
        }

        /// <summary>
        /// Fängt unbehandelte Exceptions ab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception ex = e.ExceptionObject as Exception;
            // ExceptionObject may not be an Exception, in which case ex is null here.
            string message = ex.Message;

            if (ex.InnerException != null)
            {
                message += " " + ex.InnerException.Message;
            }

            MessageBox.Show(message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Fängt unbehandelte Exceptions in der UI-Komponente ab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            string message = e.Exception.Message;

            if (e.Exception.InnerException != null)
            {
                message += " " + e.Exception.InnerException.Message;
            }

            MessageBox.Show(message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // UI-thread exceptions end the application after the message; non-UI exceptions only
            // show it.
            Application.Exit();
        }


    }
}
