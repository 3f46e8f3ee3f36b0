/*
 * Shows a fixed notice telling the user to run the firmware update utility now; its OK button,
 * also the Enter key, closes it as OK.
 */
using System.Windows.Forms;

namespace SydaLia
{
    /// <summary>
    /// Firmware update notice: the device waits in upgrade mode and the serial port is free for the
    /// firmware update utility, which does the upload.
    /// </summary>
    public class FORM_UPDATE : Form
    {
        public FORM_UPDATE()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelNotice = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelNotice
            // 
            this.labelNotice.Location = new System.Drawing.Point(12, 12);
            this.labelNotice.Name = "labelNotice";
            this.labelNotice.Size = new System.Drawing.Size(360, 60);
            this.labelNotice.TabIndex = 0;
            this.labelNotice.Text = "The device is waiting in upgrade mode and the COM port is released.\r\nPlease run the firmware update utility now to upload the new firmware.";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(155, 80);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // FORM_UPDATE
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 116);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelNotice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FORM_UPDATE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Firmware Update";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label labelNotice;
        private System.Windows.Forms.Button buttonOK;
    }
}
