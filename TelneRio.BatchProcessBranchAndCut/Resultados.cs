using TelneRio.BaseClasses;
using TelneRio.DataAccessLayer;

namespace TelneRio.BatchProcessBranchAndCut
{
    /// <summary>
    /// The best result of one instance, as Form1 lists it and saves it with XmlSerializer.
    /// </summary>
    public class Resultados
    {
        public IdInstancia Id { get; set; }

        public double Custo { get; set; }

        public double TempoProcessamento { get; set; }

        public int Benchmark { get; set; }

        public int Atendimento { get; set; }

        public double Desvio { get; set; }

        public Cliente[][] SolucaoInicial { get; set; }

        public Cliente[][] Roteirizacao { get; set; }

        public Cliente[][] Refino { get; set; }
    }
}
