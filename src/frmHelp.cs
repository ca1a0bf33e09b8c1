using System.Windows.Forms;

namespace StructuresPayItemStandardBuilder
{
    /// <summary>
    /// Shows the help page that MainForm navigates webBrowser1 to.
    /// </summary>
    public partial class frmHelp : Form
    {
        public frmHelp()
        {
            InitializeComponent();
        }
    }
}
