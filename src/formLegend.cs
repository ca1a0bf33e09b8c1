using System.Drawing;
using System.Windows.Forms;

namespace StructuresPayItemStandardBuilder
{
    /// <summary>
    /// Shows a sample of the tree, each node styled the way buildTreeview and
    /// InsertCustomStandardNode style it, with the three box states.
    /// </summary>
    public partial class formLegend : Form
    {
        public formLegend()
        {
            InitializeComponent();

            TreeNode bridgeNode = new TreeNode("BRIDGE: bridge number (mixed: some standards below are checked)");
            bridgeNode.NodeFont = new Font(triStateTreeView.Font, FontStyle.Bold | FontStyle.Underline);
            bridgeNode.StateImageIndex = 2;

            TreeNode payItemNode = new TreeNode("Pay item: description, with matching standards (checked)");
            payItemNode.NodeFont = new Font(triStateTreeView.Font, FontStyle.Bold);
            payItemNode.ForeColor = Color.DarkGreen;
            payItemNode.StateImageIndex = 1;
            payItemNode.Nodes.Add(new TreeNode("Standard number: description (checked)") { StateImageIndex = 1 });

            TreeNode customPayItemNode = new TreeNode("User Added Standards: standards added by hand (unchecked)");
            customPayItemNode.NodeFont = new Font(triStateTreeView.Font, FontStyle.Bold);
            customPayItemNode.ForeColor = Color.DarkSeaGreen;
            customPayItemNode.StateImageIndex = 0;
            customPayItemNode.Nodes.Add(new TreeNode("Standard number: User added standard (unchecked)") { StateImageIndex = 0 });

            bridgeNode.Nodes.Add(payItemNode);
            bridgeNode.Nodes.Add(customPayItemNode);
            triStateTreeView.Nodes.Add(bridgeNode);
            triStateTreeView.ExpandAll();
        }
    }
}
