/*
 * Picks medians among the customers with a swap search, then assigns customers with
 * GilletJohnson.Clusterizacao. TeitzEBart starts from quantidadeVeiculos customers in random
 * order. It then tries swapping each current median for each non-median customer. Each swap is
 * scored by how much it lowers the numeroDeTransmissao total, and the best one is applied. The
 * final medians' coordinates are returned as points.
 */
namespace TelneRio.TeitzComGillet
{
    using TelneRio.BaseClasses;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class TG : ISolucaoInicial
    {
        public TG() { rnd = new Random(); }

        private Random rnd { get; set; }

        public IEnumerable<IEnumerable<ICliente>> Processar(IEnumerable<ICliente> destinos, Point deposito, int quantidadeVeiculos, Single capacidadeVeiculo)
        {
            var teitzMedianas = TeitzEBart(destinos, quantidadeVeiculos, capacidadeVeiculo);
            var clusterizacao = GilletJohnson.Clusterizacao(teitzMedianas, destinos, deposito, capacidadeVeiculo);
            return clusterizacao;
        }

        internal IEnumerable<Point> TeitzEBart(IEnumerable<ICliente> destinos, int quantidadeVeiculos, Single capacidadeVeiculo)
        {

            // Sorting by random keys shuffles the customers; Take returns fewer medians when there
            // are fewer customers than vehicles.
            var medianas = destinos.OrderBy(r => rnd.Next()).Take(quantidadeVeiculos).ToList();
            var naoMedianas = destinos.AsParallel().Where(d => medianas.Contains(d) == false).ToList();

            while (true)
            {
                // Keeps the best swap per non-median, then the best overall. Example: a total of
                // 100 falling to 90 gives reducao 10. With no non-medians, LastOrDefault yields
                // null.
                var funcaoReducao = naoMedianas.AsParallel().Select(nA => medianas.Select(m =>
                    {
                        var medNM = medianas.ToList();
                        medNM.Remove(m);
                        medNM.Add(nA);
                        return new { reducao = medianas.numeroDeTransmissao(destinos) - medNM.numeroDeTransmissao(destinos), pontoMediana = m, pontoAnalisado = nA };
                    }).OrderBy(o => o.reducao).Last()).OrderBy(o => o.reducao).LastOrDefault();
                // The loop stops once no single swap improves the total, which is a local optimum
                // and not necessarily the best overall, or when every customer is a median.
                if (funcaoReducao == null || funcaoReducao.reducao <= 0)
                    break;
                // Swaps the chosen pair between the two lists so together they still hold every
                // customer once.
                medianas.Remove(funcaoReducao.pontoMediana);
                medianas.Add(funcaoReducao.pontoAnalisado);
                naoMedianas.Remove(funcaoReducao.pontoAnalisado);
                naoMedianas.Add(funcaoReducao.pontoMediana);
            }

            return medianas.Select(s => s.Coordenada);
        }
    }
}
