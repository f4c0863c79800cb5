/*
 * Holds a list of points and three groupings of clients for XmlSerializer. The interface-typed
 * properties are ignored, and each one has an array property that the serializer reads and writes
 * instead.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using TelneRio.BaseClasses;

namespace TelneRio.DataAccessLayer
{
    public class Resultado
    {
        [XmlIgnore]
        public IEnumerable<Point> Mediana { get; set; }

        [XmlIgnore]
        public IEnumerable<IEnumerable<ICliente>> Clusterizacao { get; set; }

        [XmlIgnore]
        public IEnumerable<IEnumerable<ICliente>> Roteirizacao { get; set; }

        [XmlIgnore]
        public IEnumerable<IEnumerable<ICliente>> Otimizacao { get; set; }

        [XmlArray("Mediana")]
        public Point[] MedianaXml
        {
            get
            {
                return Mediana == null ? null : Mediana.ToArray();
            }
            set
            {
                // The setter copies the deserialized array into a new List.
                Mediana = new List<Point>(value);
            }
        }

        [XmlArray("Clusterizacao")]
        public Cliente[][] ClusterizacaoXml
        {
            get
            {
                if (Clusterizacao == null) return null;
                // Each client must be a Cliente at runtime or Cast throws InvalidCastException; a
                // null grouping returns null.
                return Clusterizacao.Select(s => s.Cast<Cliente>().ToArray()).ToArray();
            }
            set
            {
                // Deserialized clusters come back as a List of Lists.
                Clusterizacao = new List<List<ICliente>>(value.Select(s => new List<ICliente>(s.Cast<ICliente>())));
            }
        }

        [XmlArray("Roteirizacao")]
        public Cliente[][] RoteirizacaoXml
        {
            get
            {
                if (Roteirizacao == null) return null;
                return Roteirizacao.Select(s => s.Cast<Cliente>().ToArray()).ToArray();
            }
            set
            {
                // Each group is rebuilt as its own LinkedList, keeping the client order from the
                // XML.
                Roteirizacao = new List<LinkedList<ICliente>>(value.Select(s => new LinkedList<ICliente>(s.Cast<ICliente>())));
            }
        }

        [XmlArray("Otimizacao")]
        public Cliente[][] OtimizacaoXml
        {
            get
            {
                if (Otimizacao == null) return null;
                return Otimizacao.Select(s => s.Cast<Cliente>().ToArray()).ToArray();
            }
            set
            {
                Otimizacao = new List<LinkedList<ICliente>>(value.Select(s => new LinkedList<ICliente>(s.Cast<ICliente>())));
            }
        }
    }
}
