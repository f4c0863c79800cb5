using System.Collections.Generic;
namespace TelneRio.BaseClasses
{
    /// <summary>
    /// Resultado baseado em K-Mediana, gera novos pontos/coordenadas,
    /// baseado nestas coordenadas posso aplicar um InitialSolution por exemplo, o BME por exemplo.
    /// </summary>
    public interface IPMediana
    {
        /// <summary>
        /// recebe os destinos e a quantidade de veículos, gerando
        /// uma lista de coordenadas para serem usadas na IClusterizacao 
        /// </summary>
        /// <param name="destinos"></param>
        /// <param name="quantidadeVeiculos"></param>
        /// <param name="capacidadeVeiculo"></param>
        IEnumerable<Point> Processar(IEnumerable<ICliente> destinos, int quantidadeVeiculos, float capacidadeVeiculo);
    }
}
