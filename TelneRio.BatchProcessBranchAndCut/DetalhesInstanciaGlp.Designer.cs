namespace TelneRio.BatchProcessBranchAndCut
{
    partial class DetalhesInstanciaGlp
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
            this.lClasse = new System.Windows.Forms.Label();
            this.tbClasse = new System.Windows.Forms.TextBox();
            this.lInstancia = new System.Windows.Forms.Label();
            this.tbInstancia = new System.Windows.Forms.TextBox();
            this.lQuantidade = new System.Windows.Forms.Label();
            this.tbQuantidade = new System.Windows.Forms.TextBox();
            this.lCapacidade = new System.Windows.Forms.Label();
            this.tbCapacidade = new System.Windows.Forms.TextBox();
            this.lLongitude = new System.Windows.Forms.Label();
            this.tbLongitude = new System.Windows.Forms.TextBox();
            this.lLatitude = new System.Windows.Forms.Label();
            this.tbLatitude = new System.Windows.Forms.TextBox();
            this.bOk = new System.Windows.Forms.Button();
            this.bCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lClasse
            // 
            this.lClasse.AutoSize = true;
            this.lClasse.Location = new System.Drawing.Point(12, 15);
            this.lClasse.Name = "lClasse";
            this.lClasse.Text = "Classe";
            // 
            // tbClasse
            // 
            this.tbClasse.Location = new System.Drawing.Point(140, 12);
            this.tbClasse.Name = "tbClasse";
            this.tbClasse.Size = new System.Drawing.Size(150, 20);
            this.tbClasse.TabIndex = 0;
            // 
            // lInstancia
            // 
            this.lInstancia.AutoSize = true;
            this.lInstancia.Location = new System.Drawing.Point(12, 41);
            this.lInstancia.Name = "lInstancia";
            this.lInstancia.Text = "Instância";
            // 
            // tbInstancia
            // 
            this.tbInstancia.Location = new System.Drawing.Point(140, 38);
            this.tbInstancia.Name = "tbInstancia";
            this.tbInstancia.Size = new System.Drawing.Size(150, 20);
            this.tbInstancia.TabIndex = 1;
            // 
            // lQuantidade
            // 
            this.lQuantidade.AutoSize = true;
            this.lQuantidade.Location = new System.Drawing.Point(12, 67);
            this.lQuantidade.Name = "lQuantidade";
            this.lQuantidade.Text = "Veículos";
            // 
            // tbQuantidade
            // 
            this.tbQuantidade.Location = new System.Drawing.Point(140, 64);
            this.tbQuantidade.Name = "tbQuantidade";
            this.tbQuantidade.Size = new System.Drawing.Size(150, 20);
            this.tbQuantidade.TabIndex = 2;
            // 
            // lCapacidade
            // 
            this.lCapacidade.AutoSize = true;
            this.lCapacidade.Location = new System.Drawing.Point(12, 93);
            this.lCapacidade.Name = "lCapacidade";
            this.lCapacidade.Text = "Capacidade";
            // 
            // tbCapacidade
            // 
            this.tbCapacidade.Location = new System.Drawing.Point(140, 90);
            this.tbCapacidade.Name = "tbCapacidade";
            this.tbCapacidade.Size = new System.Drawing.Size(150, 20);
            this.tbCapacidade.TabIndex = 3;
            // 
            // lLongitude
            // 
            this.lLongitude.AutoSize = true;
            this.lLongitude.Location = new System.Drawing.Point(12, 119);
            this.lLongitude.Name = "lLongitude";
            this.lLongitude.Text = "Longitude do depósito";
            // 
            // tbLongitude
            // 
            this.tbLongitude.Location = new System.Drawing.Point(140, 116);
            this.tbLongitude.Name = "tbLongitude";
            this.tbLongitude.Size = new System.Drawing.Size(150, 20);
            this.tbLongitude.TabIndex = 4;
            // 
            // lLatitude
            // 
            this.lLatitude.AutoSize = true;
            this.lLatitude.Location = new System.Drawing.Point(12, 145);
            this.lLatitude.Name = "lLatitude";
            this.lLatitude.Text = "Latitude do depósito";
            // 
            // tbLatitude
            // 
            this.tbLatitude.Location = new System.Drawing.Point(140, 142);
            this.tbLatitude.Name = "tbLatitude";
            this.tbLatitude.Size = new System.Drawing.Size(150, 20);
            this.tbLatitude.TabIndex = 5;
            // 
            // bOk
            // 
            this.bOk.Location = new System.Drawing.Point(134, 171);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(75, 23);
            this.bOk.TabIndex = 6;
            this.bOk.Text = "&OK";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bCancelar
            // 
            this.bCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancelar.Location = new System.Drawing.Point(215, 171);
            this.bCancelar.Name = "bCancelar";
            this.bCancelar.Size = new System.Drawing.Size(75, 23);
            this.bCancelar.TabIndex = 7;
            this.bCancelar.Text = "&Cancelar";
            this.bCancelar.UseVisualStyleBackColor = true;
            // 
            // DetalhesInstanciaGlp
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancelar;
            this.ClientSize = new System.Drawing.Size(302, 206);
            this.Controls.Add(this.lClasse);
            this.Controls.Add(this.tbClasse);
            this.Controls.Add(this.lInstancia);
            this.Controls.Add(this.tbInstancia);
            this.Controls.Add(this.lQuantidade);
            this.Controls.Add(this.tbQuantidade);
            this.Controls.Add(this.lCapacidade);
            this.Controls.Add(this.tbCapacidade);
            this.Controls.Add(this.lLongitude);
            this.Controls.Add(this.tbLongitude);
            this.Controls.Add(this.lLatitude);
            this.Controls.Add(this.tbLatitude);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.bCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DetalhesInstanciaGlp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Detalhes da Instância para GLP";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lClasse;
        private System.Windows.Forms.TextBox tbClasse;
        private System.Windows.Forms.Label lInstancia;
        private System.Windows.Forms.TextBox tbInstancia;
        private System.Windows.Forms.Label lQuantidade;
        private System.Windows.Forms.TextBox tbQuantidade;
        private System.Windows.Forms.Label lCapacidade;
        private System.Windows.Forms.TextBox tbCapacidade;
        private System.Windows.Forms.Label lLongitude;
        private System.Windows.Forms.TextBox tbLongitude;
        private System.Windows.Forms.Label lLatitude;
        private System.Windows.Forms.TextBox tbLatitude;
        private System.Windows.Forms.Button bOk;
        private System.Windows.Forms.Button bCancelar;
    }
}
