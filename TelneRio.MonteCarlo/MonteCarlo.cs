/*
 * Produces quantidadeVeiculos random points, each placed uniformly within the bounding rectangle
 * of the destinations' coordinates.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using TelneRio.BaseClasses;

namespace TelneRio.MonteCarlo
{
    public class MonteCarlo : IPMediana
    {
        private Random rnd { get; set; }

        public MonteCarlo()
        {
            this.rnd = new Random();
        }

        public IEnumerable<Point> Processar(IEnumerable<ICliente> destinos, int quantidadeVeiculos, float capacidadeVeiculo)
        {
            // Runs only when enumeration first starts, and destinos is enumerated four times here.
            var minX = destinos.Select(s => s.Coordenada.X).Min();
            var maxX = destinos.Select(s => s.Coordenada.X).Max();
            var minY = destinos.Select(s => s.Coordenada.Y).Min();
            var maxY = destinos.Select(s => s.Coordenada.Y).Max();
            // A count of zero or less yields no points.
            for (var i = 0; i < quantidadeVeiculos; i++)
            {
                // With minX 2, maxX 10 and NextDouble 0.25, X becomes 2 + 0.25 * 8 = 4.
                yield return new Point()
                {
                    X = (this.rnd.NextDouble() * (maxX - minX)) + minX,
                    Y = (this.rnd.NextDouble() * (maxY - minY)) + minY
                };
            }
        }
    }
}
