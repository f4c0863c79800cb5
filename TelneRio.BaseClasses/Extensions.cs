/*
 * Sums route costs as Euclidean distances between consecutive customers, for a single route or a
 * set of routes.
 */
using System.Collections.Generic;
using System.Linq;

namespace TelneRio.BaseClasses
{
    public static class Extensions
    {
        public static double CustoTotal(this LinkedList<ICliente> clientes)
        {
            var custo = 0.0;

            // Adds the distance of each adjacent pair, so A,B,C costs |AB|+|BC|; an empty or
            // one-customer list costs 0 and no leg back to the first customer is added.
            for (var curr = clientes.First; curr != null && curr.Next != null; curr = curr.Next)
                custo += curr.Value.Coordenada % curr.Next.Value.Coordenada;

            return custo;
        }
        public static double CustoTotal(this IEnumerable<ICliente> clientes)
        {
            var custo = 0.0;
            // Copies the sequence into a linked list so the same adjacent-pair walk applies.
            var dest = new LinkedList<ICliente>(clientes);
            for (var curr = dest.First; curr != null && curr.Next != null; curr = curr.Next)
                custo += curr.Value.Coordenada % curr.Next.Value.Coordenada;

            return custo;
        }

        /// <summary>
        /// Total cost of all routes is the plain sum of each route's cost.
        /// </summary>
        public static double CustoTotal(this IEnumerable<LinkedList<ICliente>> rotas) => rotas.Select(s => CustoTotal(s)).Sum();
        public static double CustoTotal(this IEnumerable<IEnumerable<ICliente>> rotas) => rotas.Select(s => CustoTotal(s)).Sum();

    }
}
