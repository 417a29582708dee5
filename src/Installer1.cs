/*
 * Marks this class as an installer that installation tools run.
 */
using System.ComponentModel;
using System.Configuration.Install;

namespace ConfigurationSuit
{
    [RunInstaller(true)]
    public partial class Installer1 : Installer
    {
        public Installer1()
        {
            InitializeComponent();
        }
    }
}
