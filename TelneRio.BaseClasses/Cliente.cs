/*
 * Holds a customer's id, name, demand and location, serialized to XML with scalar values as
 * attributes, and compares customers by id, location and demand.
 */
using System;
using System.Xml.Serialization;
namespace TelneRio.BaseClasses
{
    public class Cliente : ICliente, IEquatable<Cliente>
    {
        [XmlAttribute]
        public int Demanda { get; set; }

        public Point Coordenada { get; set; }

        [XmlAttribute]
        public int Id { get; set; }
        [XmlAttribute]
        public string Nome { get; set; }

        public override string ToString()
        {
            return string.Format("Id={0},Coord={{{1}}},D={2}",
                Id, Coordenada, Demanda);
        }

        /// <summary>
        /// Nome takes no part in equality, so customers differing only by name are equal.
        /// </summary>
        public bool Equals(Cliente other)
        {
            return Id == other.Id
                   && Coordenada.Equals(other.Coordenada) && Demanda == other.Demanda;
        }
    }
}
