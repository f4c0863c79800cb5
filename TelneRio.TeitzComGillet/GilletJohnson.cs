/*
 * Assigns customers to capacity-limited medians. Each customer gets a ratio of its two smallest %
 * values to the medians, and customers are placed in ascending ratio order. Each customer goes to
 * the median with the smallest % value whose remaining capacity covers its demand. The mMediana
 * wrappers hold the shared capacity state through their client lists. If no median fits a
 * customer, or a median ends over capacity, an ArgumentOutOfRangeException is raised; otherwise
 * one customer list is returned per median, in median order.
 */
namespace TelneRio.TeitzComGillet
{
    using TelneRio.BaseClasses;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class GilletJohnson : IClusterizacao
    {
        public IEnumerable<IEnumerable<ICliente>> Processar(IEnumerable<Point> medianas, IEnumerable<ICliente> destinos, Point deposito, float capacidadeVeiculo)
        {
            return Clusterizacao(medianas, destinos, deposito, capacidadeVeiculo);
        }

        internal static IEnumerable<IEnumerable<ICliente>> Clusterizacao(IEnumerable<Point> medianas, IEnumerable<ICliente> destinos, Point deposito, Single capacidadeVeiculo)
        {
            var mMedianas = medianas.Select(s => new mMediana(s, capacidadeVeiculo)).ToList();

            var clientesAfetar = destinos.ToList();

            var preReducao = from n in clientesAfetar.AsParallel()
                             from m in mMedianas.AsParallel()
                             select new { cliente = n, mediana = m };

            // Example: % values 3 and 6 give a ratio of 0.5, and a ratio near 0 sorts earlier.
            // With a single median, Take(2) yields one value, so the ratio is 1.
            var reducaoCalculada = from z in preReducao
                                   group z by z.cliente into g
                                   select new { cliente = g.Key, razao = g.Select(s => s.mediana % s.cliente.Coordenada).OrderBy(o => o).Take(2).Min() / g.Select(s => s.mediana % s.cliente.Coordenada).OrderBy(o => o).Take(2).Max() };

            var clientesParaDesignacao = from m in reducaoCalculada.OrderBy(d => d.razao) select m;

            foreach (var designando in clientesParaDesignacao)
            {
                try
                {
                    // First throws InvalidOperationException when no median has enough capacity
                    // left, and the catch turns that into an ArgumentOutOfRangeException.
                    var mMediana = mMedianas.AsParallel().OrderBy(m => m % designando.cliente.Coordenada).Where(m => m.CapacidadeDisponivel >= designando.cliente.Demanda).First();
                    if (mMediana.CapacidadeDisponivel >= designando.cliente.Demanda)
                    {
                        mMediana.Clientes.Add(designando.cliente);
                        clientesAfetar.Remove(designando.cliente);
                    }
                }
                catch (InvalidOperationException e)
                {
                    throw new ArgumentOutOfRangeException("Um cliente não pode ser alocado, pois não há uma mediana mais próxima com capacidade disponível.", e);
                }
            }

            // Collects every median whose remaining capacity is negative after placement.
            var excesso = from v in mMedianas
                          where v.CapacidadeDisponivel < 0
                          orderby v.CapacidadeDisponivel
                          select v;

            if (excesso.Count() > 0)
                throw new ArgumentOutOfRangeException("Houve super alocação de uma mediana.");

            
            // Returns the mMediana client lists themselves, projected lazily.
            return from n in mMedianas select n.Clientes;
        }
    }
}
