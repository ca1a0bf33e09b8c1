using System.Linq;
using System.Windows.Forms;
using Xunit;
using static StructuresPayItemStandardBuilder.Tests.Drive;

namespace StructuresPayItemStandardBuilder.Tests
{
    /// <summary>
    /// Opens FormAddStandard and FormAddBridge through the buttons and menu a user would use, and
    /// answers each dialog from WithDialog's timer.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Answers FormAddStandard: picks the bridge (when given) and the standards, then OK.
        /// </summary>
        static void AddStandards(Form dialog, string bridge, params string[] standards)
        {
            var frm = (FormAddStandard)dialog;
            if (bridge != null) frm.comboBoxBridge.Text = bridge;
            foreach (string standard in standards)
            {
                // Matches by prefix, so "455-010" picks the first entry that starts with it; First
                // throws if no entry does.
                frm.listBoxAddStandard.SelectedItems.Add(frm.listBoxAddStandard.Items.Cast<string>().First(s => s.StartsWith(standard)));
            }
            // Setting DialogResult closes the modal dialog, so the ShowDialog call behind the
            // click returns OK.
            frm.DialogResult = DialogResult.OK;
        }

        [Fact]
        public void AddStandardPutsTheChosenStandardsCheckedUnderUserAddedStandards()
        {
            using (MainForm form = Start())
            {
                LoadPayItemFile(form);
                Button addStandard = Get<Button>(form, "btnAddStandard");

                Tree(form).SelectedNode = Node(form, "BRIDGE: 890456");
                string preselected = null;
                // The dialog opens with the bridge of the tree's selected node already chosen in
                // comboBoxBridge.
                WithDialog(d => { preselected = ((FormAddStandard)d).comboBoxBridge.Text; AddStandards(d, null, "455-010", "415-010"); }, addStandard.PerformClick);
                Assert.Equal("890456", preselected);
                TreeNode custom = Node(form, "BRIDGE: 890456", "User Added Standards");
                // The standards are picked as 455-010 and then 415-010, but they show sorted by
                // number.
                Assert.Equal(new[] { "415-010: Bar Bending Details: User added standard", "455-010: Pile Splices: User added standard" },
                    custom.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.All(custom.Nodes.Cast<TreeNode>(), n => Assert.True(n.Checked && n.StateImageIndex == 1));
                // The bridge shows mixed (2) because its other pay item stays unchecked.
                Assert.Equal(2, custom.Parent.StateImageIndex);

                // Nothing selected in the tree: the bridge is chosen in the dialog, and the pay item is reused.
                Tree(form).SelectedNode = null;
                WithDialog(d => AddStandards(d, "890456", "400-040"), addStandard.PerformClick);
                // A second add to the same bridge goes into the existing User Added Standards
                // node, not a new one.
                Assert.Single(Node(form, "BRIDGE: 890456").Nodes.Cast<TreeNode>(), n => n.Text.StartsWith("User Added Standards"));
                Assert.Equal(3, custom.Nodes.Count);
                // The model behind the tree holds the same three standards as the tree does.
                Assert.Equal(3, Get<System.Collections.Generic.SortedDictionary<string, System.Collections.Generic.List<PayItem>>>(form, "bridgeList")["890456"]
                    .Single(p => p.payItemNumber == "User Added Standards").standardsList.Count);

                // Confirming with no standards picked adds no User Added Standards node.
                WithDialog(d => AddStandards(d, "890123"), addStandard.PerformClick);
                Assert.Null(Node(form, "BRIDGE: 890123").Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text.StartsWith("User Added Standards")));
            }
        }

        [Fact]
        public void AddStandardFromABridgesRightClickMenu()
        {
            using (MainForm form = Start())
            {
                LoadPayItemFile(form);
                TreeNode bridge = Node(form, "BRIDGE: 890123");
                // A right click selects the bridge first, so the menu item below acts on that
                // bridge.
                Call(form, "triStateTreeView_MouseDown", Tree(form), new TreeNodeMouseClickEventArgs(bridge, MouseButtons.Right, 1, 20, 5));
                Assert.Same(bridge, Tree(form).SelectedNode);

                WithDialog(d => AddStandards(d, null, "450-010"), Get<ToolStripMenuItem>(form, "addStandardToolStripMenuItem").PerformClick);
                Assert.True(Node(form, "BRIDGE: 890123", "User Added Standards", "450-010").Checked);
            }
        }

        [Fact]
        public void AddBridgeAddsANewBridgeThatTakesStandardsAndIgnoresAKnownNumber()
        {
            using (MainForm form = Start())
            {
                LoadPayItemFile(form);
                Button addBridge = Get<Button>(form, "buttonAddBridge");
                WithDialog(d => { ((FormAddBridge)d).textBoxBridgeNumber.Text = "890789"; d.DialogResult = DialogResult.OK; }, addBridge.PerformClick);
                Assert.Equal(1, Node(form, "BRIDGE: 890789").StateImageIndex);

                WithDialog(d => { ((FormAddBridge)d).textBoxBridgeNumber.Text = "890123"; d.DialogResult = DialogResult.OK; }, addBridge.PerformClick);
                // This counts the three bridges from the file plus 890789; the known 890123 is not
                // added a second time.
                Assert.Equal(4, Tree(form).Nodes.Count);

                WithDialog(d => AddStandards(d, "890789", "400-010"), Get<Button>(form, "btnAddStandard").PerformClick);
                Assert.True(Node(form, "BRIDGE: 890789", "User Added Standards", "400-010").Checked);
            }
        }

        [Fact]
        public void HelpMenuOpensLegendAndHelpAndExitOrCloseEndTheProgram()
        {
            using (MainForm form = Start())
            {
                Get<ToolStripMenuItem>(form, "legendToolStripMenuItem").PerformClick();
                Get<ToolStripMenuItem>(form, "viewHelpToolStripMenuItem").PerformClick();
                // The legend window is owned by the main form. Both windows are closed before Exit
                // so that they cannot block the checks that follow.
                Assert.Single(Application.OpenForms.OfType<formLegend>(), f => f.Visible && f.Owner == form);
                frmHelp help = Application.OpenForms.OfType<frmHelp>().Single(f => f.Visible);
                Assert.Equal(DockStyle.Fill, help.webBrowser1.Dock);
                help.Close();
                Application.OpenForms.OfType<formLegend>().Single().Close();

                Get<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
                // Either outcome passes, because Exit may dispose the form or only hide it.
                Assert.True(form.IsDisposed || !form.Visible);
            }
            // A fresh form is needed, since Exit ended the first one.
            using (MainForm form = Start())
            {
                Get<Button>(form, "buttonCancel").PerformClick();
                Assert.True(form.IsDisposed || !form.Visible);
            }
        }
    }
}
