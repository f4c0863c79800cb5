namespace TelneRio.BatchProcessBranchAndCut
{
    partial class Mapa
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.cMapa = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.cMapa)).BeginInit();
            this.SuspendLayout();
            // 
            // cMapa
            // 
            chartArea1.AxisX.IsStartedFromZero = false;
            chartArea1.AxisX.Title = "X";
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.Title = "Y";
            chartArea1.Name = "ChartArea1";
            this.cMapa.ChartAreas.Add(chartArea1);
            this.cMapa.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            legend1.Name = "Legend1";
            this.cMapa.Legends.Add(legend1);
            this.cMapa.Location = new System.Drawing.Point(0, 0);
            this.cMapa.Name = "cMapa";
            this.cMapa.Size = new System.Drawing.Size(584, 461);
            this.cMapa.TabIndex = 0;
            this.cMapa.Text = "chart1";
            // 
            // Mapa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 461);
            this.Controls.Add(this.cMapa);
            this.Name = "Mapa";
            this.Text = "Mapa";
            ((System.ComponentModel.ISupportInitialize)(this.cMapa)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart cMapa;
    }
}
