/*
 * Checks that no process named Collector is running, reads the update service URI from app
 * settings, then builds an AppUpdater from it and two startup-relative paths. It calls
 * UpdateAndRun, waits one second, then calls CleanupTempData.
 */
using System;
using System.Linq;
using System.Threading;

using System.Configuration;
using System.Diagnostics;

using Telemetry.Utils.CommonUtils.Common;
using Telemetry.BL.Updater;

namespace Telemetry.Clients.CollectorUpdateClient
{
    static class Program
    {
        #region Constants
        const string TMP_PATH = "tmp";
        const string APP_PATH = "../Collector/";
        const string APP_EXE_NAME = "Collector";
        #endregion

        #region Main
        /// <summary>
        /// Any exception from MainFunc is caught and dropped, so failures end the program with no
        /// output and no error.
        /// </summary>
        static void Main(string[] args)
        {
            try
            {
                MainFunc();
            }
            catch (Exception)
            {
            }
        }

        static void MainFunc()
        {
            string appPath = PathHelper.CombineWithStartupPath(APP_PATH);
            string tmpPath = PathHelper.CombineWithStartupPath(TMP_PATH);

            // first check no collector app is running
            if (Process.GetProcesses().Any(x => x.ProcessName == APP_EXE_NAME))
            {
                Console.WriteLine("App 'Collector' is already running!");
                Console.WriteLine("Close app and try again.");
                return;
            }

            // check update
            //   Читаем из конфига
            string serviceUri = ConfigurationManager.AppSettings.Get("CollectorUpdateServiceUri");
            // AppSettings.Get returns null when the key is absent, so the run stops before any
            // updater is created.
            if (serviceUri == null)
            {
                Console.WriteLine("Failed to read service uri from app.config");
                return;
            }

            IUpdater updater = new AppUpdater(serviceUri, tmpPath, appPath, APP_EXE_NAME);
            updater.UpdateAndRun();

            // CleanupTempData runs only after UpdateAndRun has returned and this one-second pause
            // has passed.
            Thread.Sleep(1000);

            updater.CleanupTempData();
        }
        #endregion
    }

}
