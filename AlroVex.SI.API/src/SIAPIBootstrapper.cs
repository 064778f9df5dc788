/*
 * Makes sure one WPF Application object exists for the API, reusing Application.Current when a
 * host already has one, then reads registry data, sets the DataDirectory value and sets up and
 * acquires licensing. The whole sequence runs only while app is still null, so later calls do
 * nothing.
 */
using System;
using System.IO;
using System.Windows;
using System.Text;
using System.Data;
using Microsoft.Win32;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using AlroVex.Licensing;
using static AlroVex.Licensing.SILicensing;
using AlroVex.SI.Resources;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    static class SIAPIBootstrapper
    {
        public static Application app = null;

        public static void Initialise()
        {
            // only do this if this hasn't already been set up by the GUI
            if (app == null)
            {
                if (Application.Current != null)
                    app = Application.Current;
                else
                {
                    app = new Application();
                    // Explicit shutdown keeps the created Application from closing on its own.
                    app.ShutdownMode = ShutdownMode.OnExplicitShutdown;
                }

                ReadRegistryData();

                AppDomain.CurrentDomain.SetData("DataDirectory", ResourceDatabaseFolder);

                SetupLicensing();
                AcquireLicense();
            }
        }

        public static bool IsLicensed { get { return SILicensing.IsLicensed; } }
    }
}
