/*
 * Starts the application. It turns on WinForms visual styles, deletes a per-user settings file
 * that fails to load, and logs every first-chance exception when logerrors.txt sits next to the
 * executable. It then declares DPI awareness and runs a single-instance application whose main
 * form is the tray form. App copies the first launch's command line into Information.Args. Later
 * launches hand their arguments to the running tray form through ProcessParameters. Any exception
 * that escapes startup goes to the console.
 */
using System;
using System.Configuration;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CalneVik
{
    class Global
    {

        /// <summary>
        /// Native user32 call. Its bool result is ignored where it is used.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
        private static extern bool SetProcessDPIAware();

        // for errors
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        [STAThread]
        static void Main(string[] args)
        {
            try
            {

                try
                {
                    // These calls must run before any window is created. A failure is swallowed so
                    // startup goes on.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                }
                catch (Exception)
                {
                }

                // fix error when the user settings file is corrupt
                try
                {
                    // Opening the per-user configuration parses the user settings file. A parse
                    // failure throws ConfigurationErrorsException, which carries the bad file's
                    // path.
                    Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                }

                catch (ConfigurationErrorsException ce)
                {
                    // If the file exists and is corrupted, delete the file
                    try
                    {
                        // Deleting the bad file keeps later settings access from failing on it
                        // again. If the delete fails, the error is ignored.
                        File.Delete(ce.Filename);
                    }
                    catch (Exception)
                    {
                    }
                }

                // The file is checked once at startup, so creating logerrors.txt later has no
                // effect until restart.
                if (File.Exists(Path.Combine(Application.StartupPath, "logerrors.txt")))
                {
                    // FirstChanceException fires for every thrown exception, even ones later
                    // caught, such as those swallowed in this file. The try keeps a logging
                    // failure from escaping the handler.
                    AppDomain.CurrentDomain.FirstChanceException += (sender, eventArgs) =>
                    {
                        try
                        {
                            logger.Error(eventArgs.Exception.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    };
                }

                // On a high DPI system with multiple monitors the system needs to know that we are DPI aware
                if (Environment.OSVersion.Version.Major >= 6) 
                {
                    SetProcessDPIAware();
                }

                // Run blocks until the tray form closes. A second launch passes its arguments to
                // this instance instead of opening another one.
                var app = new App();
                app.Run(args);
            }
            catch (Exception x)
            {
                Console.WriteLine(x.ToString());
            }

        }

        private class App : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
        {

            public App()
            {
                try
                {
                    Console.WriteLine("Debug: App");
                    // With IsSingleInstance set, later launches raise StartupNextInstance here
                    // rather than starting a new app.
                    this.IsSingleInstance = true;
                    this.EnableVisualStyles = true;
                    this.ShutdownStyle = Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
                    this.StartupNextInstance += new Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventHandler(SIApp_StartupNextInstance);
                } catch (Exception)
                {
                }
            }

            protected override void OnCreateMainForm()
            {
                try
                {
                    Console.WriteLine("Debug: OnCreateMainForm");
                    // The array is sized to the argument count, so it is empty, not null, when
                    // there are no arguments.
                    Information.Args = new string[CommandLineArgs.Count];
                    this.CommandLineArgs.CopyTo(Information.Args, 0);
                    Console.WriteLine("Debug: Args" + Information.Args.Length);
                    // The tray form is created minimized.
                    MainForm = new tray();
                    ((tray)MainForm).WindowState = FormWindowState.Minimized;
                } catch (Exception x) { Console.WriteLine(x.ToString()); }
            }

            protected void SIApp_StartupNextInstance(object sender, Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventArgs eventArgs)
            {
                try
                {
                    // Convert these arguments to pass to the invoke.
                    Console.WriteLine("Debug: SIApp_StartupNextInstance");
                    // The later launch's arguments are copied into a plain array for the invoke.
                    String[] newArgList = new String[eventArgs.CommandLine.Count];
                    eventArgs.CommandLine.CopyTo(newArgList, 0);

                    // Invoke ProcessParameters method.
                    object[] args = new object[2];
                    // The array order must match ProcessParametersDelegate: the form first, then
                    // the argument array.
                    args[0] = this.MainForm;
                    args[1] = newArgList;
                    // Invoke runs ProcessParameters synchronously on the thread that owns the
                    // form. Any failure, including a null MainForm, is swallowed.
                    MainForm.Invoke(new tray.ProcessParametersDelegate(((tray)MainForm).ProcessParameters), args);
                } catch (Exception)
                {
                }
            }
        }


    }
}
