/*
 * Runs Form1 on a live message loop and reaches its private handlers and controls by reflection. A
 * polling timer answers any dialog a handler opens. A handler that shows a dialog blocks until the
 * dialog closes, so each test queues its answer with Answer or AnswerFileDialog before calling
 * Click. It then waits for the outcome with Until, which pumps events. Opening the zipped
 * instances, running the chosen routing and reading back grids, charts and result windows build on
 * one another in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using TelneRio.BatchProcessBranchAndCut;
using TelneRio.BatchProcessBranchAndCut.VisualizadorTabela;
using TelneRio.DataAccessLayer;
using Xunit;

namespace TelneRio.Tests
{
    /// <summary>
    /// Form1 as a user drives it: its menu and button handlers, its file dialogs answered by
    /// typing a name and pressing their button. Needs a display (xvfb-run).
    /// </summary>
    public class FormTests : IDisposable
    {
        /// <summary>
        /// xUnit creates the class anew for each test and disposes it afterwards, so each test gets
        /// its own Form1.
        /// </summary>
        readonly Form1 form = new Form1();

        public FormTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            // Copied to a list first, since closing a form changes OpenForms while it is being
            // enumerated.
            foreach (var aberta in Application.OpenForms.Cast<Form>().ToList())
                aberta.Close();
        }

        T Field<T>(string name)
        {
            // Reads a private instance field, such as a grid or button, by name. A misspelt name
            // makes GetField return null, and GetValue then throws.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        void Click(string handler, object args = null, Form1 janela = null)
        {
            // Handlers take (sender, EventArgs): sender is passed as null and args default to
            // EventArgs.Empty. A null janela means the test's own form.
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(janela ?? form, new[] { null, args ?? EventArgs.Empty });
        }

        /// <summary>
        /// Pumps messages every 20 ms for up to 60 s, then asserts once more, so a timeout fails
        /// the test rather than hanging it.
        /// </summary>
        static void Until(Func<bool> done)
        {
            var fim = DateTime.Now.AddSeconds(60);
            while (!done() && DateTime.Now < fim)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        static IEnumerable<Control> All(Control control)
        {
            // Depth-first: each child comes before its own descendants.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>
        /// Answers the next window other than Form1 that the given test accepts.
        /// </summary>
        static void Answer(Func<Form, bool> accepts, Action<Form> answer)
        {
            // Timer ticks are raised on the UI thread even while a modal dialog runs its own loop,
            // so the dialog can be found after the handler has opened it.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var janela = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is Form1) && accepts(f));
                if (janela == null) return;
                // The timer stops before answering, so each call gives one answer.
                timer.Stop();
                // Invoke runs the answer on the dialog's thread.
                janela.Invoke(new MethodInvoker(() => answer(janela)));
            };
            timer.Start();
        }

        static void AnswerFileDialog(string fileName)
        {
            // The file dialog shows up as a Form whose type lies in System.Windows.Forms, which is
            // not true of Form1 or DetalhesInstanciaGlp.
            Answer(f => f.GetType().FullName.StartsWith("System.Windows.Forms."), dialogo =>
            {
                // The editable combo box is the file-name field, and the first Open or Save button
                // confirms it.
                All(dialogo).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                All(dialogo).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            });
        }

        void AbrirInstancias(int capacidade = 20)
        {
            AnswerFileDialog(Vrp.Dataset(capacidade));
            Click("abrirToolStripMenuItem_Click");
            // One row for each of the two instances in the zip.
            Until(() => Field<DataGridView>("dgvInstancias").Rows.Count == 2);
        }

        void Rodar(string roteirizacao, int iteracoes)
        {
            Field<RadioButton>(roteirizacao).Checked = true;
            Field<NumericUpDown>("nIteracoes").Value = iteracoes;
            Click("bIniciarParar_Click");
            // The button label returns to "Inicia&r" when the run ends; the & marks the access
            // key. Both instances must also have a result by then.
            Until(() => form.resultados.Count == 2 && Field<Button>("bIniciarParar").Text == "Inicia&r");
        }

        [Fact]
        public void AbrirInstancias_ListsTheInstancesOfTheZip()
        {
            AbrirInstancias();

            var linha = Field<DataGridView>("dgvInstancias").Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString());
            // The values match what the data-access test reads for A-n7-k2: 2 vehicles, capacity
            // 20, 6 customers, optimum 100 and total demand 5+4+6+3+7+2 = 27.
            Assert.Equal(new[] { "A", "A-n7-k2", "2", "20", "6", "100", "27" }, linha);
        }

        [Fact]
        public void AbrirInstanciaEmExcel_LoadsTheWorkbookWithTheDetailsGiven()
        {
            AnswerFileDialog(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "glp.xlsx"));
            Answer(f => f is DetalhesInstanciaGlp, dialogo =>
            {
                // Fields are filled in tab order, so the fifth value, -49.3, ends up as the
                // depot's X, as asserted below.
                var campos = All(dialogo).OfType<TextBox>().OrderBy(t => t.TabIndex).ToList();
                var valores = new[] { "GLP", "Curitiba", "2", "20", "-49.3", "-25.4" };
                for (var i = 0; i < campos.Count; i++)
                    campos[i].Text = valores[i];
                dialogo.AcceptButton.PerformClick();
            });

            Click("abrirInstânciaEmExcelParaGLPToolStripMenuItem_Click");

            // Loading finishes only after the dialog closes, so the test waits for the key to
            // appear.
            Until(() => form.Instancias != null && form.Instancias.ContainsKey(new IdInstancia("GLP", "Curitiba")));
            var instancia = form.Instancias.Values.Single();
            Assert.Equal(3, instancia.Destinos.Count());
            Assert.Equal(20, instancia.CapacidadeVeiculo);
            Assert.Equal(-49.3, instancia.Deposito.X);
        }

        [Theory]
        [InlineData("rbVmp")]
        [InlineData("rbIme")]
        [InlineData("rbAntSystem")]
        [InlineData("rbNenhum")]
        public void Iniciar_RunsEachInstanceUpToTheLimitAndKeepsTheBest(string roteirizacao)
        {
            AbrirInstancias();

            Rodar(roteirizacao, 2);

            // Each result's served demand must equal the demand summed over its refined routes.
            Assert.All(form.resultados.Values, r => Assert.Equal(r.Refino.Sum(rota => rota.Sum(c => c.Demanda)), r.Atendimento));
            Assert.Equal(2, Field<DataGridView>("dgvResultados").Rows.Count);
            var serie = Field<Chart>("cEvolucao").Series["Ótimo"];
            // The points are read through DataPointCollection's private Values field.
            var pontos = (IList)typeof(DataPointCollection).GetField("Values", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(serie.Points);
            Assert.NotEmpty(pontos);
        }

        [Fact]
        public void AnteriorEProximo_MoveTheSelection()
        {
            AbrirInstancias();
            var instancias = Field<DataGridView>("dgvInstancias");

            // The selection moves down and then back up; Until waits because the change may show
            // only once events are pumped.
            Click("bProximo_Click");
            Until(() => instancias.SelectedRows[0].Index == 1);
            Click("bAnterior_Click");
            Until(() => instancias.SelectedRows[0].Index == 0);
        }

        [Fact]
        public void SalvarEAbrirResultados_GiveBackTheSameResults()
        {
            AbrirInstancias();
            Rodar("rbVmp", 1);
            var arquivo = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            AnswerFileDialog(arquivo);
            Click("salvarResultadosToolStripMenuItem_Click");

            // A second window opens the file the first one saved and must end up with the same
            // keys, costs and route counts.
            var outro = new Form1();
            outro.Show();
            AnswerFileDialog(arquivo);
            Click("abrirResultadosToolStripMenuItem_Click", janela: outro);

            Assert.Equal(form.resultados.Keys, outro.resultados.Keys);
            Assert.Equal(form.resultados.Values.Select(r => r.Custo), outro.resultados.Values.Select(r => r.Custo));
            Assert.Equal(form.resultados.Values.Select(r => r.Refino.Length), outro.resultados.Values.Select(r => r.Refino.Length));
        }

        [Fact]
        public void ResultadoEmMapaETabela_ShowTheRefinedRoutes()
        {
            AbrirInstancias();
            Rodar("rbVmp", 1);
            Field<DataGridView>("dgvResultados").Rows[0].Selected = true;

            // A double-click on the first cell of the selected row opens the map for that result.
            Click("dgvResultados_CellMouseDoubleClick", new DataGridViewCellMouseEventArgs(0, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            Click("rotasEmFormaDeTabelaToolStripMenuItem_Click");

            var mapa = Application.OpenForms.OfType<Mapa>().Single();
            Assert.Equal("A/A-n7-k2", mapa.Text);
            // The chart holds one series per refined route.
            Assert.Equal(form.resultados[new IdInstancia("A", "A-n7-k2")].Refino.Length, All(mapa).OfType<Chart>().Single().Series.Count);
            var tabela = All(Application.OpenForms.OfType<VizualizarResultadosTabela>().Single()).OfType<DataGridView>().Single();
            // The table lists every refined route of every result; the grid's blank new row is not
            // counted.
            Assert.Equal(form.resultados.Values.Sum(r => r.Refino.Length), tabela.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            // The Custo cell is displayed with the F format.
            Assert.Equal(((double)tabela.Rows[0].Cells["Custo"].Value).ToString("F"), tabela.Rows[0].Cells["Custo"].FormattedValue);
        }

        [Fact]
        public void Sair_ClosesTheWindow()
        {
            Click("sairToolStripMenuItem_Click");

            Assert.True(form.IsDisposed);
        }
    }
}
