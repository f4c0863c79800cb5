using System.Collections.Generic;
namespace TelneRio.BaseClasses
{
    /// <summary>
    /// Classe generica empregando rotas obtidas da IClusterizacao
    /// </summary>
    public interface IRoteirizacao
    {
        /// <summary>
        /// recebe os destinos ja processados na IClusterizacao com definicao de grupos, deposito, e quantidade de veiculos
        /// </summary>
        /// <param name="destinos"></param>
        /// <param name="deposito"></param>
        /// <param name="quantidadeVeiculos"></param>
        /// <param name="capacidadeVeiculo"></param>
        IEnumerable<LinkedList<ICliente>> Processar(IEnumerable<IEnumerable<ICliente>> destinos, Point deposito, int quantidadeVeiculos, float capacidadeVeiculo);
    }
}
