/*
 * Loads one vehicle-routing instance: the optimum, vehicle count and capacity, a depot point and
 * the client list. The public constructor reads a header and client rows through the Jet OLE DB
 * text driver. The internal StreamReader constructor parses a keyword-and-section text format in
 * which DIMENSION must come before the node sections, and it turns the first node into the depot.
 * The empty internal constructor lets InstanciaCsv fill the properties itself.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using TelneRio.BaseClasses;
using System.IO;

namespace TelneRio.DataAccessLayer
{
    public class Instancia
    {
        public int Otimo { get; set; }
        public int QuantidadeVeiculos { get; set; }
        public int CapacidadeVeiculo { get; set; }
        public Point Deposito { get; set; }
        public IEnumerable<ICliente> Destinos { get; set; }

        /// <summary>
        /// The directory becomes the driver's data source and the file name its table, so the file
        /// is queried as SELECT * FROM [name]; HDR=No makes the first line a data row.
        /// </summary>
        public Instancia(string filePath)
        {
            string dir = Path.GetDirectoryName(filePath);

            string fileName = Path.GetFileName(filePath);


            using (OleDbConnection conn = new OleDbConnection())
            {
                //open a connection to the CSV
                using (OleDbCommand cmd = new OleDbCommand(string.Format("SELECT * FROM [{0}]", fileName), conn))
                {
                    conn.ConnectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};"
                                        + "Extended Properties=\"text;HDR=No;\"", dir);
                    conn.Open();

                    using (var reader = cmd.ExecuteReader())
                    {
                        var destinos = new List<Cliente>();
                        Destinos = destinos;
                        int i = 0;
                        while (reader.Read())
                        {
                            // The first five rows are header rows read by position: row 0 gives
                            // the optimum from column 1, row 1 the vehicle count, row 3 the
                            // capacity, row 4 the depot from columns 1 and 2, and row 2 is
                            // skipped; i stops counting at 5, so every later row is a client with
                            // id, X, Y and demand in columns 0 to 3.
                            if (i < 5)
                            {
                                switch (i)
                                {
                                    case 0:
                                        Otimo = reader.GetInt32(1);
                                        break;
                                    case 1:
                                        QuantidadeVeiculos = reader.GetInt32(0);
                                        break;
                                    case 3:
                                        CapacidadeVeiculo = reader.GetInt32(0);
                                        break;
                                    case 4:
                                        Deposito = new Point()
                                        {
                                            X = reader.GetInt32(1),
                                            Y = reader.GetInt32(2)
                                        };
                                        break;
                                    default:
                                        break;
                                }
                                i++;
                            }
                            else
                            {
                                var cliente = new Cliente()
                                {
                                    Id = reader.GetInt32(0),
                                    Coordenada = new Point()
                                    {
                                        X = reader.GetInt32(1),
                                        Y = reader.GetInt32(2),
                                    },
                                    Demanda = reader.GetInt32(3)
                                };
                                destinos.Add(cliente);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Reads line by line and picks the case from the text before the first colon, so 'CAPACITY
        /// : 100' sets the capacity to 100.
        /// </summary>
        internal Instancia(StreamReader reader)
        {
            int dimension = 0;
            while (!reader.EndOfStream)
            {
                var line = reader.ReadLine();
                var lineData = line.Split(':')[0].Trim();
                switch (lineData)
                {
                    case "COMMENT":
                        // Worked case: 'COMMENT : (Set A, No of trucks: 5, Optimal value: 784)'
                        // gives 784 from the last colon field without ')', then the comma piece '
                        // No of trucks: 5' gives 5 vehicles from its second colon field; the
                        // trucks entry needs a comma piece after the first, whose second colon
                        // field is label text, and First throws if no piece mentions trucks.
                        if (line.Contains("alue:"))
                        {
                            Otimo = int.Parse(line.Split(':').Last().Replace(")", string.Empty));
                        }
                        else
                        {
                            Otimo = int.MaxValue;
                        }
                        var _line = line.Split(',');
                        var camionholder = _line.Where(s => s.Trim().Contains("of trucks")).First();
                        QuantidadeVeiculos = int.Parse(camionholder.Split(':')[1].Replace(")", string.Empty));

                        break;
                    case "DIMENSION":
                        dimension = int.Parse(line.Split(':').Last().Trim());
                        break;
                    case "EDGE_WEIGHT_TYPE":
                        // Any edge weight type other than EUC_2D stops parsing at once, leaving
                        // Destinos null and Deposito unset.
                        if (line.Split(':').Last().Trim() != "EUC_2D")
                        {
                            return;
                        }
                        break;
                    case "CAPACITY":
                        CapacidadeVeiculo = int.Parse(line.Split(':').Last().Trim());
                        break;
                    // Node lines are read until one starts with the id equal to DIMENSION, so
                    // nodes must be numbered in order up to it; empty pieces from repeated spaces
                    // are dropped before parsing.
                    case "NODE_COORD_SECTION":
                        var destinos = new List<Cliente>();
                        Destinos = destinos;
                        double[] coordenadas;
                        do
                        {
                            line = reader.ReadLine();
                            var descriptors = line.Trim().Split(' ');
                            coordenadas = descriptors.Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => double.Parse(s)).ToArray();
                            var cliente = new Cliente()
                            {
                                Id = int.Parse(coordenadas[0].ToString()),
                                Coordenada = new Point()
                                {
                                    X = coordenadas[1],
                                    Y = coordenadas[2]
                                }
                            };
                            destinos.Add(cliente);
                        } while (dimension != coordenadas[0]);
                        break;
                    // Demand id n goes to the n-th node read, so id 1 maps to index 0; pieces are
                    // split on single spaces and every piece is parsed, so the numbers must be
                    // separated by exactly one space.
                    case "DEMAND_SECTION":
                        int[] demandas;
                        do
                        {
                            line = reader.ReadLine();
                            var descriptors = line.Trim().Split(' ');
                            demandas = descriptors.Select(s => int.Parse(s)).ToArray();
                            Destinos.ElementAt(demandas[0] - 1).Demanda = demandas[1];
                        } while (dimension != demandas[0]);
                        break;
                    default:
                        break;
                }
            }
            // The first node read becomes the depot and is removed from the clients, so DIMENSION
            // 33 yields 32 clients; the casts need NODE_COORD_SECTION to have run.
            Deposito = new Point()
            {
                X = ((List<Cliente>)Destinos).First().Coordenada.X,
                Y = ((List<Cliente>)Destinos).First().Coordenada.Y
            };
            ((List<Cliente>)Destinos).RemoveAt(0);
        }

        /// <summary>
        /// InstanciaCsv's constructor chains here implicitly and sets Destinos itself.
        /// </summary>
        internal Instancia()
        {
        }
    }
}
