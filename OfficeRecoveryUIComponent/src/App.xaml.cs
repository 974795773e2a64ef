/*
 * Shows a splash window, sets up logging and caches the product name, then checks the command-line
 * arguments and whether another process with the same name is running. If either check fails, the
 * app shuts down with exit code 1. Otherwise StartupUri is pointed at MainWindow.xaml so WPF opens
 * the main window.
 */
using OfficeRecoveryUIComponent.Resources;
using OfficeRecoveryUIComponent.View;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Configuration;
using UIFrameworkUtils.Views;
using UIFrameworkUtils.Customizations;

namespace OfficeRecoveryUIComponent
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
        #region Cmdline Args

        /// <summary>
        /// Created and shown first in OnStartup so something is on screen while the startup checks
        /// run.
        /// </summary>
        private Splash GenericSplash = null;

        protected override void OnStartup(StartupEventArgs e)
        {
            GenericSplash = new Splash();
            GenericSplash.Show();

            // Applies the log4net configuration of App.config, once, before anything logs.
            new Common();
            // The open-file dialog takes its filter and title from here.
            ConfigurationSettings.m_strProductName = ConfigurationSettings.GetProductName();

            base.OnStartup(e);

            // Check for proper parameters
            bool boolAreParametersCorrect = AreParametersCorrect();

            // Check if instance already running
            bool boolIsInstanceAlreadyRunning = IsInstanceAlreadyRunning();

            // Shutdown(1) ends the app with exit code 1, and because StartupUri stays unset, no
            // main window is loaded.
            if (!boolAreParametersCorrect || boolIsInstanceAlreadyRunning)
            {
                Shutdown(1);
            }
            else
            {
                // Setting StartupUri inside OnStartup is still early enough for WPF to load the
                // window once startup returns.
                StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
            }
        }

        /// <summary>
        /// Returns true only when another instance exists and the warning dialog gives a true
        /// result; any exception is logged and counts as not running, so startup goes on.
        /// </summary>
        private bool IsInstanceAlreadyRunning()
        {
            bool boolReturn = false;
            try
            {
                if (CheckIfAppRunning())
                {
                    // Build message box params
                    DialogBoxParams objParams = new DialogBoxParams();
                    objParams.Level = DialogBoxLevel.Warning;
                    objParams.Mode = DialogBoxType.YesNo;
                    // The dialog's result is unboxed to bool, so a false answer lets this second
                    // instance keep starting.
                    if ((bool)DialogBox.ShowAlert(Strings.APP_ALREADY_RUNNING
                        , objParams
                         , ConfigurationSettings.GetThemeColor(ConfigurationSettings.GetProductName())
                         , ConfigurationSettings.m_strTextColor
                        , ConfigurationSettings.GetProductName(), ""))
                    {
                        boolReturn = true;
                    }
                }
            }
            catch (Exception oException)
            {
                Common.LogFile.Error(oException.Message);
                Common.LogFile.Error(oException.StackTrace);
            }
            return boolReturn;
        }


        #endregion Cmdline Args

        #region CheckIfAppRunning

        /// <summary>
        /// Counts every process sharing this executable's process name, this one included. For
        /// example, two processes named alike gives a length of 2, which means another copy is
        /// running; any failure to query processes yields false.
        /// </summary>
        private static bool CheckIfAppRunning()
        {
            try
            {
                string strProcessName = Process.GetCurrentProcess().ProcessName;


                Process[] procs = Process.GetProcessesByName(strProcessName);

                if (procs.Length > 1)
                    return true;

                return false;
            }
            catch (Exception)
            {
                return false;
            }

        }

        #endregion CheckIfAppRunning

        #region ParametersCorrect
        /// <summary>
        /// Environment.GetCommandLineArgs puts the executable path at index 0, so a length of 3
        /// means exactly two user arguments. A product name containing "Viewer" passes without any
        /// arguments.
        /// </summary>
        private bool AreParametersCorrect()
        {
            bool boolReturn = false;

            string[] arrCmdLineArgs = Environment.GetCommandLineArgs();

            string strProductName = ConfigurationSettings.GetProductName();

            if (arrCmdLineArgs.Length == 3)
                boolReturn = true;
            else if (strProductName.Contains(Strings.VIEWER))
                boolReturn = true;

            return boolReturn;
        }
        #endregion
    }
}
