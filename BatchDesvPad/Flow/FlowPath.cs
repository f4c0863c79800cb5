namespace BatchDesvPad.Flow {
    /// <summary>
    /// One choice of each stage; Processor looks each one up by its byte value.
    /// </summary>
    public class FlowPath {
        public Mediana Mediana { get; set; }

        public Clusterizacao Clusterizacao { get; set; }

        public Roteirizacao Roteirizacao { get; set; }

        public Otimizacao Otimizacao { get; set; }

        public override string ToString() {
            return string.Format("{0}, {1}, {2}, {3}", Mediana, Clusterizacao, Roteirizacao, Otimizacao);
        }
    }
}
