/*
 * Builds an initial solution by drawing one random point per vehicle, uniformly inside the
 * bounding box of the customers' coordinates. It then passes those points as medians to
 * GilletJohnson.Clusterizacao, which does the capacity-limited assignment.
 */
namespace TelneRio.TeitzComGillet
{
    using TelneRio.BaseClasses;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class McG : ISolucaoInicial
    {
        private Random Rnd { get; set; }

        public McG()
        {
            Rnd = new Random();
        }

        public IEnumerable<IEnumerable<ICliente>> Processar(IEnumerable<ICliente> destinos, Point deposito, int quantidadeVeiculos, Single capacidadeVeiculo)
        {
            var medianas = this.MonteCarlo(destinos, quantidadeVeiculos, capacidadeVeiculo);
            var clusterizacao = GilletJohnson.Clusterizacao(medianas, destinos, deposito, capacidadeVeiculo);
            return clusterizacao;
        }

        /// <summary>
        /// Lazy iterator, so points are drawn when Clusterizacao enumerates it. Empty destinos
        /// makes Min throw InvalidOperationException.
        /// </summary>
        private IEnumerable<mMediana> MonteCarlo(IEnumerable<ICliente> destinos, int quantidadeVeiculos, Single capacidadeVeiculo)
        {
            var minimoX = destinos.Select(s => s.Coordenada.X).Min();
            var maximoX = destinos.Select(s => s.Coordenada.X).Max();

            var minimoY = destinos.Select(s => s.Coordenada.Y).Min();
            var maximoY = destinos.Select(s => s.Coordenada.Y).Max();
            for (int i = 0; i < quantidadeVeiculos; i++)
            {
                Point ponto = new Point();
                // Scales a value in [0,1) into the X range: with minimum 2, maximum 10 and a draw
                // of 0.25, X is 4.
                ponto.X = Rnd.NextDouble() * (maximoX - minimoX) + minimoX;
                ponto.Y = Rnd.NextDouble() * (maximoY - minimoY) + minimoY;
                yield return new mMediana(ponto, capacidadeVeiculo);
            }
        }
    }
}
