/*
 * Builds one route per cluster of clients, each opening and closing at the depot. Each route grows
 * by appending the remaining client whose coordinate gives the smallest % value against the last
 * stop. Routes are produced lazily, one per enumerated cluster.
 */
using System.Collections.Generic;
using System.Linq;

using TelneRio.BaseClasses;

namespace TelneRio.Vmp
{
    public class Vmp : IRoteirizacao
    {
        public IEnumerable<LinkedList<ICliente>> Processar(
            IEnumerable<IEnumerable<ICliente>> destinos
            , Point deposito, int quantidadeVeiculos, float capacidadeVeiculo)
        {

            // A cluster is processed only when the caller enumerates this far; an empty cluster
            // yields just the depot twice.
            foreach (IEnumerable<ICliente> cluster in destinos)
            {
                yield return
                    this.processaCadaCluster(cluster, deposito);


            }

        }

        private LinkedList<ICliente> processaCadaCluster(
            IEnumerable<ICliente> cluster, Point deposito)
        {




            // Copy, so removals leave the caller's sequence untouched.
            List<ICliente> clientesMacro = new List<ICliente>(cluster);

            LinkedList<ICliente> trechos = new LinkedList<ICliente>();
            // inicia o roteiro com a garagem
            trechos.AddFirst(
    new Cliente()
    {
        Coordenada = deposito,
        Demanda = 0,
        Id = 1

    }
                );

            // Each pass removes one client, re-sorting the remaining clients every time.
            while (clientesMacro.Count > 0)
            {
                // OrderBy is stable, so among equal scores the earliest client in the list wins.
                ICliente ponto_a_inserir =
                    clientesMacro.OrderBy(c1 =>
                        {
                            return c1.Coordenada % trechos.Last.Value.Coordenada;
                        }
                    ).First();

                trechos.AddLast(ponto_a_inserir);
                clientesMacro.Remove(ponto_a_inserir);



            }
            // The closing depot entry reuses Id 1, so the route starts and ends with the same id.
            trechos.AddLast(
                new Cliente()
                {
                    Coordenada = deposito,
                    Demanda = 0,
                    Id = 1
                }
            );
            return trechos;
        }

    }
}
