/*
 * Scores a median set: for each destination, the smallest % result against any median, times its
 * demand, summed over destinations.
 */
using System.Collections.Generic;
using System.Linq;
using TelneRio.BaseClasses;

namespace TelneRio.TeitzEBart
{
    static class Extensions
    {
        internal static double numeroDeTransmissao(this IEnumerable<ICliente> iMediana, IEnumerable<ICliente> destinos)
        {
            return destinos.Select(d => iMediana.Select(m => d.Coordenada % m.Coordenada).Min() * d.Demanda).Sum();
        }
    }
}
