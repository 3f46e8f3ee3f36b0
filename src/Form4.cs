/*
 * Lets the user browse the curves of the curve INI file. Picking one reads its 32 points into the
 * shared GlobalVar.ypos and plots them, and OK records the name in GlobalVar.CustomDimCurveName.
 * The form can be shown modally or with Show(), so both buttons close it explicitly, and the curve
 * list is refreshed on every showing.
 */
using System;
using System.Windows.Forms;

namespace SydaLia
{
    /// <summary>
    /// Curve browser: the curves of CurveData.ini; the chosen one is loaded into GlobalVar.ypos and
    /// drawn, and OK makes it the custom dimming curve.
    /// </summary>
    public class Form4 : Form
    {
        private IniFile CurveData = new IniFile(GlobalVar.AppLocalPath + @"\CurveData.ini");

        public Form4()
        {
            InitializeComponent();
        }

        // the list is read again each time the window shows, keeping the chosen curve while it exists
        private void Form4_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible) return;
            // Mono's ShowDialog disables every open form, this one too once it was shown with Show(): enable it again
            this.Enabled = true;
            object selected = comboBoxCurveLists.SelectedItem;
            comboBoxCurveLists.Items.Clear();
            comboBoxCurveLists.Items.AddRange(CurveData.GetSectionNames());
            comboBoxCurveLists.SelectedItem = selected;
        }

        private void comboBoxCurveLists_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing may be chosen, as while the list is being refilled; then there is no section
            // name to read.
            if (comboBoxCurveLists.SelectedIndex < 0) return;
            int[] x = new int[32];
            for (int k = 0; k < 32; k++)
            {
                x[k] = k;
                // Keys data0 to data31 give the points, e.g. k = 5 reads data5, and a missing or
                // non-numeric key becomes 0. The shared array is overwritten on each pick, even if
                // the dialog is later cancelled.
                GlobalVar.ypos[k] = CurveData.IniReadValue(comboBoxCurveLists.SelectedItem.ToString(), "data" + k.ToString());
            }
            chartCurve.Series["Series1"].Points.DataBindXY(x, GlobalVar.ypos);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (comboBoxCurveLists.SelectedIndex < 0)
            {
                MessageBox.Show("Please select a dimming curve first!", "Curve Browser", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only the name is stored here; the points are already in GlobalVar.ypos from the last
            // pick.
            GlobalVar.CustomDimCurveName = comboBoxCurveLists.SelectedItem.ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        // Shown with Show() as the curve browser, a DialogResult alone would not close the window.
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxCurveLists = new System.Windows.Forms.ComboBox();
            this.chartCurve = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.chartCurve)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Dimming Curve:";
            // 
            // comboBoxCurveLists
            // 
            this.comboBoxCurveLists.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurveLists.FormattingEnabled = true;
            this.comboBoxCurveLists.Location = new System.Drawing.Point(100, 12);
            this.comboBoxCurveLists.Name = "comboBoxCurveLists";
            this.comboBoxCurveLists.Size = new System.Drawing.Size(220, 21);
            this.comboBoxCurveLists.TabIndex = 1;
            this.comboBoxCurveLists.SelectedIndexChanged += new System.EventHandler(this.comboBoxCurveLists_SelectedIndexChanged);
            // 
            // chartCurve
            // 
            chartArea1.AxisX.Title = "Dimming Input (0-31)";
            chartArea1.AxisY.Title = "Output (0-255)";
            chartArea1.Name = "ChartArea1";
            this.chartCurve.ChartAreas.Add(chartArea1);
            this.chartCurve.Location = new System.Drawing.Point(12, 42);
            this.chartCurve.Name = "chartCurve";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Name = "Series1";
            this.chartCurve.Series.Add(series1);
            this.chartCurve.Size = new System.Drawing.Size(460, 280);
            this.chartCurve.TabIndex = 2;
            this.chartCurve.Text = "chartCurve";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(316, 332);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(397, 332);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Form4
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 369);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.chartCurve);
            this.Controls.Add(this.comboBoxCurveLists);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form4";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Curve Browser";
            this.VisibleChanged += new System.EventHandler(this.Form4_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.chartCurve)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox comboBoxCurveLists;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartCurve;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
