/*
 * Builds a window with a runtime heading label and a one-series chart, both public so outside code
 * fills them; the two string fields start empty.
 */
using System.Windows.Forms;

namespace SydaLia
{
    /// <summary>
    /// Runtime info window: the DUT's total runtime and its runtime per temperature zone.
    /// </summary>
    public class FORM_RTINFO : Form
    {
        public string strRT = "";
        public string strUNIT = "";

        public FORM_RTINFO()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.labelRT = new System.Windows.Forms.Label();
            this.chartRT = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.chartRT)).BeginInit();
            this.SuspendLayout();
            // 
            // labelRT
            // 
            this.labelRT.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRT.Location = new System.Drawing.Point(12, 9);
            this.labelRT.Name = "labelRT";
            this.labelRT.Size = new System.Drawing.Size(560, 25);
            this.labelRT.TabIndex = 0;
            this.labelRT.Text = "DUT Total Runtime:";
            // 
            // chartRT
            // 
            chartArea1.AxisX.Title = "Temperature Zone";
            chartArea1.Name = "ChartArea1";
            this.chartRT.ChartAreas.Add(chartArea1);
            this.chartRT.Location = new System.Drawing.Point(12, 40);
            this.chartRT.Name = "chartRT";
            series1.ChartArea = "ChartArea1";
            series1.Name = "Series1";
            this.chartRT.Series.Add(series1);
            this.chartRT.Size = new System.Drawing.Size(560, 310);
            this.chartRT.TabIndex = 1;
            this.chartRT.Text = "chartRT";
            // 
            // FORM_RTINFO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.chartRT);
            this.Controls.Add(this.labelRT);
            this.Name = "FORM_RTINFO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DUT Runtime Info";
            ((System.ComponentModel.ISupportInitialize)(this.chartRT)).EndInit();
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Label labelRT;
        public System.Windows.Forms.DataVisualization.Charting.Chart chartRT;
    }
}
