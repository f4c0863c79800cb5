namespace TelneRio.BatchProcessBranchAndCut.VisualizadorTabela
{
    partial class VizualizarResultadosTabela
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
            this.dgvRotas = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRotas)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvRotas
            // 
            this.dgvRotas.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRotas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRotas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRotas.Location = new System.Drawing.Point(0, 0);
            this.dgvRotas.Name = "dgvRotas";
            this.dgvRotas.ReadOnly = true;
            this.dgvRotas.Size = new System.Drawing.Size(684, 361);
            this.dgvRotas.TabIndex = 0;
            // 
            // VizualizarResultadosTabela
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 361);
            this.Controls.Add(this.dgvRotas);
            this.Name = "VizualizarResultadosTabela";
            this.Text = "Rotas em forma de Tabela";
            ((System.ComponentModel.ISupportInitialize)(this.dgvRotas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvRotas;
    }
}
