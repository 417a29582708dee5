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
                RegistryKey rk = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_NATIVE_DOCUMENT_MODE");
                RegistryKey rk1 = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION");

                if (rk != null)
                {
                    try
                    {
                        rk.SetValue("ConfigurationSuit.exe", 8888, RegistryValueKind.DWord);
                        rk.SetValue("ConfigurationSuit.vshost.exe", 8888, RegistryValueKind.DWord);
                        rk1.SetValue("ConfigurationSuit.exe", 8888, RegistryValueKind.DWord);
                        rk1.SetValue("ConfigurationSuit.vshost.exe", 8888, RegistryValueKind.DWord);
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        rk.Close();
                        rk1.Close();
                    }
                }
            }
            catch (Exception)
            {
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmDocument());      
 
        }

       
    }
}
