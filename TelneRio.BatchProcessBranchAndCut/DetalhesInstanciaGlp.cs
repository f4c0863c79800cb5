using System;
using System.Windows.Forms;
using TelneRio.BatchProcessBranchAndCut.Properties;

namespace TelneRio.BatchProcessBranchAndCut
{
    /// <summary>
    /// Asks for what an Excel GLP workbook lacks: class, name, vehicles, capacity and the depot's
    /// longitude and latitude. OK keeps them in the user's settings, where Form1 reads them.
    /// </summary>
    public partial class DetalhesInstanciaGlp : Form
    {
        public DetalhesInstanciaGlp()
        {
            InitializeComponent();

            tbClasse.Text = Settings.Default.Classe;
            tbInstancia.Text = Settings.Default.Instancia;
            tbQuantidade.Text = Settings.Default.Quantidade;
            tbCapacidade.Text = Settings.Default.Capacidade;
            tbLongitude.Text = Settings.Default.Longitude;
            tbLatitude.Text = Settings.Default.Latitude;
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            Settings.Default.Classe = tbClasse.Text;
            Settings.Default.Instancia = tbInstancia.Text;
            Settings.Default.Quantidade = tbQuantidade.Text;
            Settings.Default.Capacidade = tbCapacidade.Text;
            Settings.Default.Longitude = tbLongitude.Text;
            Settings.Default.Latitude = tbLatitude.Text;
            Settings.Default.Save();

            DialogResult = DialogResult.OK;
        }
    }
}
