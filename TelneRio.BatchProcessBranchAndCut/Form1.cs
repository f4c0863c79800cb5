/*
 * Runs batch optimization of capacitated vehicle routing instances from a window. Opening
 * instances fills Instancias on a background thread and lists them in dgvInstancias. Starting
 * launches RotinaInstancia on RodaInstancia for the selected row, which repeats initial solution,
 * routing and 2-opt refinement, handing each outcome to ArmazenaResultado. That method plots every
 * pass and keeps only the cheapest result per instance in resultados, which feeds the results
 * grid, XML save and load, the map and the table view. Past the iteration limit the worker moves
 * to the next row, or stops on the last one, through the same handlers the buttons use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TelneRio.DataAccessLayer;
using TelneRio.BaseClasses;
using TelneRio.TeitzComGillet;
using TelneRio.Vmp;
using System.Xml;
using System.Xml.Serialization;
using TelneRio.Ime;
using PreEmptive.Attributes;
using System.Windows.Forms.DataVisualization.Charting;


using TelneRio.AntColony;
using TelneRio._2Opt;

namespace TelneRio.BatchProcessBranchAndCut
{
    public partial class Form1 : Form
    {
        #region Atributos

        /// <summary>
        /// Loaded instances looked up by IdInstancia; each open action replaces the whole set, and
        /// the worker thread reads it by id.
        /// </summary>
        public InstanciaDataset Instancias { get; set; }

        /// <summary>
        /// Worker thread. A Thread can be started only once, so every stop or row change replaces
        /// it with a fresh one bound to RotinaInstancia.
        /// </summary>
        public Thread RodaInstancia { get; set; }

        /// <summary>
        /// Best result so far per instance; ArmazenaResultado overwrites an entry only when the new
        /// cost is equal or lower.
        /// </summary>
        public Dictionary<IdInstancia, Resultados> resultados { get; set; }

        /// <summary>
        /// Loop flag for RotinaInstancia. It is reset to false when a run starts and set to true to
        /// end the loop after the current pass.
        /// </summary>
        public bool PararExecucao { get; set; }

        #endregion


        public Form1()
        {
            InitializeComponent();
            // Created but not started here; bIniciarParar_Click starts it with the id of the
            // selected row.
            RodaInstancia = new Thread(RotinaInstancia);

            resultados = new Dictionary<IdInstancia, Resultados>();
        }

        private void abrirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (BnCDataset.ShowDialog() != DialogResult.OK)
                return;

            // Reading the dataset runs off the UI thread; PopuladgvInstancias then hands the grid
            // update back to it through BeginInvoke.
            new Thread(delegate () {
                Instancias =
                    new InstanciaDataset(BnCDataset.FileName);

                PopuladgvInstancias();
            }).Start();
        }

        private void PopuladgvInstancias()
        {
            // Only instances that have a depot are listed. The projection below puts Classe and
            // Instancia in columns 0 and 1, which the start and row-enter handlers read by index
            // to rebuild the IdInstancia.
            var ins = Instancias.Where(s => s.Value.Deposito != null);

            dgvInstancias.BeginInvoke(new MethodInvoker(delegate () {
                dgvInstancias.DataSource = ins
                .Select(s => new
                {
                    Classe = s.Key.Classe,
                    Instancia = s.Key.Instancia,
                    Veiculos = s.Value.QuantidadeVeiculos,
                    Capacidade = s.Value.CapacidadeVeiculo,
                    Clientes = s.Value.Destinos.Count(),
                    Otimo = s.Value.Otimo,
                    DemandaTotal = s.Value.Destinos.Sum(dest => dest.Demanda)
                }).ToList(); }));
        }

        [FeatureAttribute("StartStopExecution", EventType = FeatureEventTypes.Tick)]
        private void bIniciarParar_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the run state: "Inicia&r" means idle and "Pa&rar"
            // means running. Several handlers compare these exact strings, so a new caption must
            // be changed everywhere.
            if (bIniciarParar.Text == "Inicia&r") {
                if (dgvInstancias.SelectedRows.Count == 0)
                    return;

                RodaInstancia.Start(new IdInstancia(dgvInstancias.SelectedRows[0].Cells[0].Value.ToString(),
                        dgvInstancias.SelectedRows[0].Cells[1].Value.ToString()));
                bIniciarParar.Invoke(new MethodInvoker(delegate () { bIniciarParar.Text = "Pa&rar"; }));
            } else {
                // Stopping sets the flag, gives the loop up to 500 ms to finish its pass, aborts
                // the thread, then replaces it because an ended Thread cannot be restarted.
                PararExecucao = true;
                RodaInstancia.Join(500);
                RodaInstancia.Abort();
                RodaInstancia = new Thread(RotinaInstancia);
                bIniciarParar.Invoke(new MethodInvoker(delegate () { bIniciarParar.Text = "Inicia&r"; }));
            }
        }

        [FeatureAttribute("CvrpOptmizationProcessing", EventType = FeatureEventTypes.Tick)]
        private void RotinaInstancia(object input)
        {

            // input is the IdInstancia passed to Thread.Start.
            IdInstancia id = (IdInstancia)input;
            Instancia instancia = Instancias[id];

            // Reset here so a run started after an earlier stop loops again.
            PararExecucao = false;

            cEvolucao.Invoke(new MethodInvoker(delegate () 
            {
                cEvolucao.Series["Iteração"].Points.Clear();
                cEvolucao.Series["Ótimo"].Points.Clear();
            }));

            // The solvers are built once per run and reused on every pass; the ant colony
            // parameters are fixed here.
            TG tg = new TG();
            McG mcg = new McG();
            Vmp.Vmp vmp = new Vmp.Vmp();
            Ime.Ime ime = new Ime.Ime();

            AntColony.AntColony ac = new AntColony.AntColony(alfa: 1.3, beta: 1, evaporacao: 0.5, geracoes: 10);
            _2Opt._2Opt __2opt = new _2Opt._2Opt();

            // iteracao is both the pass counter checked against nIteracoes and the x value plotted
            // on the chart.
            var iteracao = 0;
            var falhasSeguidas = 0;

            while (!PararExecucao) {
                try
                {
                    // Both hooks around a pass are empty.
                    IniciaExecucaoPRVC();

                    DateTime inicio = DateTime.Now;

                    IEnumerable<IEnumerable<ICliente>> rotasSolucaoInicial = null;
                    // The median option picks the initial solution; if neither radio is checked it
                    // stays null.
                    if (rbTeitzEBart.Checked)
                        rotasSolucaoInicial = tg.Processar(instancia.Destinos, instancia.Deposito, instancia.QuantidadeVeiculos, instancia.CapacidadeVeiculo);
                    else if (rbMonteCarlo.Checked)
                        rotasSolucaoInicial = mcg.Processar(instancia.Destinos, instancia.Deposito, instancia.QuantidadeVeiculos, instancia.CapacidadeVeiculo);


                    IEnumerable<LinkedList<ICliente>> rotas = null;
                    // Each routing option turns the initial groups into LinkedList routes;
                    // "Nenhuma" wraps the initial routes unchanged.
                    if (rbIme.Checked)
                        rotas = ime.Processar(rotasSolucaoInicial, instancia.Deposito, instancia.QuantidadeVeiculos, instancia.CapacidadeVeiculo);
                    else if (rbVmp.Checked)
                        rotas = vmp.Processar(rotasSolucaoInicial, instancia.Deposito, instancia.QuantidadeVeiculos, instancia.CapacidadeVeiculo);
                    else if (rbAntSystem.Checked)
                        rotas = ac.Processar(rotasSolucaoInicial, instancia.Deposito, instancia.QuantidadeVeiculos, instancia.CapacidadeVeiculo);
                    else if (rbNenhum.Checked)
                        rotas = rotasSolucaoInicial.Select(s => new LinkedList<ICliente>(s));

                    var fim = DateTime.Now;

                    // 2-opt refines the routed result; AsParallel makes the sums below run as
                    // parallel queries.
                    var rotasRefinadas =
                         __2opt.Processar(rotas, instancia.Deposito, instancia.QuantidadeVeiculos, instancia.CapacidadeVeiculo).AsParallel();

                    // Served demand is compared with total demand to detect customers left out of
                    // every route. Example: total 100, served 95, so the exception below turns the
                    // pass into a counted failure instead of a result.
                    var clientesAtendidos = rotasRefinadas.Sum(s => s.Sum(su => su.Demanda));
                    var totalClientes = instancia.Destinos.AsParallel().Sum(s => s.Demanda);

                    // So finalizar se todos os clientes forem atendidos
                    if (clientesAtendidos != totalClientes)
                        throw new MissingMemberException("Podem haver clientes não designados, pois não foi atendida toda a demanda do problema");

                    // The measured time runs from inicio to here, so it covers the initial
                    // solution, routing and refinement.
                    var fimDeParadaOtima = DateTime.Now;

                    TerminaExecucaoPRVC();

                    // A successful pass counts an iteration and clears the failure streak.
                    iteracao++;
                    falhasSeguidas = 0;

                    // Desvio is the percentage gap to the benchmark: cost 1050 against Otimo 1000
                    // gives (1.05 - 1) * 100 = 5.0. Routes are stored as Cliente arrays, the
                    // concrete type Resultados holds.
                    Resultados resultado = new Resultados
                        {
                            Id = id,
                            Custo = rotasRefinadas.CustoTotal(),
                            TempoProcessamento = fimDeParadaOtima.Subtract(inicio).TotalMilliseconds,
                            Benchmark = instancia.Otimo,
                            Atendimento = rotasRefinadas.AsParallel().Sum(s => s.Sum(su => su.Demanda)),
                            Desvio = ((rotasRefinadas.CustoTotal() / instancia.Otimo) - 1) * 100.0,
                            SolucaoInicial = rotasSolucaoInicial.Select(s => s.Cast<Cliente>().ToArray()).ToArray(),
                            Roteirizacao = rotas.Select(s => s.Cast<Cliente>().ToArray()).ToArray(),
                            Refino = rotasRefinadas.Select(s => s.Cast<Cliente>().ToArray()).ToArray()
                        };

                    ArmazenaResultado(id, resultado, iteracao);
                }
                catch (ArgumentOutOfRangeException) {
                    // falhasSeguidas counts failed attempts since the last success.
                    // From the second one on, each failure also advances iteracao, so an instance
                    // that keeps failing still reaches the limit in finally. Example: success,
                    // fail (no advance), fail (+1), fail (+1).
                    falhasSeguidas++;
                    if (falhasSeguidas >= 2)
                        iteracao++;
                } catch(MissingMemberException) {
                    falhasSeguidas++;
                    if (falhasSeguidas >= 2)
                        iteracao++;
                } catch(AggregateException) {
                    falhasSeguidas++;
                    if (falhasSeguidas >= 2)
                        iteracao++;
                } catch(ThreadAbortException) {
                    // Aborts from the stop button, a row change or closing end the loop at once.
                    break;
                } catch (Exception ex) {
                    // Any other exception asks the user. Retry simply loops again; Cancel ends
                    // this instance and moves on, the same way the iteration limit does.
                    switch (MessageBox.Show("Tentar novamente?\n" + ex.GetType() + '\n' +
                        ex.Message + '\n' + ex.StackTrace, "Exceção não tratada",
                        MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand)) {
                        case System.Windows.Forms.DialogResult.Cancel:
                            PararExecucao = true;

                            // The handlers Join and Abort RodaInstancia, which is this thread;
                            // calling them from a separate thread keeps the worker from waiting on
                            // itself.
                            new Thread(delegate () {
                                // On the last row this toggles the button to stop; otherwise it
                                // advances the selection, and RowEnter restarts work on the next
                                // row.
                                if (dgvInstancias.SelectedRows[0].Index == dgvInstancias.Rows.Count - 1)
                                    bIniciarParar_Click(null, null); else
                                    bProximo_Click(null, null);
                            }).Start();
                            
                            break;
                        case System.Windows.Forms.DialogResult.Abort:
                            break;
                        case System.Windows.Forms.DialogResult.Retry:
                            break;
                    }
                } finally {
                    // Checked after every pass, failed or not; a limit of 0 means no limit.
                    // Because iteracao must exceed the limit, a limit of 1000 hands off after the
                    // 1001st counted pass.
                    if (nIteracoes.Value > 0 && iteracao > nIteracoes.Value) {
                        PararExecucao = true;

                        new Thread(delegate () {
                            if (dgvInstancias.SelectedRows[0].Index == dgvInstancias.Rows.Count - 1)
                                bIniciarParar_Click(null, null); else
                                bProximo_Click(null, null);
                        }).Start();
                    }
                }
            }
        }

        private void TerminaExecucaoPRVC() { }

        private void IniciaExecucaoPRVC() { }

        /// <summary>
        /// Every pass is plotted on the "Iteração" series; only a result no worse than the stored
        /// one replaces it.
        /// </summary>
        [FeatureAttribute("CompleteDesignationRoutingRefining")]
        private void ArmazenaResultado(IdInstancia id, Resultados resultado, int iteracao) {
            
            cEvolucao.Invoke(new MethodInvoker(delegate () {
                cEvolucao.Series["Iteração"].Points.AddXY(iteracao, resultado.Custo);
            }));

            // Equal cost also replaces, so at a tie the latest routes are kept.
            if (!resultados.ContainsKey(id) || resultados[id].Custo >= resultado.Custo) {
                // The stored time is the smaller of old and new, so it is the fastest run seen,
                // not necessarily the run of the stored routes. Example: old 120 ms, new 150 ms at
                // equal cost, stored time stays 120.
                if (resultados.ContainsKey(id) && resultados[id].TempoProcessamento <= resultado.TempoProcessamento)
                    resultado.TempoProcessamento = resultados[id].TempoProcessamento;
                
                resultados[id] = resultado;

                // The grid is rebuilt and this instance's row selected; First finds it because the
                // dictionary has just received the entry.
                dgvResultados.BeginInvoke(new MethodInvoker(delegate () {
                    AtualizaDgvResultados();
                    dgvResultados.CurrentCell = dgvResultados.Rows.OfType<DataGridViewRow>().Where(r => (string)r.Cells[0].Value == id.Classe && (string)r.Cells[1].Value == id.Instancia).First().Cells[0];
                }));
                cEvolucao.Invoke(new MethodInvoker(delegate () {
                    // The "Ótimo" series gains a point only on improvement, tracing the best cost
                    // over iterations.
                    cEvolucao.Series["Ótimo"].Points.AddXY(iteracao, resultado.Custo);
                }));
            }
        }

        [TeardownAttribute]
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing aborts the worker so it does not keep running after the window is gone.
            RodaInstancia.Abort();
        }

        private void bAnterior_Click(object sender, EventArgs e)
        {
            TrocaInstancia(-1);
        }

        private void bProximo_Click(object sender, EventArgs e)
        {
            TrocaInstancia(1);
        }

        /// <summary>
        /// p is the row offset; moves past either end are ignored. Setting CurrentCell fires
        /// RowEnter, which restarts the worker on the new row when running.
        /// </summary>
        private void TrocaInstancia(int p) {
            if (dgvInstancias.SelectedRows.Count == 0)
                return;

            if (dgvInstancias.SelectedRows[0].Index + p < 0 || dgvInstancias.SelectedRows[0].Index + p >= dgvInstancias.Rows.Count)
                return;

            // Invoke is used because this is also called from threads spawned by the worker.
            dgvInstancias.Invoke(new MethodInvoker(delegate () {
                dgvInstancias.CurrentCell = dgvInstancias.Rows[dgvInstancias.SelectedRows[0].Index + p].Cells[0];
            }));
        }

        private void dgvInstancias_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Any row change aborts the current worker. A new one starts on the new row only while
            // running; the row comes from e, since the selection may not have moved yet.
            if (RodaInstancia.ThreadState == System.Threading.ThreadState.Running || RodaInstancia.ThreadState == System.Threading.ThreadState.WaitSleepJoin)
                RodaInstancia.Abort();

            // Always replaced, because an aborted or unstarted thread is swapped for a fresh one
            // either way.
            RodaInstancia = new Thread(RotinaInstancia);

            if (dgvInstancias.SelectedRows.Count > 0 && bIniciarParar.Text == "Pa&rar")
                RodaInstancia.Start(new IdInstancia(dgvInstancias.Rows[e.RowIndex].Cells[0].Value.ToString(),
                        dgvInstancias.Rows[e.RowIndex].Cells[1].Value.ToString()));
        }

        private void salvarResultadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A running worker is stopped first, so resultados does not change while it is being
            // written.
            if (bIniciarParar.Text == "Pa&rar")
                bIniciarParar_Click(sender, e);

            switch (SalvarResultados.ShowDialog())
            {
                case System.Windows.Forms.DialogResult.OK:
                case System.Windows.Forms.DialogResult.Yes:
                    // Results are written as an array because XmlSerializer cannot serialize a
                    // Dictionary.
                    Resultados[] resultadoXml = resultados.Values.ToArray();

                    XmlSerializer s = new XmlSerializer(resultadoXml.GetType());
                    using (XmlWriter w = XmlWriter.Create(SalvarResultados.FileName)) {
                        s.Serialize(w, resultadoXml);
                        w.Flush();
                    }
                    break;

                default:
                    return;
            }
        }

        private void dgvResultados_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking opens a map of the refined routes of the selected result row.
            IdInstancia id = new IdInstancia(dgvResultados.SelectedRows[0].Cells[0].Value.ToString(), dgvResultados.SelectedRows[0].Cells[1].Value.ToString());

            new Mapa(resultados[id].Refino, id).Show();
        }

        private void abrirResultadosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bIniciarParar.Text == "Pa&rar")
                bIniciarParar_Click(sender, e);

            if (ResultadosDataset.ShowDialog() != DialogResult.OK)
                return;

            // The loaded file replaces all current results; ToDictionary throws if two entries
            // share an Id.
            XmlSerializer s = new XmlSerializer(typeof(TelneRio.BatchProcessBranchAndCut.Resultados[]));

            using (XmlReader r = XmlReader.Create(ResultadosDataset.FileName))
                resultados = ((Resultados[])s.Deserialize(r)).ToDictionary(d => d.Id, d => d);

            AtualizaDgvResultados();
        }

        private void AtualizaDgvResultados()
        {
            // Clearing the source first makes the grid rebuild its columns from the new
            // projection.
            dgvResultados.DataSource = null;
            // Rows are sorted by class, then instance, and Atendimento is shown as a double.
            dgvResultados.DataSource = resultados
                .Select(s => new
                {
                    Classe = s.Key.Classe,
                    Instancia = s.Key.Instancia,
                    Custo = s.Value.Custo,
                    Atendimento = (double) s.Value.Atendimento,
                    Duração = s.Value.TempoProcessamento,
                    Desvio = s.Value.Desvio,
                })
                .OrderBy(o => o.Classe)
                .ThenBy(o => o.Instancia)
                .ToList();

            // Aplica formatação de casas decimais às colunas apropriadas
            dgvResultados.Columns["Desvio"].DefaultCellStyle.Format = "F";
            dgvResultados.Columns["Duração"].DefaultCellStyle.Format = "F";
            dgvResultados.Columns["Custo"].DefaultCellStyle.Format = "F";
        }

        private void sairToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        [SetupAttribute(CustomEndpoint="so-s.info/PreEmptive.Web.Services.Messaging/MessagingServiceV2.asmx")]
        private void Form1_Load(object sender, EventArgs e)
        {

        }

        private void rotasEmFormaDeTabelaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The view receives an array built from resultados at the time of the click.
            VisualizadorTabela.VizualizarResultadosTabela view = new VisualizadorTabela.VizualizarResultadosTabela(resultados.Values.ToArray());
            view.Show();
        }

        private void abrirInstânciaEmExcelParaGLPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ExcelGlpFileDialog.ShowDialog() != DialogResult.OK)
                return;

            // The details dialog stores its values in Settings; they are parsed from those strings
            // here, and Parse throws on text that is not a number.
            new Thread(delegate () {
                DialogResult saida = new DetalhesInstanciaGlp().ShowDialog();

                if (saida == DialogResult.Cancel)
                    return;

                InstanciaExcelGlp instancia = new InstanciaExcelGlp(ExcelGlpFileDialog.FileName)
                {
                    QuantidadeVeiculos = int.Parse(global::TelneRio.BatchProcessBranchAndCut.Properties.Settings.Default.Quantidade),
                    CapacidadeVeiculo = int.Parse(global::TelneRio.BatchProcessBranchAndCut.Properties.Settings.Default.Capacidade),
                    Deposito = new TelneRio.BaseClasses.Point()
                    {
                        X = Double.Parse(global::TelneRio.BatchProcessBranchAndCut.Properties.Settings.Default.Longitude),
                        Y = Double.Parse(global::TelneRio.BatchProcessBranchAndCut.Properties.Settings.Default.Latitude),
                    }
                };

                // Instancias is replaced by a dataset holding only this single instance, under the
                // class and name from Settings.
                Instancias =
                    new InstanciaDataset(new IdInstancia(
                        Properties.Settings.Default.Classe,
                        Properties.Settings.Default.Instancia), instancia);

                PopuladgvInstancias();
            }).Start();
        }
    }
}
