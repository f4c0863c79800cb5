using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BatchDesvPad.Flow;
using TelneRio.DataAccessLayer;

namespace BatchDesvPad {
    public static class Program {
        /// <summary>
        /// BatchDesvPad dataset.zip full.xml summary.xml iteracaoStop bksStop: runs every flow
        /// path over every instance of the dataset and writes the full and the summary results.
        /// </summary>
        public static int Main(string[] args) {
            if (args.Length < 5) {
                Console.WriteLine("Uso: BatchDesvPad <instancias.zip> <completo.xml> <resumido.xml> <iteracaoStop> <bksStop>");
                return 1;
            }

            var instancias = new InstanciaDataset(args[0]);
            var flowPaths = (from Mediana m in Enum.GetValues(typeof(Mediana))
                             from Clusterizacao c in Enum.GetValues(typeof(Clusterizacao))
                             from Roteirizacao r in Enum.GetValues(typeof(Roteirizacao))
                             from Otimizacao o in Enum.GetValues(typeof(Otimizacao))
                             select new FlowPath { Mediana = m, Clusterizacao = c, Roteirizacao = r, Otimizacao = o }).ToList();

            // Processor runs the instances in order and every path within each, so two counters
            // tell which pair each event is about.
            var instancia = 0;
            var path = 0;
            Processor.FoundNewBks += () => Console.WriteLine("{0} [{1}]: novo melhor custo", instancias.Keys.ElementAt(instancia), flowPaths[path]);
            Processor.CompletedPath += () => Console.WriteLine("{0} [{1}]: concluído", instancias.Keys.ElementAt(instancia), flowPaths[path++]);
            Processor.CompletedInstance += () => {
                Console.WriteLine("{0}: instância concluída", instancias.Keys.ElementAt(instancia++));
                path = 0;
            };

            var thread = new Thread(Processor.Routine);
            thread.Start(new Processor.ThreadInput {
                Instancias = instancias,
                FlowPaths = flowPaths,
                ResultadoCompletoPath = args[1],
                ResultadoResumidoPath = args[2],
                IteracaoStop = int.Parse(args[3]),
                BksStop = int.Parse(args[4])
            });
            thread.Join();
            return 0;
        }
    }
}
