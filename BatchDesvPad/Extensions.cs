using System;
using System.Diagnostics;
using System.Xml.Linq;
using System.Xml.Serialization;
using TelneRio.DataAccessLayer;

namespace BatchDesvPad {
    public static class Extensions {
        /// <summary>
        /// The Resultado element of one iteration: the stages as the serializer writes them, the
        /// times in milliseconds of the whole iteration and of each stage as attributes, and the
        /// iteration's error, if any. The XML step's stopwatch comes running and is stopped here.
        /// </summary>
        public static XElement ResultadoToXml(XmlSerializer xmlFormatter, Resultado resultado, Stopwatch iteracao,
                                              Stopwatch mediana, Stopwatch clusterizacao, Stopwatch roteirizacao,
                                              Stopwatch otimizacao, Stopwatch xml, Exception exception) {
            var xdoc = new XDocument();
            using (var writer = xdoc.CreateWriter())
                xmlFormatter.Serialize(writer, resultado);

            var xresult = xdoc.Root;
            if (exception != null)
                xresult.Add(new ExceptionXElement(exception));

            xml.Stop();
            xresult.Add(new XAttribute("Tempo", iteracao.ElapsedMilliseconds),
                        new XAttribute("TempoMediana", mediana.ElapsedMilliseconds),
                        new XAttribute("TempoClusterizacao", clusterizacao.ElapsedMilliseconds),
                        new XAttribute("TempoRoteirizacao", roteirizacao.ElapsedMilliseconds),
                        new XAttribute("TempoOtimizacao", otimizacao.ElapsedMilliseconds),
                        new XAttribute("TempoXml", xml.ElapsedMilliseconds));
            return xresult;
        }
    }
}
