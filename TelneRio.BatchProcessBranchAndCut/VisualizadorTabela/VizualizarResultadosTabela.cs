using System.Linq;
using System.Windows.Forms;
using TelneRio.BaseClasses;

namespace TelneRio.BatchProcessBranchAndCut.VisualizadorTabela
{
    /// <summary>
    /// One row per refined route of every result: its stops' ids in visiting order, its demand
    /// and its cost.
    /// </summary>
    public partial class VizualizarResultadosTabela : Form
    {
        public VizualizarResultadosTabela(Resultados[] resultados)
        {
            InitializeComponent();
            // The grid makes its columns again when it is shown, so the format is set each time.
            dgvRotas.DataBindingComplete += (s, e) => dgvRotas.Columns["Custo"].DefaultCellStyle.Format = "F";

            dgvRotas.DataSource = resultados
                .OrderBy(r => r.Id.Classe)
                .ThenBy(r => r.Id.Instancia)
                .SelectMany(r => r.Refino.Select((rota, i) => new
                {
                    Classe = r.Id.Classe,
                    Instancia = r.Id.Instancia,
                    Rota = i + 1,
                    Clientes = string.Join(" ", rota.Select(c => c.Id)),
                    Demanda = rota.Sum(c => c.Demanda),
                    Custo = rota.CustoTotal()
                }))
                .ToList();
        }
    }
}
