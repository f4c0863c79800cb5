using System.Collections.Generic;
namespace TelneRio.BaseClasses
{
    /// <summary>
    /// IClusterizacao, classe generica baseada do resultado da IPMediana, obtendo um IEnumerable de grupos
    /// </summary>
    public interface IClusterizacao
    {
        /// <summary>
        /// Groups destinations around the given medians, honouring the depot and vehicle capacity.
        /// </summary>
        IEnumerable<IEnumerable<ICliente>> Processar(IEnumerable<Point> medianas, IEnumerable<ICliente> destinos, Point deposito, float capacidadeVeiculo);
    }
}
