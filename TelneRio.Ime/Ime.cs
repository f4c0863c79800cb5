/*
 * Builds one closed route per customer cluster. Each cluster gets the depot added as an extra
 * stop, and a starting stop is chosen: the stop nearest either end of the closest pair, or the
 * depot when no third stop exists. clusterVmp then grows a nearest-neighbour chain from that
 * start, rotates it so the depot leads, and closes it with a copy of the depot. Distances come
 * from the % operator on coordinates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelneRio.BaseClasses;
namespace TelneRio.Ime
{
    public class Ime : IRoteirizacao
    {
        /// <summary>
        /// Routes are built lazily, one per cluster, each time the result is enumerated.
        /// </summary>
        public IEnumerable<LinkedList<ICliente>> Processar(IEnumerable<IEnumerable<ICliente>> destinos, Point deposito, int quantidadeVeiculos, float capacidadeVeiculo)
        {
            foreach (var cluster in destinos)
            {
                yield return ImeSelect(cluster, deposito);
            }
        }

        private LinkedList<ICliente> ImeSelect(IEnumerable<ICliente> cluster, Point deposito)
        {
            // A copy, so the removals below leave the caller's cluster untouched.
            var clientesRestantes = new List<ICliente>(cluster);
            // The depot joins the stops with Id 1, and later steps find it only by that
            // value.
            clientesRestantes.Add(new Cliente { Coordenada = deposito, Demanda = 0, Id = 1 });

            try
            {
                // Every ordered pair of stops not Equal to each other is scored, so each pair
                // appears twice; the first element of the ordered query is the closest pair.
                var trechoMaisEconomico =
                    clientesRestantes
                    .AsParallel()
                    .SelectMany(
                        (c1) =>
                            clientesRestantes.Where(c => !c1.Equals(c)),
                        (c1, c2) =>
                            new { cliente1 = c1, cliente2 = c2, distancia = c1.Coordenada % c2.Coordenada }
                    )
                    .OrderBy(trecho => trecho.distancia)
                    .FirstOrDefault();

                // An empty cluster leaves only the depot, so no pair exists and the route is
                // empty.
                if (trechoMaisEconomico == null)
                    return new LinkedList<ICliente>();

                // Each other stop scores its distance to the nearer end of that pair: 5 from
                // cliente1 and 3 from cliente2 scores 3. The lowest score starts the tour.
                var continuacaoMaisEconomica =
                    clientesRestantes
                    .AsParallel()
                    .Where(c => !c.Equals(trechoMaisEconomico.cliente1) && !c.Equals(trechoMaisEconomico.cliente2))
                    .Select(c => new
                    {
                        noImeAIniciar = c,
                        noConectado = c.Coordenada % trechoMaisEconomico.cliente1.Coordenada > c.Coordenada % trechoMaisEconomico.cliente2.Coordenada ? trechoMaisEconomico.cliente1 : trechoMaisEconomico.cliente2,
                        distancia = c.Coordenada % trechoMaisEconomico.cliente1.Coordenada > c.Coordenada % trechoMaisEconomico.cliente2.Coordenada ? c.Coordenada % trechoMaisEconomico.cliente2.Coordenada : c.Coordenada % trechoMaisEconomico.cliente1.Coordenada
                    })
                    .OrderBy(continuacao => continuacao.distancia)
                    .FirstOrDefault();

                // With no third stop, as with one customer A plus the depot, the tour starts at
                // the depot and becomes depot, A, depot.
                if (continuacaoMaisEconomica == null)
                {
                    var clienteInicial = clientesRestantes.Where(c => ((Cliente)c).Id == 1).First();
                    clientesRestantes.Remove(clienteInicial);
                    return clusterVmp(clientesRestantes, clienteInicial);
                }
                else
                {
                    // The start is passed separately, so removing it keeps clusterVmp from
                    // visiting it twice; the depot stays in the list and gets visited along the
                    // way.
                    clientesRestantes.Remove(continuacaoMaisEconomica.noImeAIniciar);

                    return clusterVmp(clientesRestantes, continuacaoMaisEconomica.noImeAIniciar);
                }
            }
            catch (InvalidOperationException)
            {
                // An InvalidOperationException raised while choosing the start or building the
                // tour gives an empty route instead.
                return new LinkedList<ICliente>();
            }
        }

        /// <summary>
        /// Empties clientesRestantes, which must not hold primeiroCliente. With n stops left, the
        /// result holds n + 2 entries, counting the closing depot copy.
        /// </summary>
        internal LinkedList<ICliente> clusterVmp(List<ICliente> clientesRestantes, ICliente primeiroCliente)
        {
            var demaisTrechos = new LinkedList<ICliente>();
            demaisTrechos.AddFirst(primeiroCliente);

            while (clientesRestantes.Count > 0)
            {
                // The nearest remaining stop other than the last node itself comes next, even one
                // at distance 0 from it.
                var c = clientesRestantes
                        .AsParallel()
                        .OrderBy(c1 => c1.Coordenada % demaisTrechos.Last.Value.Coordenada)
                        .Where(c1 => c1 != demaisTrechos.Last.Value)
                        .First();
                demaisTrechos.AddLast(c);
                clientesRestantes.Remove(c);
            }
            trazDepositoProInicioDaLista(demaisTrechos);

            // A separate Cliente with the leading depot's values closes the route, so the first
            // and last entries are distinct objects.
            demaisTrechos.AddLast(
                new Cliente()
                {
                    Coordenada = demaisTrechos.First.Value.Coordenada,
                    Demanda = demaisTrechos.First.Value.Demanda,
                    Id = ((Cliente)demaisTrechos.First.Value).Id
                }
            );
            return demaisTrechos;
        }

        private void trazDepositoProInicioDaLista(LinkedList<ICliente> demaisTrechos)
        {
            // Moves the last node to the front until the depot (Id 1) leads, keeping the
            // cyclic order: A,B,D,C becomes C,A,B,D, then D,C,A,B when D is the depot. With no
            // such node this loop never ends.
            while (((Cliente)demaisTrechos.First.Value).Id != 1)
            {
                // The node itself is moved, so the count stays the same.
                var temp = demaisTrechos.Last;
                demaisTrechos.Remove(temp);
                demaisTrechos.AddBefore(demaisTrechos.First, temp);
            }
        }
    }
}
