/*
 * Second RunInstaller snap-in installer; its constructor only runs the designer's
 * InitializeComponent, which creates an empty component container.
 */
using System.ComponentModel;
using Microsoft.ManagementConsole;

namespace FenvoMexSettings
{
    [RunInstaller(true)]
    public partial class ProjectInstaller : SnapInInstaller
    {
        public ProjectInstaller()
            : base()
        {
            InitializeComponent();
        }
    }
}
