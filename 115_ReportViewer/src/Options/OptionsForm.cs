/*
 * Edits the shared GUIVIAPI.Config settings through a modal dialog with two tabs. The Load handler
 * copies each config value into its control, and shows a placeholder caption when the report title
 * is empty. The OK button copies the control values back into the config and also writes the
 * chosen date pattern to a value under HKEY_LOCAL_MACHINE. Cancel writes nothing, because only the
 * OK click handler touches the config. The title box swaps the placeholder in and out on click and
 * leave, so the placeholder never reaches the config as a real title.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GUIUtils;
using Microsoft.Win32;
using ReportWriters.ReportFormatters.Reporter.Visio;

namespace ReportViewer.Options
{
    public class OptionsForm : Form
    {
        #region Constants

        /// <summary>
        /// Placeholder shown in the title box when no title is set. On OK it maps back to an empty
        /// title, so a user who types exactly this text also gets an empty title.
        /// </summary>
        private const string ENTER_CAPTION = "<enter caption>";
        #endregion

        #region Designer generated code

        private IContainer components;
        private Button bOk;
        private Button bCancel;
        private TabPage tabVisio;
        private GroupBox splitOpts;
        private Label label4;
        private NumericUpDown maxShapes;
        private Label lblSplitOpts;
        private GroupBox groupBox2;
        private CheckBox cbLocalStorages;
        private GroupBox groupBox4;
        private ComboBox comboCustPSize;
        private CheckBox cbCustPSize;
        private GroupBox groupBox1;
        private CheckBox cbCallouts;
        private TabPage tabGeneral;
        private GroupBox gbCustomAttributeMapping;
        private TextBox tbCAProps;
        private Label label8;
        private GroupBox dateFormatGroupBox;
        private ComboBox cbDateTimeFormat;
        private Label label3;
        private GroupBox groupBox5;
        private Label label1;
        private TextBox tbReportTitle;
        private GroupBox groupBox3;
        private CheckBox cbSendToTray;
        private TabControl tabControl1;

        /// <summary>
        /// Creates new instance of OptionsForm.
        /// </summary>
        public OptionsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs from Load, after InitializeComponent, so config values replace the designer
        /// defaults such as maxShapes 1000 and tbCAProps "Name;".
        /// </summary>
        private void initControls()
        {
            cbSendToTray.Checked = GUIVIAPI.Config.sendToTray;

            // The NumericUpDown throws if the stored value lies outside its 200 to 2000 range.
            maxShapes.Value = GUIVIAPI.Config.MaximumShapesOnPage;

            if (string.IsNullOrEmpty(GUIVIAPI.Config.ReportTitle))
            {
                tbReportTitle.Text = ENTER_CAPTION;
            }
            else
            {
                tbReportTitle.Text = GUIVIAPI.Config.ReportTitle;
            }

            cbCallouts.Checked = GUIVIAPI.Config.ShowCallouts;
            // The chained assignment drives both the checkbox and the combo's Enabled state from
            // one flag. Setting Checked also raises CheckStateChanged, which sets Enabled the same
            // way.
            comboCustPSize.Enabled = cbCustPSize.Checked = GUIVIAPI.Config.UseCustomPaperSize;
            // The index must be -1 or one of the 12 designer items (0 to 11), or the combo throws.
            comboCustPSize.SelectedIndex = GUIVIAPI.Config.PaperSizeIndex;
            cbLocalStorages.Checked = GUIVIAPI.Config.ShowLocalStorages;

            foreach (string s in Utils.PossibleDatePatterns)
            {
                cbDateTimeFormat.Items.Add(s);
            }

            // The list is filled first so IndexOf can find the saved pattern. When the pattern is
            // not listed, IndexOf gives -1 and the fallback below selects the first entry.
            cbDateTimeFormat.SelectedIndex = cbDateTimeFormat.Items.IndexOf(GUIVIAPI.Config.DateFormatPattern);
            if (cbDateTimeFormat.SelectedIndex < 0)
            {
                cbDateTimeFormat.SelectedIndex = 0;
            }

            tbCAProps.Text = GUIVIAPI.Config.RawDataAnalysisProperties;
        }

        /// <summary>
        /// Reads every control back into the config. The dialog closes through the button's
        /// DialogResult of OK, not in this handler.
        /// </summary>
        private void bOk_Click(object sender, EventArgs e)
        {
            // The control keeps the value between 200 and 2000, so the conversion cannot overflow.
            GUIVIAPI.Config.MaximumShapesOnPage = Convert.ToUInt32(maxShapes.Value);
            GUIVIAPI.Config.ShowCallouts = cbCallouts.Checked;
            GUIVIAPI.Config.ShowLocalStorages = cbLocalStorages.Checked;
            GUIVIAPI.Config.sendToTray = cbSendToTray.Checked;

            if (tbReportTitle.Text == ENTER_CAPTION)
            {
                GUIVIAPI.Config.ReportTitle = String.Empty;
            }
            else
            {
                GUIVIAPI.Config.ReportTitle = tbReportTitle.Text;
            }

            GUIVIAPI.Config.UseCustomPaperSize = cbCustPSize.Checked;
            GUIVIAPI.Config.PaperSizeIndex = comboCustPSize.SelectedIndex;
            // SelectedItem is one of the strings added in initControls. The pattern goes to the
            // config and then to the registry.
            GUIVIAPI.Config.DateFormatPattern = (string)cbDateTimeFormat.SelectedItem;
            SaveDateFormatPatternToRegistry(GUIVIAPI.Config.DateFormatPattern);

            GUIVIAPI.Config.RawDataAnalysisProperties = tbCAProps.Text;
        }

        /// <summary>
        /// Opens a fixed key under HKEY_LOCAL_MACHINE for writing and sets the pattern as a string
        /// value. Returns true only after SetValue succeeds, and false when the key is missing or
        /// the write throws.
        /// </summary>
        private bool SaveDateFormatPatternToRegistry(string dateFormatPattern)
        {
            bool result = false;
            string key = "software\\cyleno\\DalvaTra";
            string subKey = "DateFormatPattern";
            if (!string.IsNullOrEmpty(key))
            {
                RegistryKey rootKey = Registry.LocalMachine.OpenSubKey(key, true);
                if (rootKey != null)
                {
                    try
                    {
                        rootKey.SetValue(subKey, dateFormatPattern);
                        result = true;
                    }
                    catch (Exception)
                    { }
                }
            }
            return result;
        }

        private void OptionsForm_Load(object sender, EventArgs e)
        {
            initControls();
        }

        /// <summary>
        /// Clearing on click lets the user type over the placeholder, and Leave restores it if the
        /// box is left empty.
        /// </summary>
        private void tbReportTitle_Click(object sender, EventArgs e)
        {
            if (tbReportTitle.Text == ENTER_CAPTION)
            {
                tbReportTitle.Text = string.Empty;
            }
        }

        private void tbReportTitle_Leave(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(tbReportTitle.Text))
            {
                tbReportTitle.Text = ENTER_CAPTION;
            }
        }

        /// <summary>
        /// Keeps the paper size list enabled only while the custom size box is checked.
        /// </summary>
        private void cbCustPSize_CheckStateChanged(object sender, EventArgs e)
        {
            if (((CheckBox) sender).CheckState == CheckState.Checked)
            {
                comboCustPSize.Enabled = true;
            }
            else
            {
                comboCustPSize.Enabled = false;
            }
        }

        private void gbCustomAttributeMapping_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.tabVisio = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbCallouts = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbCustPSize = new System.Windows.Forms.CheckBox();
            this.comboCustPSize = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbLocalStorages = new System.Windows.Forms.CheckBox();
            this.splitOpts = new System.Windows.Forms.GroupBox();
            this.lblSplitOpts = new System.Windows.Forms.Label();
            this.maxShapes = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbSendToTray = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tbReportTitle = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dateFormatGroupBox = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbDateTimeFormat = new System.Windows.Forms.ComboBox();
            this.gbCustomAttributeMapping = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbCAProps = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabVisio.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.splitOpts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxShapes)).BeginInit();
            this.tabGeneral.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.dateFormatGroupBox.SuspendLayout();
            this.gbCustomAttributeMapping.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bOk
            // 
            this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.Location = new System.Drawing.Point(247, 424);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(75, 23);
            this.bOk.TabIndex = 1;
            this.bOk.Text = "OK";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(328, 424);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // tabVisio
            // 
            this.tabVisio.Controls.Add(this.splitOpts);
            this.tabVisio.Controls.Add(this.groupBox2);
            this.tabVisio.Controls.Add(this.groupBox4);
            this.tabVisio.Controls.Add(this.groupBox1);
            this.tabVisio.Location = new System.Drawing.Point(4, 22);
            this.tabVisio.Name = "tabVisio";
            this.tabVisio.Padding = new System.Windows.Forms.Padding(3);
            this.tabVisio.Size = new System.Drawing.Size(383, 380);
            this.tabVisio.TabIndex = 0;
            this.tabVisio.Text = "Visio";
            this.tabVisio.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbCallouts);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(371, 51);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Callouts";
            // 
            // cbCallouts
            // 
            this.cbCallouts.AutoSize = true;
            this.cbCallouts.Location = new System.Drawing.Point(15, 19);
            this.cbCallouts.Name = "cbCallouts";
            this.cbCallouts.Size = new System.Drawing.Size(128, 17);
            this.cbCallouts.TabIndex = 0;
            this.cbCallouts.Text = "Show callouts in Visio";
            this.cbCallouts.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboCustPSize);
            this.groupBox4.Controls.Add(this.cbCustPSize);
            this.groupBox4.Location = new System.Drawing.Point(6, 63);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(371, 80);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Page size";
            // 
            // cbCustPSize
            // 
            this.cbCustPSize.AutoSize = true;
            this.cbCustPSize.Location = new System.Drawing.Point(15, 19);
            this.cbCustPSize.Name = "cbCustPSize";
            this.cbCustPSize.Size = new System.Drawing.Size(133, 17);
            this.cbCustPSize.TabIndex = 0;
            this.cbCustPSize.Text = "Use custom page size:";
            this.cbCustPSize.UseVisualStyleBackColor = true;
            this.cbCustPSize.CheckStateChanged += new System.EventHandler(this.cbCustPSize_CheckStateChanged);
            // 
            // comboCustPSize
            // 
            this.comboCustPSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCustPSize.FormattingEnabled = true;
            this.comboCustPSize.Items.AddRange(new object[] {
            "Letter 8 1/2 x 11 in",
            "Legal 8 1/2 x 14 in",
            "A3 297 x 420 mm",
            "A4 210 x 297 mm",
            "A5 148 x 210 mm",
            "B4 (JIS) 250 x 354 mm",
            "B5 (JIS) 182 x 257 mm",
            "Folio 8 1/2 x 13 in",
            "Note 8 1/2 x 11 in",
            "C size sheet 17 x 22 in",
            "D size sheet 22 x 34 in",
            "E size sheet 34 x 44 in"});
            this.comboCustPSize.Location = new System.Drawing.Point(34, 42);
            this.comboCustPSize.Name = "comboCustPSize";
            this.comboCustPSize.Size = new System.Drawing.Size(156, 21);
            this.comboCustPSize.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbLocalStorages);
            this.groupBox2.Location = new System.Drawing.Point(6, 149);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(371, 51);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Local storage";
            // 
            // cbLocalStorages
            // 
            this.cbLocalStorages.AutoSize = true;
            this.cbLocalStorages.Location = new System.Drawing.Point(15, 19);
            this.cbLocalStorages.Name = "cbLocalStorages";
            this.cbLocalStorages.Size = new System.Drawing.Size(116, 17);
            this.cbLocalStorages.TabIndex = 1;
            this.cbLocalStorages.Text = "Show local storage";
            this.cbLocalStorages.UseVisualStyleBackColor = true;
            // 
            // splitOpts
            // 
            this.splitOpts.Controls.Add(this.label4);
            this.splitOpts.Controls.Add(this.maxShapes);
            this.splitOpts.Controls.Add(this.lblSplitOpts);
            this.splitOpts.Location = new System.Drawing.Point(6, 206);
            this.splitOpts.Name = "splitOpts";
            this.splitOpts.Size = new System.Drawing.Size(371, 127);
            this.splitOpts.TabIndex = 3;
            this.splitOpts.TabStop = false;
            this.splitOpts.Text = "Object limit";
            // 
            // lblSplitOpts
            // 
            this.lblSplitOpts.AutoSize = true;
            this.lblSplitOpts.Location = new System.Drawing.Point(12, 26);
            this.lblSplitOpts.Name = "lblSplitOpts";
            this.lblSplitOpts.Size = new System.Drawing.Size(136, 13);
            this.lblSplitOpts.TabIndex = 0;
            this.lblSplitOpts.Text = "Maximum shapes per page:";
            // 
            // maxShapes
            // 
            this.maxShapes.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.maxShapes.Location = new System.Drawing.Point(15, 42);
            this.maxShapes.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.maxShapes.Minimum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.maxShapes.Name = "maxShapes";
            this.maxShapes.Size = new System.Drawing.Size(175, 20);
            this.maxShapes.TabIndex = 2;
            this.maxShapes.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(353, 59);
            this.label4.TabIndex = 4;
            this.label4.Text = "Additional Visio pages will be created when number of objects on the single page " +
    "exceeds the specified amount.";
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.gbCustomAttributeMapping);
            this.tabGeneral.Controls.Add(this.dateFormatGroupBox);
            this.tabGeneral.Controls.Add(this.groupBox5);
            this.tabGeneral.Controls.Add(this.groupBox3);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(383, 380);
            this.tabGeneral.TabIndex = 1;
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbSendToTray);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(371, 49);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "User interface settings";
            // 
            // cbSendToTray
            // 
            this.cbSendToTray.AutoSize = true;
            this.cbSendToTray.Location = new System.Drawing.Point(15, 21);
            this.cbSendToTray.Name = "cbSendToTray";
            this.cbSendToTray.Size = new System.Drawing.Size(149, 17);
            this.cbSendToTray.TabIndex = 0;
            this.cbSendToTray.Text = "Minimize to tray on closing";
            this.cbSendToTray.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Controls.Add(this.tbReportTitle);
            this.groupBox5.Location = new System.Drawing.Point(6, 63);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(371, 53);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Report settings";
            // 
            // tbReportTitle
            // 
            this.tbReportTitle.Location = new System.Drawing.Point(130, 19);
            this.tbReportTitle.Name = "tbReportTitle";
            this.tbReportTitle.Size = new System.Drawing.Size(218, 20);
            this.tbReportTitle.TabIndex = 4;
            this.tbReportTitle.Click += new System.EventHandler(this.tbReportTitle_Click);
            this.tbReportTitle.Leave += new System.EventHandler(this.tbReportTitle_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Default report caption:";
            // 
            // dateFormatGroupBox
            // 
            this.dateFormatGroupBox.Controls.Add(this.cbDateTimeFormat);
            this.dateFormatGroupBox.Controls.Add(this.label3);
            this.dateFormatGroupBox.Location = new System.Drawing.Point(6, 122);
            this.dateFormatGroupBox.Name = "dateFormatGroupBox";
            this.dateFormatGroupBox.Size = new System.Drawing.Size(371, 110);
            this.dateFormatGroupBox.TabIndex = 8;
            this.dateFormatGroupBox.TabStop = false;
            this.dateFormatGroupBox.Text = "Report file name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Prefix format:";
            // 
            // cbDateTimeFormat
            // 
            this.cbDateTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateTimeFormat.FormattingEnabled = true;
            this.cbDateTimeFormat.Location = new System.Drawing.Point(130, 19);
            this.cbDateTimeFormat.Name = "cbDateTimeFormat";
            this.cbDateTimeFormat.Size = new System.Drawing.Size(121, 21);
            this.cbDateTimeFormat.TabIndex = 1;
            // 
            // gbCustomAttributeMapping
            // 
            this.gbCustomAttributeMapping.Controls.Add(this.tbCAProps);
            this.gbCustomAttributeMapping.Controls.Add(this.label8);
            this.gbCustomAttributeMapping.Location = new System.Drawing.Point(6, 238);
            this.gbCustomAttributeMapping.Name = "gbCustomAttributeMapping";
            this.gbCustomAttributeMapping.Size = new System.Drawing.Size(371, 136);
            this.gbCustomAttributeMapping.TabIndex = 9;
            this.gbCustomAttributeMapping.TabStop = false;
            this.gbCustomAttributeMapping.Text = "Business View category attributes";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(191, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "VM properties to add category data to: ";
            // 
            // tbCAProps
            // 
            this.tbCAProps.Location = new System.Drawing.Point(35, 44);
            this.tbCAProps.Name = "tbCAProps";
            this.tbCAProps.Size = new System.Drawing.Size(313, 20);
            this.tbCAProps.TabIndex = 13;
            this.tbCAProps.Text = "Name;";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabGeneral);
            this.tabControl1.Controls.Add(this.tabVisio);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(391, 406);
            this.tabControl1.TabIndex = 0;
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(415, 459);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            this.tabVisio.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.splitOpts.ResumeLayout(false);
            this.splitOpts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxShapes)).EndInit();
            this.tabGeneral.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.dateFormatGroupBox.ResumeLayout(false);
            this.dateFormatGroupBox.PerformLayout();
            this.gbCustomAttributeMapping.ResumeLayout(false);
            this.gbCustomAttributeMapping.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
