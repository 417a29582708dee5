/*
 * Writes per-user browser feature-control registry values for the executable and its host-process
 * name, then opens the main document form. Registry failures are swallowed, so the form still
 * opens when the keys cannot be written.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ConfigurationSuit
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            //Registry Entries
            try
            {
                // CreateSubKey opens each key, creating it if it is absent, under the current
                // user's hive, so no machine-wide rights are needed.
                RegistryKey nativeDocumentModeKey = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_NATIVE_DOCUMENT_MODE");
                RegistryKey browserEmulationKey = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION");

                if (nativeDocumentModeKey != null)
                {
                    try
                    {
                        // The same DWORD value goes under both executable names in both keys, so
                        // running under the debugger's host process gets the same browser
                        // settings.
                        nativeDocumentModeKey.SetValue("ConfigurationSuit.exe", 8888, RegistryValueKind.DWord);
                        nativeDocumentModeKey.SetValue("ConfigurationSuit.vshost.exe", 8888, RegistryValueKind.DWord);
                        browserEmulationKey.SetValue("ConfigurationSuit.exe", 8888, RegistryValueKind.DWord);
                        browserEmulationKey.SetValue("ConfigurationSuit.vshost.exe", 8888, RegistryValueKind.DWord);
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // The keys are closed in finally, so their handles are released even when
                        // a write throws.
                        nativeDocumentModeKey.Close();
                        browserEmulationKey.Close();
                    }
                }
            }
            catch (Exception)
            {
            }

            // Visual-style and text-rendering defaults must be set before the first window is
            // created, which is why they come before Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmDocument());      
 
        }

       
    }
}
