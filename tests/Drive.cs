using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RikTheVeggie;
using StructuresPayItemStandardBuilder;

namespace StructuresPayItemStandardBuilder.Tests
{
    /// <summary>
    /// Drives MainForm the way a user does, reaching its private controls and handlers by name.
    /// </summary>
    static class Drive
    {
        public static readonly string PayItemFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PayItems.xml");
        /// <summary>
        /// Four levels up from the test binaries must reach the folder that holds stubs, so the
        /// build output has to keep that depth.
        /// </summary>
        public static readonly string ServerFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/standards-server/standardplans"));

        /// <summary>
        /// Builds and shows MainForm as Program.Main does.
        /// </summary>
        public static MainForm Start()
        {
            var form = new MainForm(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StructuresPayItemToStandardReferences.xlsx"));
            form.Show();
            return form;
        }

        /// <summary>
        /// Private fields are read by name. After a rename, GetField returns null and this line
        /// throws NullReferenceException.
        /// </summary>
        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // Takes the first method with that name and argument count, so overloads with equal
            // counts are not told apart.
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(target, args);
        }

        public static TriStateTreeView Tree(MainForm form)
        {
            return Get<TriStateTreeView>(form, "triStateTreeView");
        }

        /// <summary>
        /// Runs open, answering the first modal window it shows (a dialog or a message box) with
        /// answer. Returns the message box text, if one was shown.
        /// </summary>
        public static string WithDialog(Action<Form> answer, Action open)
        {
            string message = null;
            // A Forms timer ticks on the UI thread, so it still fires inside the modal loop that
            // open enters. Open returns only after answer closes the window.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Until a modal window is visible, the tick does nothing and waits for the next
                // one.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dialog == null) return;
                // The timer stops before answer runs, so a later modal window is not answered too.
                timer.Stop();
                // Only a window with a nonpublic UIAMessage property gives a text; for any other
                // window, message stays null.
                PropertyInfo text = dialog.GetType().GetProperty("UIAMessage", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null) message = (string)text.GetValue(dialog);
                answer(dialog);
            };
            timer.Start();
            open();
            // If open never showed a modal window, the timer is still running here, and Dispose
            // stops it.
            timer.Dispose();
            return message;
        }

        public static string CloseMessage(Action open)
        {
            return WithDialog(dialog => dialog.DialogResult = DialogResult.OK, open);
        }

        /// <summary>
        /// Browse... for the pay item file, typing its path into the file dialog.
        /// </summary>
        public static void LoadPayItemFile(MainForm form)
        {
            WithDialog(dialog =>
            {
                // The first editable combo box is taken as the file name box.
                All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = PayItemFile;
                All(dialog).OfType<Button>().First(b => b.Text == "Open").PerformClick();
            }, () => Get<Button>(form, "buttonPayItemFile").PerformClick());
        }

        public static Control[] All(Control parent)
        {
            // Depth first, with each control before its own children.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
        }

        public static TreeNode Node(MainForm form, params string[] path)
        {
            TreeNodeCollection nodes = Tree(form).Nodes;
            // An empty path returns null.
            TreeNode node = null;
            foreach (string start in path)
            {
                // Each step matches by prefix, so "BRIDGE: 890123" or a bare standard number is
                // enough. The first match wins, and no match throws.
                node = nodes.Cast<TreeNode>().First(n => n.Text.StartsWith(start));
                nodes = node.Nodes;
            }
            return node;
        }

        public static TreeNode[] Descendants(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Descendants(n.Nodes))).ToArray();
        }
    }
}
