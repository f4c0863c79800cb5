/*
 * Exercises each stage of the routing library on a small two-cluster instance: grouping customers
 * into vehicle loads, routing groups from the depot, 2-opt improvement and picking medians. It
 * also covers the shared helpers for route cost, point comparison and the triangular matrix. Most
 * tests create several implementations from a Type and run them through one interface, so a single
 * set of assertions holds for all of them. The depot and customer list are shared by every test,
 * which only reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelneRio.BaseClasses;
using TelneRio.TeitzComGillet;
using Xunit;

namespace TelneRio.Tests
{
    public class AlgorithmTests
    {
        /// <summary>
        /// The depot sits midway between the cluster near (10,10) and the cluster near (90,90).
        /// </summary>
        static readonly Point Deposito = new Point { X = 50, Y = 50 };

        /// <summary>
        /// Builds a Cliente at (x, y). Ids used here start at 2; routes built from the depot Point
        /// carry it with Id 1, as the Ime test expects.
        /// </summary>
        static Cliente C(int id, double x, double y, int demanda)
        {
            return new Cliente { Id = id, Demanda = demanda, Coordenada = new Point { X = x, Y = y } };
        }

        /// <summary>
        /// Two groups of three far apart, 27 of demand in all.
        /// </summary>
        static readonly List<ICliente> Destinos = new List<ICliente>
        {
            C(2, 10, 10, 5), C(3, 12, 15, 4), C(4, 15, 8, 6), C(5, 90, 85, 3), C(6, 88, 90, 7), C(7, 85, 92, 2)
        };

        /// <summary>
        /// Each group sums within 27: the west group to 15 and the east group to 12. Exactly two
        /// groups must come back. Their sorted ids must equal those of Destinos, so no customer is
        /// lost or repeated.
        /// </summary>
        [Theory]
        [InlineData(typeof(TG))]
        [InlineData(typeof(McG))]
        public void SolucaoInicial_GroupsEveryCustomerOnceWithinCapacity(Type tipo)
        {
#pragma warning disable CS0618
            // CS0618 is the warning for use of a member marked obsolete; it is silenced only
            // around this creation.
            var solucao = (ISolucaoInicial)Activator.CreateInstance(tipo);
#pragma warning restore CS0618

            var grupos = solucao.Processar(Destinos, Deposito, 2, 27).ToList();

            Assert.Equal(2, grupos.Count);
            Assert.All(grupos, g => Assert.True(g.Sum(c => c.Demanda) <= 27));
            Assert.Equal(Destinos.Cast<Cliente>().Select(c => c.Id).OrderBy(i => i), grupos.SelectMany(g => g).Cast<Cliente>().Select(c => c.Id).OrderBy(i => i));
        }

        [Fact]
        public void GilletJohnson_RefusesACustomerNoMedianCanHold()
        {
            var medianas = new[] { new Point { X = 10, Y = 10 }, new Point { X = 90, Y = 90 } };

            // Capacity 6 is below customer 6's demand of 7, so no median can take that customer.
            // ToList enumerates the result, so a throw deferred until enumeration still lands
            // inside Assert.Throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => new GilletJohnson().Processar(medianas, Destinos, Deposito, 6).ToList());
        }

        [Theory]
        [InlineData(typeof(Vmp.Vmp))]
        [InlineData(typeof(Ime.Ime))]
        [InlineData(typeof(AntColony.AntColony))]
        public void Roteirizacao_RoutesEachGroupFromTheDepotBackToIt(Type tipo)
        {
            // AntColony is built with explicit arguments, while Vmp and Ime come from their
            // parameterless constructors.
            var roteirizacao = tipo == typeof(AntColony.AntColony)
                ? new AntColony.AntColony(1.3, 1, 0.5, 10)
                : (IRoteirizacao)Activator.CreateInstance(tipo);
            // The first three customers form the west group and the last three the east group.
            var grupos = new[] { Destinos.Take(3).ToList(), Destinos.Skip(3).ToList() };

            var rotas = roteirizacao.Processar(grupos, Deposito, 2, 27).ToList();

            Assert.Equal(2, rotas.Count);
            for (var i = 0; i < 2; i++)
            {
                Assert.Equal(Deposito, rotas[i].First.Value.Coordenada);
                Assert.Equal(Deposito, rotas[i].Last.Value.Coordenada);
                // Drops the first and last node, the depot, and compares sorted ids. The order
                // inside a route is free, but each customer must appear exactly once.
                Assert.Equal(grupos[i].Cast<Cliente>().Select(c => c.Id).OrderBy(d => d), rotas[i].Skip(1).Take(rotas[i].Count - 2).Cast<Cliente>().Select(c => c.Id).OrderBy(d => d));
            }
        }

        [Fact]
        public void Ime_RoutesStopsThatShareAPlaceWithEachOtherOrWithTheDepot()
        {
            // The first group has two stops on the same point. The second has its only stop on the
            // depot itself, so both cases give zero-length legs.
            var grupos = new[] { new ICliente[] { C(2, 10, 10, 5), C(3, 10, 10, 4) }, new ICliente[] { C(4, 50, 50, 6) } };

            var rotas = new Ime.Ime().Processar(grupos, Deposito, 2, 27).ToList();

            // The depot appears as Id 1 at both ends. Only membership is checked, so the two
            // co-located stops may come in either order.
            Assert.Equal(new[] { 1, 1, 2, 3 }, rotas[0].Cast<Cliente>().Select(c => c.Id).OrderBy(i => i));
            // A stop placed on the depot is still visited, in the order depot, stop 4, depot.
            Assert.Equal(new[] { 1, 4, 1 }, rotas[1].Cast<Cliente>().Select(c => c.Id));
        }

        [Fact]
        public void AntColony_PrefersTheLikeliestStopWhereverItIsListed()
        {
            // Stops on a line east of the depot, listed farthest first; with beta 20 the nearest
            // stop is a million times likelier than the next, so the ants sweep out and back.
            var grupo = new[] { 10, 1, 9, 2, 8, 3, 7, 4, 6, 5 }.Select(x => (ICliente)C(x + 1, 50 + x * 4, 50, 1)).ToList();

            var rota = new AntColony.AntColony(1, 20, 0.5, 1).Processar(new[] { grupo }, Deposito, 1, 27).Single();

            // The farthest stop is at x = 90, 40 from the depot, so the out-and-back sweep costs
            // 40 + 40 = 80.
            Assert.Equal(80, rota.CustoTotal(), 9);
        }

        [Fact]
        public void _2Opt_UncrossesARouteAndNeverRaisesItsCost()
        {
            var deposito = C(1, 0, 0, 0);
            // Visiting (10,0) and then (0,10) makes the two diagonal legs cross: 10 + 14.14 + 10 +
            // 14.14 ≈ 48.28.
            var cruzada = new ICliente[] { deposito, C(2, 10, 0, 1), C(3, 0, 10, 1), C(4, 10, 10, 1), deposito };

            var rota = new _2Opt._2Opt().Processar(new[] { cruzada }, deposito.Coordenada, 1, 10).Single();

            // Uncrossed, the route is the square's perimeter, 4 × 10 = 40.
            Assert.Equal(40, rota.CustoTotal(), 9);
            Assert.True(cruzada.CustoTotal() > rota.CustoTotal());
            // The same depot object, not merely an equal one, must stay at both ends.
            Assert.Same(deposito, rota.First.Value);
            Assert.Same(deposito, rota.Last.Value);
        }

        [Fact]
        public void _2Opt_AddsTheDepotToAGroupWithoutIt()
        {
            var rota = new _2Opt._2Opt().Processar(new[] { Destinos.Take(3) }, Deposito, 1, 27).Single();

            // Three customers plus the depot added at the start and the end give 5 nodes.
            Assert.Equal(5, rota.Count);
            Assert.Equal(Deposito, rota.First.Value.Coordenada);
            Assert.Equal(Deposito, rota.Last.Value.Coordenada);
        }

        [Theory]
        [InlineData(typeof(TeitzEBart.TeitzEBart))]
        [InlineData(typeof(MonteCarlo.MonteCarlo))]
        public void PMediana_GivesOneMedianPerVehicleAmongTheCustomers(Type tipo)
        {
            var medianas = ((IPMediana)Activator.CreateInstance(tipo)).Processar(Destinos, 3, 27).ToList();

            Assert.Equal(3, medianas.Count);
            // The bounds are the extremes of the customer coordinates: x from 10 to 90 and y from
            // 8 to 92.
            Assert.All(medianas, m => Assert.InRange(m.X, 10, 90));
            Assert.All(medianas, m => Assert.InRange(m.Y, 8, 92));
        }

        [Fact]
        public void TeitzEBart_PicksCustomersThatServeEachGroup()
        {
            var medianas = new TeitzEBart.TeitzEBart().Processar(Destinos, 2, 27).ToList();

            // Every median must be a customer's own location. Exactly one of the two lies in the
            // west cluster, so each cluster gets one.
            Assert.All(medianas, m => Assert.Contains(Destinos, d => d.Coordenada == m));
            Assert.Single(medianas, m => m.X < 50);
        }

        [Fact]
        public void CustoTotal_SumsLegsInOrderAndRoutesByFleet()
        {
            var rota = new ICliente[] { C(1, 0, 0, 0), C(2, 3, 4, 1), C(3, 3, 0, 1) };

            // Legs (0,0)→(3,4) = 5 and (3,4)→(3,0) = 4 give 9; there is no leg back to the first
            // stop.
            Assert.Equal(9, rota.CustoTotal());
            Assert.Equal(9, new LinkedList<ICliente>(rota).CustoTotal());
            // A route of a single stop has no legs and costs 0.
            Assert.Equal(0, rota.Take(1).CustoTotal());
            // A fleet costs the sum of its routes, 9 + 9 = 18.
            Assert.Equal(18, new[] { rota, rota }.CustoTotal());
        }

        [Fact]
        public void PointAndCliente_CompareByValue()
        {
            var ponto = new Point { X = 3, Y = 4 };

            Assert.Equal(0, ponto.CompareTo(new Point { X = 3, Y = 4 }));
            // (3,4) and (4,3) compare as equal points, yet two Cliente values with those swapped
            // coordinates are not equal.
            Assert.Equal(0, ponto.CompareTo(new Point { X = 4, Y = 3 }));
            Assert.True(ponto.CompareTo(new Point { X = 6, Y = 8 }) > 0);
            Assert.True(C(2, 3, 4, 1).Equals(C(2, 3, 4, 1)));
            Assert.False(C(2, 3, 4, 1).Equals(C(2, 4, 3, 1)));
        }

        [Fact]
        public void TriangleMatrix_SharesACellPerPairAndHasNoDiagonal()
        {
            var matriz = new TriangleMatrix<int, double>();
            // Writing [3,1] fills the same cell that [1,3] reads.
            matriz[3, 1] = 2.5;

            Assert.Equal(2.5, matriz[1, 3]);
            // The diagonal throws IndexOutOfRangeException. A pair never written, in either order,
            // throws KeyNotFoundException.
            Assert.Throws<IndexOutOfRangeException>(() => matriz[2, 2]);
            Assert.Throws<KeyNotFoundException>(() => matriz[1, 2]);
            Assert.Throws<KeyNotFoundException>(() => matriz[2, 4]);
        }
    }
}
