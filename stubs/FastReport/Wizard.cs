// Stand-in for FastReport.DevComponents.DotNetBar.Wizard (the wizard control bundled with FastReport
// .NET), which no registry here serves. The program only declares one on the reports form, so it
// is a plain control.
using System.Windows.Forms;

namespace FastReport.DevComponents.DotNetBar
{
    public class Wizard : Control
    {
    }
}
