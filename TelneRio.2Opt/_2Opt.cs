/*
 * Shortens each route by 2-opt: Processar puts zero-demand depot nodes at both ends of a route
 * with no Id 1 node, and OtimizacaoCluster reverses inner segments, keeping any reversal that
 * lowers CustoTotal until none helps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelneRio.BaseClasses;

namespace TelneRio._2Opt
{
    public class _2Opt : IRoteirizacao
    {
        public IEnumerable<LinkedList<ICliente>> Processar(IEnumerable<IEnumerable<ICliente>> destinos, Point deposito, int quantidadeVeiculos, float capacidadeVeiculo)
        {
            // An empty route throws at First(), as does any element that is not a Cliente.
            foreach (var t in destinos)
            {
                if ((t.First() as Cliente).Id != 1 && !t.Select(x => (x as Cliente).Id).Contains(1))
                {
                    var ekle = new LinkedList<ICliente>(t);
                    ekle.AddFirst(new Cliente() { Id = 1, Demanda = 0, Coordenada = deposito });
                    ekle.AddLast(new Cliente() { Id = 1, Demanda = 0, Coordenada = deposito });

                    yield return OtimizacaoCluster(ekle);
                }
                else
                    yield return OtimizacaoCluster(t);
            }
        }

        private static LinkedList<ICliente> OtimizacaoCluster(IEnumerable<ICliente> cluster)
        {
            var ekleme = new LinkedList<ICliente>(cluster);
            // Lengths start at 2 and k+i stays below Count, so the end nodes never move.
            for (int i = 2; i < ekleme.Count - 1; ++i)
            {
                for (int k = 1; k < ekleme.Count - i; ++k)
                {
                    var tmpLinkedList = new LinkedList<ICliente>(ekleme);
                    var _tmpCluster = tmpLinkedList.Skip(k).Take(i).ToArray();

                    foreach (var kullanilanNoktalar in _tmpCluster)
                        tmpLinkedList.Remove(kullanilanNoktalar);

                    // Each node is reinserted right after node k-1, which reverses the segment:
                    // with D,a,b,c,D, k=1 and i=2, this yields D,b,a,c,D.
                    foreach (var tekrarEkle in _tmpCluster)
                        tmpLinkedList.AddAfter(tmpLinkedList.Find(tmpLinkedList.ElementAt(k - 1)), tekrarEkle);

                    // The candidate is built on a copy, so a rejected move leaves ekleme
                    // untouched.
                    if (tmpLinkedList.CustoTotal() < ekleme.CustoTotal())
                    {
                        ekleme = new LinkedList<ICliente>(tmpLinkedList);
                        // After an improvement, the scan restarts from the shortest segment at the
                        // start of the new route; the loop's ++k brings k to 1.
                        i = 2;
                        k = 0;
                    }
                }
            }
            return ekleme;
        }
    }
}
