/*
 * Runs routing experiments over a set of problem instances on one worker thread and records the
 * results as XML. Routine builds one stage object per enum value. Then, for every instance and
 * flow path, it repeats iterations of four stages in a fixed chain: Mediana output feeds
 * Clusterizacao, its groups feed Roteirizacao, and those routes feed Otimizacao. Each iteration is
 * timed per stage and appended as a Resultado element to a per-path XDocument, which is written
 * whole to the full output and, with stage contents stripped, to the short output. Static events
 * report progress, and the writers are ended and closed in the outer finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using BatchDesvPad.Flow;
using TelneRio.BaseClasses;
using TelneRio.DataAccessLayer;

namespace BatchDesvPad {
    /// <summary>
    /// Holds only static members, so the five events are shared by every thread running Routine at
    /// the same time and carry no arguments identifying the sender.
    /// </summary>
    public class Processor {
        /// <summary>
        /// Everything one Routine call needs; it arrives boxed as the object argument and is
        /// unboxed into a copy on entry, while its reference-typed properties stay shared with the
        /// caller.
        /// </summary>
        public struct ThreadInput {
            public string ResultadoCompletoPath {
                get;
                set;
            }

            public string ResultadoResumidoPath {
                get;
                set;
            }

            /// <summary>
            /// Enumerated once per instance, in order; each FlowPath picks one algorithm per stage,
            /// and its ToString becomes the Path element's Algoritmos attribute.
            /// </summary>
            public IEnumerable<FlowPath> FlowPaths {
                get;
                set;
            }

            /// <summary>
            /// Minimum iteration count per path; a null value makes its comparison false, so only
            /// BksStop then keeps the loop running.
            /// </summary>
            public int? IteracaoStop {
                get;
                set;
            }

            /// <summary>
            /// Number of iterations allowed after the last cost improvement before a path stops;
            /// with both stops null, no iteration runs at all.
            /// </summary>
            public int? BksStop {
                get;
                set;
            }

            /// <summary>
            /// Iterated in the dictionary's own order; each key gives the Classe and Id attributes,
            /// and each value gives the data fed to the stages.
            /// </summary>
            public IDictionary<IdInstancia, Instancia> Instancias {
                get;
                set;
            }
        }

        public delegate void Completed();

        public static event Completed CompletedInstance;

        public static event Completed CompletedPath;

        public static event Completed CompletedIteraction;

        public static event Completed CompletedRoutine;

        /// <summary>
        /// Raised only when an iteration's optimized routes cost strictly less than the best seen
        /// so far on the current path.
        /// </summary>
        public static event Completed FoundNewBks;

        /// <summary>
        /// Thread entry point; the object must hold a boxed ThreadInput, or the unboxing cast
        /// throws before any file is opened.
        /// </summary>
        public static void Routine(object input) {
            var threadInput = (ThreadInput)input;

            // Fresh stage objects on each call, so concurrent Routine threads never share an
            // algorithm instance; every declared enum member has an entry, so a lookup fails only
            // for an undefined byte and is then recorded as an iteration error.
            var mediana = MedianaProcessor();
            var clusterizacao = ClusterizacaoProcessor();
            var roteirizacao = RoteirizacaoProcessor();
            var otimizacao = OtimizacaoProcessor();

            var tempoPath = new Stopwatch();
            var tempoMediana = new Stopwatch();
            var tempoIteracao = new Stopwatch();
            var tempoRoteirizacao = new Stopwatch();
            var tempoClusterizacao = new Stopwatch();
            var tempoOtimizacao = new Stopwatch();
            var tempoXml = new Stopwatch();
            var xmlFormatter = new XmlSerializer(typeof(Resultado));

            XmlWriter fullXmlWriter = null;
            XmlWriter shortXmlWriter = null;
            var xmlWriters = new List<XmlWriter>();

            // Each output is optional: an empty or null path leaves its writer null and out of
            // xmlWriters, yet the routine still runs and raises its events.
            if (!string.IsNullOrEmpty(threadInput.ResultadoCompletoPath)) {
                fullXmlWriter = XmlWriter.Create(threadInput.ResultadoCompletoPath);
                xmlWriters.Add(fullXmlWriter);
            }

            if (!string.IsNullOrEmpty(threadInput.ResultadoResumidoPath)) {
                shortXmlWriter = XmlWriter.Create(threadInput.ResultadoResumidoPath);
                xmlWriters.Add(shortXmlWriter);
            }

            // The PRVC root is opened once here and left open; WriteEndDocument in the outer
            // finally closes it together with any element still open.
            foreach (var xmlWriter in xmlWriters) {
                xmlWriter.WriteStartDocument();
                xmlWriter.WriteStartElement("PRVC");
            }

            try {
                foreach (var instancia in threadInput.Instancias) {
                    // This Instancia element stays open while every path of the instance is
                    // written into it, and is closed after the path loop ends.
                    foreach (var xmlWriter in xmlWriters) {
                        xmlWriter.WriteStartElement("Instancia");
                        xmlWriter.WriteAttributeString("Classe", instancia.Key.Classe);
                        xmlWriter.WriteAttributeString("Id", instancia.Key.Instancia);
                        xmlWriter.WriteAttributeString("Otimo", instancia.Value.Otimo.ToString());
                    }

                    foreach (var path in threadInput.FlowPaths) {
                        // The best cost and the iteration that reached it restart for each path,
                        // so BksStop counts from this path's own best.
                        var melhorIteracao = 0;
                        var melhorCusto = double.MaxValue;
                        var xdoc = new XDocument();
                        xdoc.Add(new XElement("Path"));
                        ((XElement)xdoc.FirstNode).Add(new XAttribute("Algoritmos", path.ToString()));
                        tempoPath.Reset();
                        tempoPath.Start();

                        try {
                            var i = 0;
                            // Runs while either limit is unmet. Example: IteracaoStop 10, BksStop
                            // 3, best found at i 8. Iteration i 10 runs because 10 minus 8 is 2,
                            // then i 11 stops because 3 is not above 3.
                            while (threadInput.IteracaoStop > i || threadInput.BksStop > i - melhorIteracao) {
                                Exception exception = null;
                                var resultado = new Resultado();
                                tempoClusterizacao.Reset();
                                tempoMediana.Reset();
                                tempoOtimizacao.Reset();
                                tempoIteracao.Reset();
                                tempoRoteirizacao.Reset();
                                tempoXml.Reset();
                                // All stage stopwatches are reset each iteration, so a stage that
                                // never started because an earlier one threw reports zero.
                                tempoIteracao.Start();

                                try {
                                    tempoMediana.Start();
                                    // ToList materializes this stage's output inside its own
                                    // stopwatch window, so any deferred work is timed here and the
                                    // next stage gets a concrete list.
                                    resultado.Mediana = mediana[(byte)path.Mediana]
                                            .Processar(
                                                       instancia.Value.Destinos,
                                                       instancia.Value.QuantidadeVeiculos,
                                                       instancia.Value.CapacidadeVeiculo).ToList();
                                    tempoMediana.Stop();

                                    tempoClusterizacao.Start();
                                    resultado.Clusterizacao = clusterizacao[(byte)path.Clusterizacao].Processar(
                                                                                                                resultado.Mediana,
                                                                                                                instancia.Value
                                                                                                                         .Destinos,
                                                                                                                instancia
                                                                                                                    .Value.Deposito,
                                                                                                                instancia
                                                                                                                    .Value.CapacidadeVeiculo);
                                    tempoClusterizacao.Stop();

                                    tempoRoteirizacao.Start();
                                    resultado.Roteirizacao = roteirizacao[(byte)path.Roteirizacao].Processar(
                                                                                                              resultado
                                                                                                                  .Clusterizacao,
                                                                                                              instancia.Value
                                                                                                                       .Deposito,
                                                                                                              instancia.Value
                                                                                                                       .QuantidadeVeiculos,
                                                                                                              instancia.Value
                                                                                                                       .CapacidadeVeiculo).ToList();
                                    tempoRoteirizacao.Stop();

                                    tempoOtimizacao.Start();
                                    // Takes the routes from Roteirizacao as input; with
                                    // NenhumaOtimizacao this is dummyProcessor, which adds depot
                                    // ends when the first client has nonzero demand.
                                    resultado.Otimizacao = otimizacao[(byte)path.Otimizacao].Processar(
                                                                                                       resultado
                                                                                                           .Roteirizacao,
                                                                                                       instancia.Value
                                                                                                                .Deposito,
                                                                                                       instancia.Value
                                                                                                                .QuantidadeVeiculos,
                                                                                                       instancia.Value
                                                                                                                .CapacidadeVeiculo).ToList();
                                    tempoOtimizacao.Stop();
                                } catch (Exception exc) {
                                    // A thread abort is rethrown so the outer catch ends the
                                    // routine; any other failure is kept for the XML, and the loop
                                    // goes on to the next iteration.
                                    if (exc is ThreadAbortException)
                                        throw;
                                    // guarda o erro para registrar no xml
                                    exception = exc;
                                } finally {
                                    tempoIteracao.Stop();
                                    tempoXml.Start();

                                    // Runs in the finally block, so a failed iteration still
                                    // writes a Resultado element with its timings and the
                                    // exception. tempoXml is started just before and is passed
                                    // still running.
                                    XElement xresult = Extensions.ResultadoToXml(xmlFormatter, resultado, tempoIteracao, tempoMediana, tempoClusterizacao, tempoRoteirizacao, tempoOtimizacao, tempoXml, exception);
                                    ((XElement)xdoc.FirstNode).Add(xresult);
                                }

                                // A tie is not an improvement, so melhorIteracao stays put and the
                                // BksStop window keeps running out; an iteration without
                                // Otimizacao is ignored.
                                if (resultado.Otimizacao != null && melhorCusto > resultado.Otimizacao.CustoTotal()) {
                                    melhorCusto = resultado.Otimizacao.CustoTotal();
                                    melhorIteracao = i;
                                    // Each handler is read once from its field, so one removed in
                                    // between is not invoked as null; the events fire on the
                                    // worker thread.
                                    FoundNewBks?.Invoke();
                                }

                                CompletedIteraction?.Invoke();

                                // Failed iterations still advance i, so errors count toward both
                                // stopping limits.
                                i++;
                            }
                        } finally {
                            // Runs even on a thread abort or an escaping exception, so a partial
                            // path is still timed and written.
                            tempoPath.Stop();
                            ((XElement)xdoc.FirstNode).Add(new XAttribute("Tempo", tempoPath.ElapsedMilliseconds),
                                                           new XAttribute("Ticks", tempoPath.ElapsedTicks));

                            // The full output must be written before the stripping below, because
                            // both outputs come from this one mutable XDocument.
                            if (fullXmlWriter != null) ((XElement)xdoc.FirstNode).WriteTo(fullXmlWriter);

                            // RemoveNodes drops each stage element's children but keeps the
                            // element and its attributes, which gives the short output without
                            // stage contents.
                            foreach (var resultado in xdoc.Element("Path").Elements("Resultado")) {
                                if (resultado.Element("Mediana") != null)
                                    resultado.Element("Mediana").RemoveNodes();
                                if (resultado.Element("Clusterizacao") != null)
                                    resultado.Element("Clusterizacao").RemoveNodes();
                                if (resultado.Element("Roteirizacao") != null)
                                    resultado.Element("Roteirizacao").RemoveNodes();
                                if (resultado.Element("Otimizacao") != null)
                                    resultado.Element("Otimizacao").RemoveNodes();
                            }

                            if (shortXmlWriter != null) ((XElement)xdoc.FirstNode).WriteTo(shortXmlWriter);
                        }

                        // Not raised when the loop exits through an exception, although the
                        // finally above has still written the partial path.
                        CompletedPath?.Invoke();
                    }

                    foreach (var xmlWriter in xmlWriters) {
                        xmlWriter.WriteEndElement();
                    }

                    CompletedInstance?.Invoke();
                }
            } catch (ThreadAbortException) {
                // An abort ends the routine quietly once the finally has run; any other exception
                // escaping the loops propagates to the thread after the finally.
                return;
            } finally {
                // WriteEndDocument closes every still-open element, such as an Instancia left open
                // by an abort, before the writer itself is closed.
                foreach (var xmlWriter in xmlWriters) {
                    xmlWriter.WriteEndDocument();
                    xmlWriter.Close();
                }

                // Raised on normal completion, after an abort, and before an escaping exception
                // leaves the method.
                CompletedRoutine?.Invoke();
            }
        }

        /// <summary>
        /// Optimization stages share the IRoteirizacao contract with routing, which lets one
        /// dummyProcessor type serve both NenhumaOtimizacao and NenhumaRoteirizacao.
        /// </summary>
        private static Dictionary<byte, IRoteirizacao> OtimizacaoProcessor() {
            return new Dictionary<byte, IRoteirizacao> {
                                                           {
                                                               (byte)Flow.Otimizacao._2Opt,
                                                               new TelneRio._2Opt._2Opt()
                                                               },
                                                           {
                                                               (byte)Flow.Otimizacao.NenhumaOtimizacao,
                                                               new dummyProcessor()
                                                               }
                                                       };
        }

        private static Dictionary<byte, IRoteirizacao> RoteirizacaoProcessor() {
            return new Dictionary<byte, IRoteirizacao> {
                                                           {
                                                               (byte)Flow.Roteirizacao.Vmp,
                                                               new TelneRio.Vmp.Vmp()
                                                               },
                                                           {
                                                               (byte)Flow.Roteirizacao.Ime,
                                                               new TelneRio.Ime.Ime()
                                                               },
                                                           {
                                                               (byte)Flow.Roteirizacao.NenhumaRoteirizacao,
                                                               new dummyProcessor()
                                                               }
                                                       };
        }

        private static Dictionary<byte, IClusterizacao> ClusterizacaoProcessor() {
            return new Dictionary<byte, IClusterizacao> {
                                                            {
                                                                (byte)Flow.Clusterizacao.GilletJohnson,
                                                                new TelneRio.TeitzComGillet.GilletJohnson()
                                                                }
                                                        };
        }

        private static Dictionary<byte, IPMediana> MedianaProcessor() {
            return new Dictionary<byte, IPMediana> {
                                                       {
                                                           (byte)Flow.Mediana.TeitzEBart,
                                                           new TelneRio.TeitzEBart.TeitzEBart()
                                                           },
                                                       {
                                                           (byte)Flow.Mediana.MonteCarlo,
                                                           new TelneRio.MonteCarlo.MonteCarlo()
                                                           }
                                                   };
        }

        /// <summary>
        /// Used when a path skips routing or optimization: it returns the input groups as linked
        /// lists, bracketed by the depot point when the check below calls for it.
        /// </summary>
        private class dummyProcessor : IRoteirizacao {
            #region IRoteirizacao Members

            public IEnumerable<LinkedList<ICliente>> Processar(IEnumerable<IEnumerable<ICliente>> destinos, Point deposito,
                                                               int quantidadeVeiculos, float capacidadeVeiculo) {
                // The demand of the first client in the first group decides for all groups, and
                // zero means no depot nodes are added anywhere. An empty outer sequence or empty
                // first group makes First throw, which Routine records as an iteration error.
                return destinos.First().First().Demanda == 0
                           ? destinos.Select(s => new LinkedList<ICliente>(s))
                           : destinos.Select(s => {
                                 // A group that already is a LinkedList is changed in place, so
                                 // the caller's list gains the depot nodes; other groups are
                                 // copied first. This runs each time the result is enumerated,
                                 // which is once under Routine's ToList.
                                 var ss = s is LinkedList<ICliente> ? (LinkedList<ICliente>)s : new LinkedList<ICliente>(s);
                                 // Example: the group [c5 demand 3, c7 demand 2] becomes [depot,
                                 // c5, c7, depot], where each depot is a new Cliente with Id 1 and
                                 // demand 0 at the deposito point.
                                 ss.AddFirst(new Cliente {
                                                             Id = 1,
                                                             Coordenada = deposito,
                                                             Demanda = 0
                                                         });
                                 ss.AddLast(new Cliente {
                                                            Id = 1,
                                                            Coordenada = deposito,
                                                            Demanda = 0
                                                        });
                                 return ss;
                             });
            }

            #endregion
        }
    }
}
