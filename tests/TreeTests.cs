/*
 * These tests load the pay item file into the bridge, pay item and standard tree and check its
 * text, order and colours. They also check the three-state check images the assertions rely on: 0
 * for unchecked, 1 for checked and 2 for partly checked. Mouse and space-key toggling is tested,
 * along with select all or none and shrinking or expanding the tree.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static StructuresPayItemStandardBuilder.Tests.Drive;

namespace StructuresPayItemStandardBuilder.Tests
{
    public class TreeTests
    {
        [Fact]
        public void LoadingAPayItemFileShowsEachBridgeWithItsStandardsUnchecked()
        {
            using (MainForm form = Start())
            {
                LoadPayItemFile(form);

                Assert.Equal(PayItemFile, Get<TextBox>(form, "textBoxPayItemFile").Text);
                Assert.Equal("Project ID: T12345", Get<Label>(form, "lblActiveProject").Text);
                // Pay items with no bridge ID are gathered under their own top-level node.
                Assert.Equal(new[] { "BRIDGE: 890123", "BRIDGE: 890456", "BRIDGE: No Bridge ID Specified" },
                    Tree(form).Nodes.Cast<TreeNode>().Select(n => n.Text));

                TreeNode deck = Node(form, "BRIDGE: 890123", " 400-  2- 10");
                Assert.Equal(" 400-  2- 10: Class II Concrete (Bridge Superstructure)", deck.Text);
                // A pay item's children are keyed by standard number, in ascending order.
                Assert.Equal(new[] { "400-010", "400-020", "400-030", "400-040" }, deck.Nodes.Cast<TreeNode>().Select(n => n.Name));
                Assert.Equal(Color.DarkGreen, deck.ForeColor);
                Assert.Equal(new[] { "450-010: Prestressed I-Beams" }, Node(form, "BRIDGE: 890456").Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text));

                // Right after loading, no node is checked and every state image is 0.
                Assert.All(Descendants(Tree(form).Nodes), n => Assert.Equal(0, n.StateImageIndex));
                Assert.All(Descendants(Tree(form).Nodes), n => Assert.False(n.Checked));
                // With nothing checked, treeViewNodesSelected reports false.
                Assert.False((bool)Call(form, "treeViewNodesSelected"));

                // Showing pay items without standards rebuilds the tree, each bridge once.
                Get<CheckBox>(form, "checkBoxShowEmptyPayitems").CheckState = CheckState.Checked;
                // The rebuild keeps three bridges and does not duplicate them.
                Assert.Equal(3, Tree(form).Nodes.Count);
                // 101-1 has no standards and shows up only once empty pay items are included.
                Assert.Equal(new[] { "101-1: Mobilization", " 450-  1-  1: Prestressed Beams" }, Node(form, "BRIDGE: 890456").Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void ClickingAStandardMixesItsParentsAndSelectAllOrNoneSetsTheWholeTree()
        {
            using (MainForm form = Start())
            {
                LoadPayItemFile(form);
                TreeNode standard = Node(form, "BRIDGE: 890123", " 400-  2- 10", "400-030");
                Rectangle bounds = standard.Bounds;
                // The click lands 8 pixels left of the node's text bounds, halfway down, which is
                // where the state image is drawn.
                Call(Tree(form), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, bounds.Left - 8, bounds.Top + bounds.Height / 2, 0));

                Assert.True(standard.Checked);
                Assert.Equal(1, standard.StateImageIndex);
                // Checking one of several standards leaves both the pay item and the bridge partly
                // checked.
                Assert.Equal(2, standard.Parent.StateImageIndex);
                Assert.Equal(2, standard.Parent.Parent.StateImageIndex);
                Assert.Equal(0, Node(form, "BRIDGE: 890456").StateImageIndex);
                Assert.True((bool)Call(form, "treeViewNodesSelected"));

                Get<Button>(form, "btnSelectAll").PerformClick();
                Assert.All(Descendants(Tree(form).Nodes), n => Assert.True(n.Checked && n.StateImageIndex == 1));

                Get<Button>(form, "btnSelectNone").PerformClick();
                Assert.All(Descendants(Tree(form).Nodes), n => Assert.False(n.Checked || n.StateImageIndex != 0));

                Tree(form).SelectedNode = standard.Parent;
                // Space on the selected pay item checks all its standards, but the bridge stays at
                // 2 because its other pay items are still unchecked.
                Call(Tree(form), "OnKeyDown", new KeyEventArgs(Keys.Space));
                Assert.All(Descendants(standard.Parent.Nodes), n => Assert.True(n.Checked));
                Assert.Equal(2, standard.Parent.Parent.StateImageIndex);
            }
        }

        [Fact]
        public void ShrinkAllLeavesOnlyTheBridgesOpenAndExpandAllOpensEverything()
        {
            using (MainForm form = Start())
            {
                LoadPayItemFile(form);
                TreeNode[] payItems = Tree(form).Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).ToArray();

                Get<Button>(form, "btnShrinkAll").PerformClick();
                // Shrinking collapses every pay item but leaves the bridges open.
                Assert.All(Tree(form).Nodes.Cast<TreeNode>(), n => Assert.True(n.IsExpanded));
                Assert.All(payItems, n => Assert.False(n.IsExpanded));

                Get<Button>(form, "btnExpandAll").PerformClick();
                Assert.All(payItems, n => Assert.True(n.IsExpanded));
                // Expanding the tree does not change any check state.
                Assert.All(Descendants(Tree(form).Nodes), n => Assert.Equal(0, n.StateImageIndex));
            }
        }
    }
}
