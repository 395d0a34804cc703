namespace MelneRio.SettingsTool.Controls
{
    partial class ScalabilityPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScalabilityPanel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mdataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelTabs = new System.Windows.Forms.Panel();
            this.btnTabPerfMetrics = new System.Windows.Forms.Button();
            this.btnTabCollectMode = new System.Windows.Forms.Button();
            this.tabControl = new MelneRio.SettingsTool.Controls.CustomTabControl();
            this.tabInstallationType = new System.Windows.Forms.TabPage();
            this.OrchImg = new System.Windows.Forms.PictureBox();
            this.OrchText = new System.Windows.Forms.Label();
            this.Orch = new System.Windows.Forms.RadioButton();
            this.rbBackUp = new System.Windows.Forms.RadioButton();
            this.rbAdvanced = new System.Windows.Forms.RadioButton();
            this.rbTypical = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.Metrics = new System.Windows.Forms.TabPage();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnDefaults = new System.Windows.Forms.Button();
            this.AllCheck = new System.Windows.Forms.CheckBox();
            this.textFilter = new System.Windows.Forms.TextBox();
            this.StateBox = new System.Windows.Forms.ComboBox();
            this.CounterBox = new System.Windows.Forms.ComboBox();
            this.MetricsGrid = new System.Windows.Forms.DataGridView();
            this.Check = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Counter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Object = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelHead = new System.Windows.Forms.Panel();
            this.panelBody = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.mdataBindingSource)).BeginInit();
            this.panelTabs.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabInstallationType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OrchImg)).BeginInit();
            this.Metrics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MetricsGrid)).BeginInit();
            this.panelHead.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTabs
            // 
            this.panelTabs.AutoSize = true;
            this.panelTabs.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTabs.BackgroundImage = global::MelneRio.SettingsTool.Properties.Resources.back_off;
            this.panelTabs.Controls.Add(this.btnTabPerfMetrics);
            this.panelTabs.Controls.Add(this.btnTabCollectMode);
            this.panelTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTabs.Location = new System.Drawing.Point(8, 14);
            this.panelTabs.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelTabs.MinimumSize = new System.Drawing.Size(0, 40);
            this.panelTabs.Name = "panelTabs";
            this.panelTabs.Size = new System.Drawing.Size(750, 40);
            this.panelTabs.TabIndex = 101;
            // 
            // btnTabPerfMetrics
            // 
            this.btnTabPerfMetrics.AutoSize = true;
            this.btnTabPerfMetrics.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTabPerfMetrics.BackColor = System.Drawing.Color.Transparent;
            this.btnTabPerfMetrics.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnTabPerfMetrics.FlatAppearance.BorderSize = 0;
            this.btnTabPerfMetrics.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTabPerfMetrics.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnTabPerfMetrics.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(133)))), ((int)(((byte)(173)))));
            this.btnTabPerfMetrics.Location = new System.Drawing.Point(135, 0);
            this.btnTabPerfMetrics.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTabPerfMetrics.Name = "btnTabPerfMetrics";
            this.btnTabPerfMetrics.Size = new System.Drawing.Size(131, 40);
            this.btnTabPerfMetrics.TabIndex = 103;
            this.btnTabPerfMetrics.Text = "Performance Metrics";
            this.btnTabPerfMetrics.UseVisualStyleBackColor = false;
            this.btnTabPerfMetrics.Click += new System.EventHandler(this.button_Click);
            // 
            // btnTabCollectMode
            // 
            this.btnTabCollectMode.AutoSize = true;
            this.btnTabCollectMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTabCollectMode.BackColor = System.Drawing.Color.Transparent;
            this.btnTabCollectMode.BackgroundImage = global::MelneRio.SettingsTool.Properties.Resources.Back1;
            this.btnTabCollectMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnTabCollectMode.FlatAppearance.BorderSize = 0;
            this.btnTabCollectMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTabCollectMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnTabCollectMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(133)))), ((int)(((byte)(173)))));
            this.btnTabCollectMode.Location = new System.Drawing.Point(0, 0);
            this.btnTabCollectMode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnTabCollectMode.Name = "btnTabCollectMode";
            this.btnTabCollectMode.Size = new System.Drawing.Size(135, 40);
            this.btnTabCollectMode.TabIndex = 102;
            this.btnTabCollectMode.Text = "Data Collection Mode";
            this.btnTabCollectMode.UseVisualStyleBackColor = false;
            this.btnTabCollectMode.Click += new System.EventHandler(this.button_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabInstallationType);
            this.tabControl.Controls.Add(this.Metrics);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(758, 611);
            this.tabControl.TabIndex = 200;
            this.tabControl.TabStop = false;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabInstallationType
            // 
            this.tabInstallationType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(232)))));
            this.tabInstallationType.Controls.Add(this.OrchImg);
            this.tabInstallationType.Controls.Add(this.OrchText);
            this.tabInstallationType.Controls.Add(this.Orch);
            this.tabInstallationType.Controls.Add(this.rbBackUp);
            this.tabInstallationType.Controls.Add(this.rbAdvanced);
            this.tabInstallationType.Controls.Add(this.rbTypical);
            this.tabInstallationType.Controls.Add(this.label1);
            this.tabInstallationType.Location = new System.Drawing.Point(4, 24);
            this.tabInstallationType.Margin = new System.Windows.Forms.Padding(0);
            this.tabInstallationType.Name = "tabInstallationType";
            this.tabInstallationType.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.tabInstallationType.Size = new System.Drawing.Size(750, 583);
            this.tabInstallationType.TabIndex = 5;
            this.tabInstallationType.Text = "Data Collection Mode";
            // 
            // OrchImg
            // 
            this.OrchImg.Image = global::MelneRio.SettingsTool.Properties.Resources.about;
            this.OrchImg.Location = new System.Drawing.Point(63, 235);
            this.OrchImg.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.OrchImg.Name = "OrchImg";
            this.OrchImg.Size = new System.Drawing.Size(21, 25);
            this.OrchImg.TabIndex = 54;
            this.OrchImg.TabStop = false;
            // 
            // OrchText
            // 
            this.OrchText.AutoSize = true;
            this.OrchText.Location = new System.Drawing.Point(94, 235);
            this.OrchText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OrchText.Name = "OrchText";
            this.OrchText.Size = new System.Drawing.Size(574, 60);
            this.OrchText.TabIndex = 53;
            this.OrchText.Text = resources.GetString("OrchText.Text");
            // 
            // Orch
            // 
            this.Orch.AutoSize = true;
            this.Orch.Location = new System.Drawing.Point(41, 208);
            this.Orch.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Orch.Name = "Orch";
            this.Orch.Size = new System.Drawing.Size(125, 19);
            this.Orch.TabIndex = 204;
            this.Orch.TabStop = true;
            this.Orch.Text = "Orchestrator Mode";
            this.Orch.UseVisualStyleBackColor = false;
            // 
            // rbBackUp
            // 
            this.rbBackUp.AutoSize = true;
            this.rbBackUp.Location = new System.Drawing.Point(41, 171);
            this.rbBackUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbBackUp.Name = "rbBackUp";
            this.rbBackUp.Size = new System.Drawing.Size(154, 19);
            this.rbBackUp.TabIndex = 203;
            this.rbBackUp.TabStop = true;
            this.rbBackUp.Text = "Cyleno backup data only";
            this.rbBackUp.UseVisualStyleBackColor = false;
            this.rbBackUp.CheckedChanged += new System.EventHandler(this.RadioModeCheckedChanged);
            // 
            // rbAdvanced
            // 
            this.rbAdvanced.AutoSize = true;
            this.rbAdvanced.Location = new System.Drawing.Point(41, 132);
            this.rbAdvanced.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbAdvanced.Name = "rbAdvanced";
            this.rbAdvanced.Size = new System.Drawing.Size(455, 19);
            this.rbAdvanced.TabIndex = 202;
            this.rbAdvanced.TabStop = true;
            this.rbAdvanced.Text = "Cyleno backup data and large-scale virtual infrastructure performance monitoring";
            this.rbAdvanced.UseVisualStyleBackColor = false;
            this.rbAdvanced.CheckedChanged += new System.EventHandler(this.RadioModeCheckedChanged);
            // 
            // rbTypical
            // 
            this.rbTypical.AutoSize = true;
            this.rbTypical.Checked = true;
            this.rbTypical.Location = new System.Drawing.Point(41, 92);
            this.rbTypical.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbTypical.Name = "rbTypical";
            this.rbTypical.Size = new System.Drawing.Size(395, 19);
            this.rbTypical.TabIndex = 201;
            this.rbTypical.TabStop = true;
            this.rbTypical.Text = "Cyleno backup data and virtual infrastructure performance monitoring";
            this.rbTypical.UseVisualStyleBackColor = false;
            this.rbTypical.CheckedChanged += new System.EventHandler(this.RadioModeCheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(19, 60);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(580, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "To optimally configure your deployment, select Cyleno ONE installation that best f" +
    "its your infrastructure.";
            // 
            // Metrics
            // 
            this.Metrics.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(232)))));
            this.Metrics.Controls.Add(this.textBox1);
            this.Metrics.Controls.Add(this.btnDefaults);
            this.Metrics.Controls.Add(this.AllCheck);
            this.Metrics.Controls.Add(this.textFilter);
            this.Metrics.Controls.Add(this.StateBox);
            this.Metrics.Controls.Add(this.CounterBox);
            this.Metrics.Controls.Add(this.MetricsGrid);
            this.Metrics.Location = new System.Drawing.Point(4, 24);
            this.Metrics.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Metrics.Name = "Metrics";
            this.Metrics.Size = new System.Drawing.Size(750, 583);
            this.Metrics.TabIndex = 6;
            this.Metrics.Text = "Performance Metrics";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(232)))));
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(5, 464);
            this.textBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(600, 62);
            this.textBox1.TabIndex = 205;
            this.textBox1.TabStop = false;
            this.textBox1.Text = "Description: ";
            // 
            // btnDefaults
            // 
            this.btnDefaults.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDefaults.Location = new System.Drawing.Point(658, 464);
            this.btnDefaults.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDefaults.Name = "btnDefaults";
            this.btnDefaults.Size = new System.Drawing.Size(88, 27);
            this.btnDefaults.TabIndex = 206;
            this.btnDefaults.Text = " Defaults";
            this.btnDefaults.UseVisualStyleBackColor = true;
            this.btnDefaults.Click += new System.EventHandler(this.btnDefaults_Click);
            // 
            // AllCheck
            // 
            this.AllCheck.AutoSize = true;
            this.AllCheck.Location = new System.Drawing.Point(52, 70);
            this.AllCheck.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.AllCheck.Name = "AllCheck";
            this.AllCheck.Size = new System.Drawing.Size(15, 14);
            this.AllCheck.TabIndex = 5;
            this.AllCheck.UseVisualStyleBackColor = true;
            this.AllCheck.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.AllCheck.MouseEnter += new System.EventHandler(this.AllCheck_MouseEnter);
            // 
            // textFilter
            // 
            this.textFilter.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textFilter.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textFilter.Location = new System.Drawing.Point(435, 35);
            this.textFilter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textFilter.Name = "textFilter";
            this.textFilter.Size = new System.Drawing.Size(310, 23);
            this.textFilter.TabIndex = 203;
            this.textFilter.TextChanged += new System.EventHandler(this.textFilter_TextChanged);
            // 
            // StateBox
            // 
            this.StateBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StateBox.FormattingEnabled = true;
            this.StateBox.Items.AddRange(new object[] {
            "Any state",
            "Enabled",
            "Disabled"});
            this.StateBox.Location = new System.Drawing.Point(312, 35);
            this.StateBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.StateBox.Name = "StateBox";
            this.StateBox.Size = new System.Drawing.Size(116, 23);
            this.StateBox.TabIndex = 202;
            this.StateBox.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            this.StateBox.SelectedValueChanged += new System.EventHandler(this.StateBox_SelectedValueChanged);
            // 
            // CounterBox
            // 
            this.CounterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CounterBox.FormattingEnabled = true;
            this.CounterBox.Items.AddRange(new object[] {
            "All counters"});
            this.CounterBox.Location = new System.Drawing.Point(8, 35);
            this.CounterBox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CounterBox.Name = "CounterBox";
            this.CounterBox.Size = new System.Drawing.Size(296, 23);
            this.CounterBox.TabIndex = 201;
            this.CounterBox.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            this.CounterBox.SelectedValueChanged += new System.EventHandler(this.CounterBox_SelectedValueChanged);
            // 
            // MetricsGrid
            // 
            this.MetricsGrid.AllowUserToAddRows = false;
            this.MetricsGrid.AllowUserToDeleteRows = false;
            this.MetricsGrid.AutoGenerateColumns = false;
            this.MetricsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.MetricsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MetricsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Check,
            this.Counter,
            this.Object,
            this.ID});
            this.MetricsGrid.DataSource = this.mdataBindingSource;
            this.MetricsGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.MetricsGrid.Location = new System.Drawing.Point(0, 65);
            this.MetricsGrid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MetricsGrid.MultiSelect = false;
            this.MetricsGrid.Name = "MetricsGrid";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.MetricsGrid.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.MetricsGrid.Size = new System.Drawing.Size(746, 390);
            this.MetricsGrid.TabIndex = 204;
            this.MetricsGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MetricsGrid_CellDoubleClick);
            this.MetricsGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.MetricsGrid_CellValueChanged);
            this.MetricsGrid.CurrentCellChanged += new System.EventHandler(this.MetricsGrid_CurrentCellChanged);
            this.MetricsGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MetricsGrid_MouseMove);
            // 
            // Check
            // 
            this.Check.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Check.DataPropertyName = "Check";
            this.Check.HeaderText = "";
            this.Check.Name = "Check";
            this.Check.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Check.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Check.Width = 34;
            // 
            // Counter
            // 
            this.Counter.DataPropertyName = "Counter";
            this.Counter.HeaderText = "Counter";
            this.Counter.Name = "Counter";
            this.Counter.ReadOnly = true;
            // 
            // Object
            // 
            this.Object.DataPropertyName = "Object";
            this.Object.HeaderText = "Object Type";
            this.Object.Name = "Object";
            this.Object.ReadOnly = true;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "id";
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.ID.DefaultCellStyle = dataGridViewCellStyle2;
            this.ID.FillWeight = 1F;
            this.ID.HeaderText = "";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ID.ToolTipText = " ";
            this.ID.Visible = false;
            // 
            // panelHead
            // 
            this.panelHead.AutoSize = true;
            this.panelHead.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelHead.Controls.Add(this.panelTabs);
            this.panelHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHead.Location = new System.Drawing.Point(0, 0);
            this.panelHead.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelHead.Name = "panelHead";
            this.panelHead.Padding = new System.Windows.Forms.Padding(8, 14, 0, 0);
            this.panelHead.Size = new System.Drawing.Size(758, 54);
            this.panelHead.TabIndex = 100;
            // 
            // panelBody
            // 
            this.panelBody.AutoSize = true;
            this.panelBody.Controls.Add(this.tabControl);
            this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBody.Location = new System.Drawing.Point(0, 54);
            this.panelBody.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(758, 611);
            this.panelBody.TabIndex = 199;
            // 
            // ScalabilityPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(232)))));
            this.Controls.Add(this.panelBody);
            this.Controls.Add(this.panelHead);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "ScalabilityPanel";
            this.Size = new System.Drawing.Size(758, 665);
            this.VisibleChanged += new System.EventHandler(this.AdvancedScalabilityPanel_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.mdataBindingSource)).EndInit();
            this.panelTabs.ResumeLayout(false);
            this.panelTabs.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabInstallationType.ResumeLayout(false);
            this.tabInstallationType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OrchImg)).EndInit();
            this.Metrics.ResumeLayout(false);
            this.Metrics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MetricsGrid)).EndInit();
            this.panelHead.ResumeLayout(false);
            this.panelHead.PerformLayout();
            this.panelBody.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabPage tabInstallationType;
        private System.Windows.Forms.RadioButton rbAdvanced;
        private System.Windows.Forms.RadioButton rbTypical;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbBackUp;
        private Controls.CustomTabControl tabControl;
        private System.Windows.Forms.TabPage Metrics;
        private System.Windows.Forms.DataGridView MetricsGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Check;
        private System.Windows.Forms.DataGridViewTextBoxColumn Counter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Object;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.BindingSource mdataBindingSource;
        private System.Windows.Forms.TextBox textFilter;
        private System.Windows.Forms.ComboBox StateBox;
        private System.Windows.Forms.ComboBox CounterBox;
        private System.Windows.Forms.CheckBox AllCheck;
        private System.Windows.Forms.Button btnDefaults;
        private System.Windows.Forms.Panel panelTabs;
        private System.Windows.Forms.Button btnTabPerfMetrics;
        private System.Windows.Forms.Button btnTabCollectMode;
        private System.Windows.Forms.Label OrchText;
        private System.Windows.Forms.RadioButton Orch;
        private System.Windows.Forms.PictureBox OrchImg;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Panel panelHead;
        private System.Windows.Forms.Panel panelBody;
    }
}
