/*
 * Dialog for picking one object from a hierarchy read from the reporting database. The caller sets
 * ConnectionString and calls LoadObjectTree before showing the form; the Load handler then builds
 * the TreeView from the fetched list. Confirming a non-root node stores its ID and full path in
 * SelectedObject and SelectedObjectName and sets dlgResult to OK, while the root node is refused.
 * SelectTreeNodeByPath can preselect a node from a separator-joined path of node texts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using Microsoft.Win32;
using DBReporter;

namespace MelneRio.SettingsTool
{
    public class SelectObjectForm : Form
    {
        #region Private Members
        /// <summary>
        /// Set by LoadObjectTree and read by the Load handler. While null, the tree stays empty and
        /// the no-data label is shown.
        /// </summary>
        private List<DBCommon.VIObject> objects;
        #endregion

        #region Public Properties
        /// <summary>
        /// Public property for get dialog result
        /// </summary>
        public DialogResult dlgResult = DialogResult.Cancel;
        /// <summary>
        /// Public property for selected objectid
        /// </summary>
        public int SelectedObject
        {
            // The Tag of the confirmed node, which AddRootObject sets to the object ID; it stays 0
            // until a selection is confirmed.
            get;
            private set;
        }
        /// <summary>
        /// Public property for selected object name
        /// </summary>
        public string SelectedObjectName
        {
            // The FullPath of the confirmed node, e.g. "Root\Folder\Host" with the default
            // backslash separator, so it includes the root's name.
            get;
            private set;
        } = string.Empty;
        /// <summary>
        /// Public property for ConnectionString
        /// </summary>
        public string ConnectionString
        {
            // Must be set before LoadObjectTree, which passes it to
            // DBPrivate.DBProvider.Initialize_.
            get;
            set;
        } = string.Empty;
        #endregion

		#region Public Methods
		/// <summary>
		/// Method for load objects tree
		/// </summary>
		public void LoadObjectTree()
        {
            try
            {
                // Initializes the provider with this form's connection string and a 20-minute
                // timeout, then reads the object tree.
                DBPrivate.DBProvider.Initialize_(ConnectionString , TimeSpan.FromMinutes(20));
                objects = DBReporter.DBReader.GetObjectTree_for_ObjectCleanUp();
                return;
            }
            catch (SqlException e)
            {
                // An error about a missing stored procedure is rethrown as a plain "Invalid
                // database" exception. Any other SqlException propagates unchanged.
                if (e.Message.Contains("Could not find stored procedure"))
                    throw new Exception("Invalid database");
                else
                    throw;
            }
        }

		/// <summary>
		/// Instantiates a new instance of the <see cref="SelectObjectForm"/> class
		/// </summary>
		public SelectObjectForm()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Control Event Handlers

        /// <summary>
        /// Loads the object tree into the view
        /// </summary>
        private void FormSelectObject_Load(object sender, EventArgs e)
        {
            // Select is enabled only for a node that has a parent. This is evaluated before
            // LoadData rebuilds the tree.
            this.btnSelect.Enabled = this.treeViewObjects.SelectedNode != null && this.treeViewObjects.SelectedNode.Parent != null;
            this.LoadData(objects);
        }

        /// <summary>
        /// Cancel form actions
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button's own DialogResult closes the form; this line only records the outcome in
            // dlgResult for the caller.
            this.dlgResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Confirm form actions
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Root nodes have no Parent and are refused, so the ID and path are stored only for
            // descendants.
            if (this.treeViewObjects.SelectedNode != null && this.treeViewObjects.SelectedNode.Parent != null)
            {
                SelectedObject = Convert.ToInt32(this.treeViewObjects.SelectedNode.Tag);
                SelectedObjectName = treeViewObjects.SelectedNode.FullPath;
                this.dlgResult = DialogResult.OK;
            }
            else
                if (this.treeViewObjects.SelectedNode.Parent == null)
                    MessageBox.Show("Can not delete Virtual Infrastructure object", "Cyleno ONE Reporter Object Clean-up");
                else 
                    return;
        }

        private void FormSelectObject_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.dlgResult == DialogResult.Cancel)
                this.dlgResult = DialogResult.Cancel;
        }
        #endregion

        /// <summary>
        /// Selects element in tree by it's path in text representation e.g. "Folder\Node1\Node2"
        /// </summary>
        /// <param name="PathString">Path in text representation</param>
        /// <returns>found node or root node</returns>
        public TreeNode SelectTreeNodeByPath(string PathString)
        {
            TreeNodeCollection nodesCollection = this.treeViewObjects.Nodes;
            if (this.treeViewObjects.Nodes.Count == 0)
                return null;
            TreeNode rootNode = nodesCollection[0];
            if (PathString == null)
                return null;
            if (PathString.Length == 0)
                return rootNode;
            // Walks one tree level per path segment, starting at the top-level nodes. Each segment
            // must equal, exactly, the Text of a child of the previous match, and each match
            // becomes the selected node. For example, "A\B" selects A among the top nodes, then B
            // among A's children.
            foreach (string item in PathString.Split(this.treeViewObjects.PathSeparator[0]))
            {
                bool resultFound = false;
                foreach (TreeNode tn in nodesCollection)
                {
                    if (tn.Text == item)
                    {
                        this.treeViewObjects.SelectedNode = tn;
                        nodesCollection = tn.Nodes;
                        resultFound = true;
                        break;
                    }
                }
                // A segment with no match returns null and leaves the last matched node selected.
                if (resultFound == false)
                    return null;
            }
            // When the whole path matches, the deepest node stays selected and the first top-level
            // node is returned.
            return rootNode;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Private methods
        private void FormSelectObject_VisibleChanged(object sender, EventArgs e)
        {
            // Puts keyboard focus on the tree whenever the form's visibility changes, including
            // when it is first shown.
            treeViewObjects.Focus();
        }

        private void treeViewObjects_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (this.treeViewObjects.SelectedNode != null)
            {
                btnSelect_Click(sender, e);
            }
        }

        #region Loading data
        /// <summary>
        /// Return image key by ObjectType key
        /// </summary>
        private string GetImageKey(string theObjKey)
        {
            // Produces key names from testImgList, e.g. object type "ESX" gives "RootTypeESX".
            return "RootType" + theObjKey;
        }
        /// <summary>
        /// Return selected image key by ObjectType key
        /// </summary>
        private string GetSelectedImageKey(string theObjKey)
        {
            return "RootType" + theObjKey +"Selected.ico";
        }
        /// <summary>
        /// Internal recursive function for adding root objects to nodecollection
        /// </summary>
        private void AddRootObject(TreeNodeCollection nodesCollection, DBCommon.VIObject theRootObj)
        {
            // Adds the object and then its descendants depth-first; null objects are skipped.
            if (theRootObj == null)
                return;
            TreeNodeCollection childNodesCollection = nodesCollection;
            // An object with this exact name gets no node of its own. Its children are attached
            // straight to the parent's collection, which removes that level from the tree.
            if (theRootObj.Name != "Backup Infrastructure")
            {
                TreeNode rootNode = new TreeNode(theRootObj.Name);
                rootNode.ToolTipText = "[" + theRootObj.ObjectType.ToString() + "] " + theRootObj.Name;
                // btnSelect_Click reads this ID back as SelectedObject.
                rootNode.Tag = theRootObj.ID;
                rootNode.ImageKey = this.GetImageKey(theRootObj.ObjectType.ToString());
                rootNode.SelectedImageKey = this.GetImageKey(theRootObj.ObjectType.ToString());
                nodesCollection.Add(rootNode);
                childNodesCollection = rootNode.Nodes;
            }
            // Sorts each child list in place by name before adding it. Siblings therefore appear
            // alphabetically, and the caller's object list is reordered too.
            theRootObj.Children.Sort(CompareByName);
            foreach (DBCommon.VIObject child in theRootObj.Children)
            {
                this.AddRootObject(childNodesCollection, child);
            }
        }

        /// <summary>
        /// Nulls sort before non-null objects; otherwise names are compared with culture-sensitive
        /// string comparison.
        /// </summary>
        private static int CompareByName(DBCommon.VIObject x, DBCommon.VIObject y)
        {
            if (x == null)
            {
                if (y == null)
                    return 0;
                return -1;
            }
            else if (y == null)
                return 1;
            var res = x.Name.CompareTo(y.Name);
            if (res != 0)
                return res;
            return x.Name.CompareTo(y.Name);
        }

        /// <summary>
        /// External method for adding root objects to nodecollection
        /// </summary>
        public void LoadData(List<DBCommon.VIObject> theRootObjs)
        {
            try
            {
                // BeginUpdate suspends redrawing while the tree is rebuilt, and the finally block
                // guarantees EndUpdate even if adding nodes throws.
                this.treeViewObjects.BeginUpdate();
                this.treeViewObjects.Nodes.Clear();
                // A null or empty list shows the no-data label. Otherwise only the first element
                // becomes the root, so any later elements in the list are not shown.
                bool noData = (theRootObjs == null || theRootObjs.Count == 0);
                this.lblNoData.Visible = noData;
                if (!noData)
                {
                    AddRootObject(this.treeViewObjects.Nodes, theRootObjs[0]);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                this.treeViewObjects.EndUpdate();
            }
        }
        #endregion
        private void treeViewObjects_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Re-evaluated on every selection so that Select is available only while a non-root
            // node is selected.
            this.btnSelect.Enabled = this.btnSelect.Enabled = this.treeViewObjects.SelectedNode != null && this.treeViewObjects.SelectedNode.Parent != null;
        }
        #endregion

        #region Autogenerated

        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Label labelDescription;
        public System.Windows.Forms.TreeView treeViewObjects;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Its key names are the ones GetImageKey builds from object types, so each node's icon is
        /// looked up by its type.
        /// </summary>
        private System.Windows.Forms.ImageList testImgList;
        private System.Windows.Forms.Label lblNoData;


        /// <summary>
        /// btnSelect starts disabled and carries DialogResult OK. AcceptButton and CancelButton map
        /// Enter and Escape to Select and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectObjectForm));
            this.labelDescription = new System.Windows.Forms.Label();
            this.treeViewObjects = new System.Windows.Forms.TreeView();
            this.testImgList = new System.Windows.Forms.ImageList(this.components);
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblNoData = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // labelDescription
            //
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(9, 7);
            this.labelDescription.Margin = new System.Windows.Forms.Padding(0);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(78, 13);
            this.labelDescription.TabIndex = 0;
            this.labelDescription.Text = "Choose object:";
            //
            // treeViewObjects
            //
            this.treeViewObjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.treeViewObjects.ImageIndex = 0;
            this.treeViewObjects.ImageList = this.testImgList;
            this.treeViewObjects.Location = new System.Drawing.Point(12, 26);
            this.treeViewObjects.Name = "treeViewObjects";
            this.treeViewObjects.SelectedImageIndex = 0;
            this.treeViewObjects.ShowNodeToolTips = true;
            this.treeViewObjects.Size = new System.Drawing.Size(268, 259);
            this.treeViewObjects.TabIndex = 2;
            this.treeViewObjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewObjects_AfterSelect);
            //
            // testImgList
            //
            this.testImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("testImgList.ImageStream")));
            this.testImgList.TransparentColor = System.Drawing.Color.Transparent;
            this.testImgList.Images.SetKeyName(0, "Empty.ico");
            this.testImgList.Images.SetKeyName(1, "RootTypeVI");
            this.testImgList.Images.SetKeyName(2, "RootTypeVC");
            this.testImgList.Images.SetKeyName(3, "RootTypeClusterComputeResource");
            this.testImgList.Images.SetKeyName(4, "RootTypeESX");
            this.testImgList.Images.SetKeyName(5, "RootTypeHostSystem");
            this.testImgList.Images.SetKeyName(6, "RootTypeFolder");
            this.testImgList.Images.SetKeyName(7, "RootTypeDatacenter");
            this.testImgList.Images.SetKeyName(8, "RootTypeHV_FailoverCluster");
            this.testImgList.Images.SetKeyName(9, "RootTypeHV_Host");
            this.testImgList.Images.SetKeyName(10, "RootTypeBackupServer");
            this.testImgList.Images.SetKeyName(11, "RootTypevCloud_Vcd");
            this.testImgList.Images.SetKeyName(12, "RootTypeBackupHost");
            this.testImgList.Images.SetKeyName(13, "RootTypeBackupEnterpriseManager");
            this.testImgList.Images.SetKeyName(14, "RootTypeSCVMMServer");
            this.testImgList.Images.SetKeyName(15, "RootTypeHV_HostGroup");
            //
            // btnSelect
            //
            this.btnSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSelect.Enabled = false;
            this.btnSelect.Location = new System.Drawing.Point(123, 291);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "&Select";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            //
            // btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(204, 291);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // lblNoData
            //
            this.lblNoData.AutoSize = true;
            this.lblNoData.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lblNoData.Location = new System.Drawing.Point(18, 30);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new System.Drawing.Size(90, 13);
            this.lblNoData.TabIndex = 1;
            this.lblNoData.Text = "No data available";
            this.lblNoData.Visible = false;
            //
            // FormSelectObject
            //
            this.AcceptButton = this.btnSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 324);
            this.Controls.Add(this.lblNoData);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.treeViewObjects);
            this.Controls.Add(this.labelDescription);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 333);
            this.Name = "SelectObjectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Object";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSelectObject_FormClosed);
            this.Load += new System.EventHandler(this.FormSelectObject_Load);
            this.VisibleChanged += new System.EventHandler(this.FormSelectObject_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
