/*
 * Sets up an empty, screen-centred window titled Channel Browser with no controls.
 */
using System.Windows.Forms;

namespace SydaLia
{
    /// <summary>
    /// Channel browser window.
    /// </summary>
    public class Form5 : Form
    {
        public Form5()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 261);
            this.Name = "Form5";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Channel Browser";
            this.ResumeLayout(false);

        }
    }
}
