/*
 * Shows a small tool window, kept on top and out of the taskbar. Callers set its two labels
 * through settext for the message and OkErr for the large bold result.
 */
using System.Windows.Forms;

namespace SydaLia
{
    /// <summary>
    /// Small top-most status window: the message of the last operation and its result word.
    /// </summary>
    public class Form2 : Form
    {
        public Form2()
        {
            InitializeComponent();
            // in the screen's lower right corner, clear of the main window's pages
            System.Drawing.Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Runs after InitializeComponent, which fixes the size; with a 1920x1040 working area
            // and a 400x150 window, the corner lands at (1520, 890).
            this.Location = new System.Drawing.Point(area.Right - this.Width, area.Bottom - this.Height);
        }

        public void settext(string s)
        {
            labelMessage.Text = s;
        }

        public void OkErr(string s)
        {
            labelResult.Text = s;
        }

        // shown beside the main window without taking the focus from it
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.labelResult = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.Location = new System.Drawing.Point(12, 9);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(360, 50);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelResult
            // 
            this.labelResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResult.Location = new System.Drawing.Point(12, 59);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(360, 50);
            this.labelResult.TabIndex = 1;
            this.labelResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 121);
            this.Controls.Add(this.labelResult);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Status";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Label labelResult;
    }
}
