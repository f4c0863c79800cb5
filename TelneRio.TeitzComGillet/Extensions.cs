/*
 * Sums, over all destinations, each destination's demand times the smallest % value between its
 * coordinate and any median in the receiving set.
 */
namespace TelneRio.TeitzComGillet
{
    using System.Collections.Generic;
    using System.Linq;
    using TelneRio.BaseClasses;

    internal static class Extensions
    {
        internal static double numeroDeTransmissao(this IEnumerable<ICliente> iMediana,
            IEnumerable<ICliente> destinos)
        {
            return destinos.AsParallel().Select(d => iMediana.Select(m => d.Coordenada % m.Coordenada).Min() * d.Demanda).Sum();
        }
    }
}
