/*
 * Borderless wait dialog that shows a message and polls a close condition on a UI timer. It closes
 * itself when the condition reports true or, if no condition was given, on the first tick. The
 * interval-only constructor therefore gives a dialog that stays up for a fixed delay.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReportViewer
{
    public class WaitForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// When null, the form closes on the first timer tick.
        /// </summary>
        private ICloseCondition m_CloseCondition = null;

        const string DEFAULT_MSG = "Please wait...";
        /// <summary>
        /// Poll interval in milliseconds used by the constructor that takes only a condition.
        /// </summary>
        const int DEFAULT_INTERVAL = 2000;

        public WaitForm(ICloseCondition closeCondition) : this(DEFAULT_MSG, DEFAULT_INTERVAL, closeCondition) { }
        public WaitForm(int interval_ms) : this(DEFAULT_MSG, interval_ms, null) { }

        public WaitForm(string msg, int interval_ms, ICloseCondition closeCondition)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            lblMessage.Text = msg;
            mainTimer.Interval = interval_ms;
            m_CloseCondition = closeCondition;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitForm));
            this.mainTimer = new System.Windows.Forms.Timer(this.components);
            this.lblMessage = new System.Windows.Forms.Label();
            this.border = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTimer
            // 
            this.mainTimer.Enabled = true;
            this.mainTimer.Tick += new System.EventHandler(this.mainTimer_Tick);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(140, 54);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(74, 13);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "Wait message";
            this.lblMessage.UseWaitCursor = true;
            // 
            // border
            // 
            this.border.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.border.Dock = System.Windows.Forms.DockStyle.Fill;
            this.border.Location = new System.Drawing.Point(0, 0);
            this.border.Name = "border";
            this.border.Size = new System.Drawing.Size(414, 120);
            this.border.TabIndex = 2;
            this.border.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.border.UseWaitCursor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(122, 96);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.UseWaitCursor = true;
            // 
            // WaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(414, 120);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.border);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WaitForm";
            this.UseWaitCursor = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer mainTimer;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label border;
        private System.Windows.Forms.PictureBox pictureBox1;
        #endregion

        private void mainTimer_Tick(object sender, System.EventArgs e)
        {
            // The timer is stopped while the condition is checked so ticks cannot pile up, and it
            // is restarted only if the form stays open.
            mainTimer.Stop();
            
            // To avoid flashes - if our background thread has already completed its work
            // then we do not need to repaint the UI since we are closing.
            if (m_CloseCondition == null || m_CloseCondition.IsShouldClose())
            {
                Close();
                return;
            }
            
            mainTimer.Start();
        }
    }
}
