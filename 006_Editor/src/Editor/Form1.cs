using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ScriptUtils;

namespace Editor
{
    /// <summary>
    /// The script editor window: the script in a colouring text box, the catalogue of properties,
    /// functions, constants, operators, keywords and demos beside it, and a check that compiles the
    /// script through ScriptUtils.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Object type code the host passed; picks the property list (ScriptObjects.FillProps).
        /// </summary>
        public static int ObjectType = 3;

        private readonly string path;

        public Form1(string path, int t)
        {
            this.path = path;
            ObjectType = t;
            InitializeComponent();
            FillCatalogue();
            fctb.TextChanged += (s, e) => BVEditor.ColorMng.Colorize(e.ChangedRange, fctb);
            fctb.Text = File.ReadAllText(path);
        }

        private void FillCatalogue()
        {
            var props = tvObjects.Nodes.Add("Properties");
            foreach (var p in ScriptObjects.GetProps(ObjectType))
                props.Nodes.Add(new TreeNode(p.Display) { Tag = p.Name, ToolTipText = p.hint });
            var fns = tvObjects.Nodes.Add("Functions");
            foreach (var f in ScriptObjects.GetFn())
                fns.Nodes.Add(new TreeNode(f.Name) { Tag = f.Usage, ToolTipText = f.help });
            var consts = tvObjects.Nodes.Add("Constants");
            foreach (var c in ScriptObjects.GetConstants())
                consts.Nodes.Add(new TreeNode(c.Value) { Tag = c.Value, ToolTipText = c.Help });
            var ops = tvObjects.Nodes.Add("Operators");
            foreach (var o in ScriptObjects.GetOperators())
                ops.Nodes.Add(new TreeNode(o.Value) { Tag = " " + o.Value + " ", ToolTipText = o.Help });
            var kws = tvObjects.Nodes.Add("Keywords");
            foreach (var k in ScriptObjects.GetKW())
                kws.Nodes.Add(new TreeNode(k.Name) { Tag = string.IsNullOrEmpty(k.Usage) ? k.Name + " " : k.Usage, ToolTipText = k.help });
            demos = tvObjects.Nodes.Add("Demos");
            foreach (var d in ScriptObjects.GetDemo())
                demos.Nodes.Add(new TreeNode(d.Name) { Tag = d.Usage, ToolTipText = d.help });
        }

        private TreeNode demos;

        /// <summary>
        /// A demo replaces the script; any other entry is inserted at the caret.
        /// </summary>
        private void tvObjects_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (!(e.Node.Tag is string text))
                return;
            if (e.Node.Parent == demos)
                fctb.Text = text;
            else
                fctb.SelectedText = text;
            fctb.Focus();
        }

        /// <summary>
        /// Compiles the script through ScriptUtils with the properties of this object type; the
        /// status line shows the compiler's errors or that the script is valid.
        /// </summary>
        public bool CheckScript()
        {
            progressBar.Value = 0;
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            names.AddRange(ScriptObjects.GetPropNames(ObjectType).Where(n => n.IndexOf('(') < 0));
            Compiler.InitProps(names.Select(n => new Compiler.PropInfo(n)));
            progressBar.Value = 50;
            var asm = Compiler.Build(fctb.Text, (byte)ObjectType);
            progressBar.Value = 100;
            lblStatus.Text = asm.IsError ? "Expression is incorrect." + asm.ErrorText.Replace("\r\n", " ") : "Expression is valid.";
            return !asm.IsError;
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            CheckScript();
        }

        /// <summary>
        /// OK writes the script back to the file the host opened the editor with.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            File.WriteAllText(path, fctb.Text);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
