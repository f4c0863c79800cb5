/*
 * Opens a chart window titled with the instance id and adds one line series per route, named "Rota
 * 1", "Rota 2" and so on, drawn through its clients' coordinates in array order.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using TelneRio.BaseClasses;
using TelneRio.DataAccessLayer;

namespace TelneRio.BatchProcessBranchAndCut
{
    /// <summary>
    /// Draws each route as a line through its stops' coordinates, in visiting order.
    /// </summary>
    public partial class Mapa : Form
    {
        public Mapa(Cliente[][] rotas, IdInstancia id)
        {
            InitializeComponent();
            Text = id.ToString();

            for (var i = 0; i < rotas.Length; i++)
            {
                // ChartArea1 and Legend1 are the names the designer gives the chart's only area
                // and legend.
                var serie = new Series { Name = "Rota " + (i + 1), ChartArea = "ChartArea1", Legend = "Legend1", ChartType = SeriesChartType.Line };
                foreach (var cliente in rotas[i])
                    serie.Points.AddXY(cliente.Coordenada.X, cliente.Coordenada.Y);
                cMapa.Series.Add(serie);
            }
        }
    }
}
