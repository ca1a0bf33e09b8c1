using System.Windows.Forms;

namespace StructuresPayItemStandardBuilder
{
    /// <summary>
    /// Asks for the number of a bridge to add to the tree.
    /// </summary>
    public partial class FormAddBridge : Form
    {
        public FormAddBridge()
        {
            InitializeComponent();
        }
    }
}
