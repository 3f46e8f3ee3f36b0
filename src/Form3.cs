/*
 * Offers the section names of the profile INI file as a list. OK or a double-click copies six keys
 * of the chosen section into shared GlobalVar strings and closes the modal dialog as OK.
 */
using System;
using System.Windows.Forms;

namespace SydaLia
{
    /// <summary>
    /// Lists the profiles of SettingData.ini; OK recalls the chosen one into GlobalVar.RD_*.
    /// </summary>
    public class Form3 : Form
    {
        private IniFile SettingData = new IniFile(GlobalVar.AppLocalPath + @"\SettingData.ini");

        public Form3()
        {
            InitializeComponent();
            // The list is filled once, when the form is built, so sections saved later show only
            // in a new instance.
            listBoxProfiles.Items.AddRange(SettingData.GetSectionNames());
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (listBoxProfiles.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a data set profile first!", "Profile loading", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string name = listBoxProfiles.SelectedItem.ToString();
            // A key missing from the section comes back as an empty string rather than failing.
            GlobalVar.RD_Current = SettingData.IniReadString(name, "Current");
            GlobalVar.RD_Voltage = SettingData.IniReadString(name, "Voltage");
            GlobalVar.RD_MinDim = SettingData.IniReadString(name, "MinDim");
            GlobalVar.RD_CustomCurve = SettingData.IniReadString(name, "CustomCurve");
            GlobalVar.RD_DMXAddress = SettingData.IniReadString(name, "DMXAddress");
            GlobalVar.RD_DMXTerminal = SettingData.IniReadString(name, "DMXTerminal");
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.listBoxProfiles = new System.Windows.Forms.ListBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxProfiles
            // 
            this.listBoxProfiles.FormattingEnabled = true;
            this.listBoxProfiles.Location = new System.Drawing.Point(12, 12);
            this.listBoxProfiles.Name = "listBoxProfiles";
            this.listBoxProfiles.Size = new System.Drawing.Size(260, 199);
            this.listBoxProfiles.TabIndex = 0;
            this.listBoxProfiles.DoubleClick += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(116, 222);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(197, 222);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // Form3
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 259);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.listBoxProfiles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Open Data Set Profile";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListBox listBoxProfiles;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
