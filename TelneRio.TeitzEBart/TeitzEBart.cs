/*
 * Teitz and Bart swap heuristic: random initial medians, then each pass applies the one
 * median/non-median swap that most lowers the demand-weighted cost, until none lowers it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelneRio.BaseClasses;

namespace TelneRio.TeitzEBart
{
    [Execucao("Teitz e Bart", 5000)]
    public class TeitzEBart : IPMediana
    {
        private Random rnd { get; set; }

        public TeitzEBart()
        {
            rnd = new Random();
        }

        public IEnumerable<Point> Processar(IEnumerable<ICliente> destinos, int quantidadeVeiculos, float capacidadeVeiculo)
        {
            // Shuffles by random keys and keeps the first quantidadeVeiculos customers; all are
            // kept if there are fewer.
            List<ICliente> medianas = destinos.OrderBy(r => rnd.Next()).Take(quantidadeVeiculos).ToList();
            List<ICliente> naoMedianas = destinos.Where(d => !medianas.Contains(d)).ToList();

            while (true)
            {
                var ultima = naoMedianas.AsParallel().WithExecutionMode(ParallelExecutionMode.ForceParallelism)
                             .Select(nA => medianas.Select(m =>
                             {
                                 // A private copy per candidate, so no thread alters medianas
                                 // while others read it.
                                 List<ICliente> nov = medianas.ToList();
                                 nov.Remove(m);
                                 nov.Add(nA);
                                 // Cost before minus after; e.g. 120 before and 100 after gives a
                                 // reduction of 20.
                                 double reducao = medianas.numeroDeTransmissao(destinos) - nov.numeroDeTransmissao(destinos);
                                 return new { reducao, pontoMediana = m, pontoAnalisado = nA };
                             }).OrderBy(o => o.reducao).Last())
                             .OrderBy(o => o.reducao);
                // The order is ascending, so Last is the best swap over all pairs; there is none
                // when every customer is a median.
                var maisSignificativa = ultima.LastOrDefault();

                // No strictly improving swap remains, which is a local optimum.
                if (maisSignificativa == null || maisSignificativa.reducao <= 0)
                    break;

                // Swaps the pair between both lists so each customer stays in exactly one.
                medianas.Remove(maisSignificativa.pontoMediana);
                medianas.Add(maisSignificativa.pontoAnalisado);
                naoMedianas.Remove(maisSignificativa.pontoAnalisado);
                naoMedianas.Add(maisSignificativa.pontoMediana);
            }

            return medianas.Select(s => s.Coordenada);
        }
    }
}
