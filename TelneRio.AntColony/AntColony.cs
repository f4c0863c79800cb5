using System;
using System.Collections.Generic;
using System.Linq;
using TelneRio.BaseClasses;

namespace TelneRio.AntColony
{
    public class AntColony : IRoteirizacao
    {
        public double alfa { get; set; }
        public double beta { get; set; }
        public double evaporacao { get; set; }
        public uint geracoes { get; set; }

        public AntColony(double alfa, double beta, double evaporacao, uint geracoes)
        {
            this.alfa = alfa;
            this.beta = beta;
            this.evaporacao = evaporacao;
            this.geracoes = geracoes;
        }

        public IEnumerable<LinkedList<ICliente>> Processar(IEnumerable<IEnumerable<ICliente>> destinos, Point deposito, int quantidadeVeiculos, float capacidadeVeiculo)
        {
            foreach (var cluster in destinos)
                yield return YieldingProcess(deposito, cluster);
        }

        private LinkedList<ICliente> YieldingProcess(Point deposito, IEnumerable<ICliente> cluster)
        {
            LinkedList<ICliente> melhorPercurso = null;
            Random r = new Random();
            var feromonio = new TriangleMatrix<int, double>();
            // Only Cliente clusters are processed; any other type returns null.
            if (cluster.First() is Cliente)
            {
                for (int k = 0; k < geracoes; k++)
                {
                    var _cluster = new List<Cliente>(cluster.Cast<Cliente>());
                    // The depot joins the cluster as a zero-demand customer with Id 1, so it gets
                    // pheromone and distance like any other stop.
                    Cliente deposito_cliente = new Cliente { Coordenada = deposito, Demanda = 0, Id = 1 };
                    _cluster.Add(deposito_cliente);

                    var listaDeAtratividades = new List<LinkedList<ICliente>>();

                    // One ant starts from each stop, the depot included.
                    foreach (var cliente in _cluster)
                    {
                        var subLista = new LinkedList<ICliente>();
                        subLista.AddFirst(cliente);
                        listaDeAtratividades.Add(subLista);
                    }

                    // Pheromone starts at 0.1 on every edge in the first generation; later ones
                    // select with what the earlier generations deposited and left after evaporation.
                    foreach (var cl in _cluster)
                        foreach (var cl2 in _cluster)
                            if (k == 0 && cl != cl2)
                                feromonio[cl.Id, cl2.Id] = 0.1;

                    foreach (var formiga in listaDeAtratividades)
                    {
                        var naoVisitados = _cluster.Where(n => !formiga.Contains(n)).ToList();
                        while (naoVisitados.Count() > 0)
                        {
                            var i = formiga.Last.Value as Cliente;

                            var numeradorP = from j in naoVisitados
                                             select new { j, nP = Math.Pow(feromonio[i.Id, j.Id], alfa) * Math.Pow(1 / (i.Coordenada % j.Coordenada), beta) };
                            var P = from n in numeradorP
                                    select new { n.j, P = n.nP / numeradorP.Sum(s => s.nP) };

                            var r1 = r.NextDouble();

                            // Roulette selection: going from the most probable down, the first
                            // candidate whose cumulative probability (the sum up to and including its
                            // own, in that order) exceeds r1 is taken, so likelier customers win more
                            // often. With 0.5, 0.3 and 0.2 and r1 = 0.6, the cumulative sums are 0.5,
                            // 0.8 and 1.0, so the 0.3 customer is chosen.
                            var v = from p in P.OrderByDescending(p1 => p1.P)
                                    where r1 < P.OrderByDescending(p1 => p1.P).TakeWhile(p1 => !p1.Equals(p)).Sum(p1 => p1.P) + p.P
                                    select p.j;

                            var first = v.First();

                            formiga.AddLast(first);
                            naoVisitados.Remove(first);
                        }
                        // Fechando a rota
                        formiga.AddLast(formiga.First.Value);
                    }

                    // Deposit is inversely proportional to cost: a route costing 50 adds 2 to each
                    // of its edges.
                    var somaPercusos = from formiga in listaDeAtratividades
                                       select new { Formiga = formiga, Lk = 100 / formiga.CustoTotal() };

                    foreach (var cl in _cluster)
                        foreach (var cl2 in _cluster)
                            if (cl.Id > cl2.Id)
                                feromonio[cl.Id, cl2.Id] = feromonio[cl.Id, cl2.Id] * evaporacao;

                    foreach (var formiga in somaPercusos)
                    {
                        // The closing stop repeats the first and is left out, so each edge, the
                        // closing one included, is reinforced once.
                        foreach (Cliente item in formiga.Formiga.Take(formiga.Formiga.Count - 1))
                            feromonio[item.Id, ((Cliente)(formiga.Formiga.Find(item).Next ?? formiga.Formiga.First).Value).Id] += formiga.Lk;
                    }

                    // A generation keeps the previous best unless its cheapest ant is strictly
                    // cheaper.
                    if (melhorPercurso != null && !(melhorPercurso.CustoTotal() > listaDeAtratividades.OrderBy(s => s.CustoTotal()).First().CustoTotal()))
                        continue;

                    var melhor = listaDeAtratividades.OrderBy(s => s.CustoTotal()).First();

                    // A best route that starts and ends at the depot is returned as it stands,
                    // ending the generations early.
                    if (melhor.First() == melhor.Last() && melhor.First() == deposito_cliente)
                        return melhor;

                    // Drops the closing stop so the cycle can be rotated to begin at the depot and
                    // then closed again. Given 2,1,3,2, this yields 1,3,2,1.
                    melhor.RemoveLast();
                    var index = melhor.ToList().IndexOf(deposito_cliente);
                    var des = melhor.Count - index;

                    var a = melhor.Skip(index).Take(des).ToArray();

                    var c = melhor.Take(index).ToArray();
                    melhor = new LinkedList<ICliente>(a.Concat(c));
                    melhor.AddLast(deposito_cliente);
                    melhorPercurso = melhor;
                }
            }
            return melhorPercurso;
        }
    }
}
