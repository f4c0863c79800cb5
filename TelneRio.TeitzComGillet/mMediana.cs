/*
 * Represents a median point that also holds its assigned customers. Served demand and remaining
 * capacity are summed from the client list on each read, so remaining capacity goes negative when
 * over-allocated.
 */
namespace TelneRio.TeitzComGillet
{
    using TelneRio.BaseClasses;
    using System.Collections.Generic;
    using System.Linq;

    internal class mMediana : Point
    {
        public mMediana(Point m, float capacidade)
        {
            Clientes = new List<ICliente>();
            this.capacidade = capacidade;
            X = m.X;
            Y = m.Y;
        }

        public List<ICliente> Clientes { get; set; }

        public float DemandaAtendida
        {
            get { return Clientes.Select(c => c.Demanda).Sum(); }
        }

        public float CapacidadeDisponivel
        {
            get { return capacidade - DemandaAtendida; }
        }

        private float capacidade;
    }
}
