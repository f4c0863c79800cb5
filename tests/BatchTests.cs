/*
 * Drives the batch runner two ways: in-process through Processor.Routine with a ThreadInput, and
 * as a separate BatchDesvPad.exe started under mono. Each run writes a full and a summary XML file
 * to random temporary paths. The tests load those files and check instance order, path names,
 * result counts and recorded exceptions.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using BatchDesvPad;
using BatchDesvPad.Flow;
using TelneRio.DataAccessLayer;
using Xunit;

namespace TelneRio.Tests
{
    public class BatchTests
    {
        static string Temp(string ext)
        {
            return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ext);
        }

        /// <summary>
        /// Routine runs on the calling thread, so both files are complete before they are loaded
        /// back.
        /// </summary>
        static (XElement completo, XElement resumido) Run(string dataset, int? iteracaoStop, int? bksStop, params FlowPath[] paths)
        {
            var input = new Processor.ThreadInput
            {
                Instancias = new InstanciaDataset(dataset),
                FlowPaths = paths,
                ResultadoCompletoPath = Temp(".xml"),
                ResultadoResumidoPath = Temp(".xml"),
                IteracaoStop = iteracaoStop,
                BksStop = bksStop
            };
            Processor.Routine(input);
            return (XElement.Load(input.ResultadoCompletoPath), XElement.Load(input.ResultadoResumidoPath));
        }

        /// <summary>
        /// The first path runs every stage; the second skips routing and optimisation.
        /// </summary>
        static readonly FlowPath[] DoisCaminhos =
        {
            new FlowPath { Mediana = Mediana.TeitzEBart, Clusterizacao = Clusterizacao.GilletJohnson, Roteirizacao = Roteirizacao.Vmp, Otimizacao = Otimizacao._2Opt },
            new FlowPath { Mediana = Mediana.MonteCarlo, Clusterizacao = Clusterizacao.GilletJohnson, Roteirizacao = Roteirizacao.NenhumaRoteirizacao, Otimizacao = Otimizacao.NenhumaOtimizacao }
        };

        [Fact]
        public void Routine_WritesEveryIterationInFullAndInSummary()
        {
            var (completo, resumido) = Run(Vrp.Dataset(40), 2, null, DoisCaminhos);

            Assert.Equal(new[] { "A-n7-k2", "B-n6-k2" }, completo.Elements("Instancia").Select(i => (string)i.Attribute("Id")));
            var caminhos = completo.Elements("Instancia").First().Elements("Path").ToList();
            Assert.Equal(new[] { "TeitzEBart, GilletJohnson, Vmp, _2Opt", "MonteCarlo, GilletJohnson, NenhumaRoteirizacao, NenhumaOtimizacao" },
                caminhos.Select(p => (string)p.Attribute("Algoritmos")));
            var resultados = completo.Descendants("Resultado").ToList();
            // 2 instances × 2 paths × 2 iterations give 8 results.
            Assert.Equal(8, resultados.Count);
            // Only the first Path of each instance, the one that runs every stage, must be free of
            // exceptions.
            Assert.All(completo.Elements("Instancia").Select(i => i.Element("Path")).Descendants("Resultado"), r => Assert.Null(r.Element("Exception")));
            Assert.All(resultados, r => Assert.NotNull(r.Attribute("TempoOtimizacao")));
            var primeiro = resultados[0];
            Assert.Equal(2, primeiro.Element("Mediana").Elements().Count());
            // The clusters hold the 6 customers between them.
            Assert.Equal(6, primeiro.Element("Clusterizacao").Elements().Elements().Count());
            // 2 routes, each holding the depot at both ends, plus the 6 customers give 10 nodes.
            Assert.Equal(10, primeiro.Element("Otimizacao").Elements().Elements().Count());

            var resumidos = resumido.Descendants("Resultado").ToList();
            Assert.Equal(8, resumidos.Count);
            // The summary keeps each Resultado's child elements but leaves them empty, apart from
            // any Exception.
            Assert.All(resumidos, r => Assert.Empty(r.Elements().Where(e => e.Name != "Exception").Elements()));
        }

        [Theory]
        [InlineData(3, null, 3)]
        [InlineData(null, 2, 2)]
        public void Routine_RecordsAFailedIterationAndStopsAtItsLimits(int? iteracaoStop, int? bksStop, int iteracoes)
        {
            // Every iteration on this dataset throws ArgumentOutOfRangeException. The run still
            // records each one and stops at 3 under the iteration limit or at 2 under the other
            // limit.
            var (completo, _) = Run(Vrp.Dataset(6), iteracaoStop, bksStop, DoisCaminhos[0]);

            var resultados = completo.Elements("Instancia").First().Descendants("Resultado").ToList();
            Assert.Equal(iteracoes, resultados.Count);
            Assert.All(resultados, r => Assert.Equal("System.ArgumentOutOfRangeException", (string)r.Element("Exception").Attribute("Type")));
        }

        static (int saida, string texto) Start(params string[] args)
        {
            // Each argument is wrapped in double quotes, so a path with spaces stays a single
            // argument.
            var info = new ProcessStartInfo("mono", "\"" + Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "BatchDesvPad.exe") + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(info))
            {
                // Reading all output before WaitForExit keeps the child process from blocking on a
                // full pipe.
                var texto = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return (process.ExitCode, texto);
            }
        }

        [Fact]
        public void Program_RunsEveryPathOverTheDatasetAndWritesBothFiles()
        {
            var completo = Temp(".xml");
            var resumido = Temp(".xml");

            var (saida, texto) = Start(Vrp.Dataset(40), completo, resumido, "1", "1");

            Assert.Equal(0, saida);
            // 24 Path elements over 2 instances means the program runs 12 paths per instance.
            Assert.Equal(24, XElement.Load(completo).Descendants("Path").Count());
            Assert.Equal(24, XElement.Load(resumido).Descendants("Path").Count());
            Assert.Contains("A/A-n7-k2 [MonteCarlo, GilletJohnson, Ime, NenhumaOtimizacao]: concluído", texto);
            Assert.Contains("B/B-n6-k2: instância concluída", texto);
        }

        [Fact]
        public void Program_PrintsItsUsageWithoutArguments()
        {
            var (saida, texto) = Start();

            // Run with no arguments, the program exits with code 1 and prints its usage text.
            Assert.Equal(1, saida);
            Assert.StartsWith("Uso: BatchDesvPad", texto);
        }
    }
}
