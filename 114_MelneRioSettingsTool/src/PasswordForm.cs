/*
 * Modal prompt for a masked password. The caller passes the caption and prompt text and may preset
 * Password, which the Load handler puts in the box selected and focused. OK or Enter copies the
 * text back into Password and closes with DialogResult.OK. Cancel or Escape closes with
 * DialogResult.Cancel and leaves Password unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace MelneRio.SettingsTool
{
    public class PasswordForm : System.Windows.Forms.Form
    {
        public PasswordForm(string caption, string label)
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, which sets placeholder caption and label text that
            // would otherwise replace these values.
            this.Text = caption;
            this.lblLabel.Text = label;
        }

        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox editPassword;

        public string Password { get; set; }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            this.Password = this.editPassword.Text;
        }

        private void PasswordForm_Load(object sender, System.EventArgs e)
        {
            this.editPassword.Text = this.Password;
            this.editPassword.SelectAll();
            this.editPassword.Focus();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblLabel = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.editPassword = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            //
            // lblLabel
            //
            this.lblLabel.AutoSize = true;
            this.lblLabel.Location = new System.Drawing.Point(12, 9);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(46, 13);
            this.lblLabel.TabIndex = 0;
            this.lblLabel.Text = "[LABEL]";
            //
            // btnOk
            //
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(70, 51);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(151, 51);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // editPassword
            //
            this.editPassword.BackColor = System.Drawing.SystemColors.Window;
            this.editPassword.Location = new System.Drawing.Point(12, 25);
            this.editPassword.Name = "editPassword";
            this.editPassword.Size = new System.Drawing.Size(214, 20);
            this.editPassword.TabIndex = 0;
            this.editPassword.UseSystemPasswordChar = true;
            
            //
            // PasswordForm
            //
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(241)), ((System.Byte)(232)));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(234, 81);
            this.ControlBox = false;
            this.Controls.Add(this.editPassword);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordForm";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 8, 8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "[CAPTION]";
            this.Load += new System.EventHandler(this.PasswordForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
