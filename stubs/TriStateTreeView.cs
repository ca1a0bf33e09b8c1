// Stand-in for RikTheVeggie.TriStateTreeView, a control that no package registry serves: a
// TreeView whose nodes show a three-state check box, written from MainForm's calls. The box is
// the node's state image: 0 unchecked, 1 checked, 2 mixed.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RikTheVeggie
{
    public class TriStateTreeView : TreeView
    {
        /// <summary>
        /// Set while this control changes Checked itself, so AfterCheck does not start over.
        /// </summary>
        private bool updating;

        public TriStateTreeView()
        {
            StateImageList = new ImageList();
            for (int state = 0; state < 3; state++)
            {
                Bitmap box = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(box))
                {
                    if (state == 2) ControlPaint.DrawMixedCheckBox(g, 1, 1, 13, 13, ButtonState.Checked | ButtonState.Flat);
                    else ControlPaint.DrawCheckBox(g, 1, 1, 13, 13, (state == 1 ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
                }
                StateImageList.Images.Add(box);
            }
        }

        /// <summary>
        /// Checking or unchecking a node does the same to all its descendants; its ancestors then
        /// show what their children hold.
        /// </summary>
        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (!updating) SetState(e.Node, e.Node.Checked);
        }

        /// <summary>
        /// Under Mono, setting Checked to the value it already has raises no AfterCheck, so nodes
        /// that buildTreeview adds and then unchecks keep no box (-1), and the bridge its preset 1.
        /// Expanding a node gives each child still without a box, with its subtree, the box of its
        /// own Checked, and the node the state its children make.
        /// </summary>
        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            updating = true;
            foreach (TreeNode child in e.Node.Nodes)
            {
                if (child.StateImageIndex < 0) CheckTree(child, child.Checked);
            }
            updating = false;
            if (e.Node.Nodes.Count > 0) UpdateParentState(e.Node.Nodes[0]);
        }

        /// <summary>
        /// A click on a node's box, or Space on the selected node, toggles it; a mixed box becomes
        /// checked.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            TreeViewHitTestInfo hit = HitTest(e.Location);
            if (e.Button == MouseButtons.Left && hit.Location == TreeViewHitTestLocations.StateImage)
            {
                SetState(hit.Node, hit.Node.StateImageIndex != 1);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Space && SelectedNode != null)
            {
                SetState(SelectedNode, SelectedNode.StateImageIndex != 1);
            }
        }

        private void SetState(TreeNode node, bool check)
        {
            updating = true;
            CheckTree(node, check);
            updating = false;
            UpdateParentState(node);
        }

        private static void CheckTree(TreeNode node, bool check)
        {
            node.Checked = check;
            node.StateImageIndex = check ? 1 : 0;
            foreach (TreeNode child in node.Nodes)
            {
                CheckTree(child, check);
            }
        }

        /// <summary>
        /// Each ancestor of node shows checked when all its children are, unchecked when none is,
        /// and mixed otherwise. Its Checked is true only when it shows checked.
        /// </summary>
        public void UpdateParentState(TreeNode node)
        {
            bool wasUpdating = updating;
            updating = true;
            for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent)
            {
                int state = -1;
                foreach (TreeNode child in parent.Nodes)
                {
                    int childState = Math.Max(child.StateImageIndex, 0);
                    state = (state == -1 || state == childState) ? childState : 2;
                }
                parent.StateImageIndex = state;
                parent.Checked = state == 1;
            }
            updating = wasUpdating;
        }
    }
}
