/*
 * Demand and location are all route costing needs from a customer.
 */
namespace TelneRio.BaseClasses
{
    public interface ICliente
    {
        int Demanda { get; set; }

        Point Coordenada { get; set; }
    }
}
