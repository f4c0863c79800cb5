using System;
using System.Collections.Generic;
namespace TelneRio.BaseClasses
{
	/// <summary>
	/// Classe Generica
	/// </summary>
    [Obsolete("A solução inicial está caindo em desuso, chame IPMediana e na sequencia um IClusterizacao")]
    public interface ISolucaoInicial
    {
        /// <summary>
        /// Recebe todos os destinos, deposito, quantidade de veiculos que foram calculadas/recebidas
        /// e a capacidade dos mesmos. Devolve um list de list com os itens divididos na solução inicial
        /// </summary>
        /// <param name="destinos"></param>
        /// <param name="deposito"></param>
        /// <param name="quantidadeVeiculos"></param>
        /// <param name="capacidadeVeiculo"></param>
        IEnumerable<IEnumerable<ICliente>> Processar(IEnumerable<ICliente> destinos, Point deposito, int quantidadeVeiculos, float capacidadeVeiculo);
    }
}
