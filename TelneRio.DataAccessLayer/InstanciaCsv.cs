/*
 * Loads clients from a semicolon-delimited file with a header row through the Jet OLE DB text
 * driver, numbering them from 0; the optimum, vehicle data and depot are left unset.
 */
using System.Collections.Generic;
using System.Text;
using System.Data.OleDb;
using TelneRio.BaseClasses;
using System.IO;

namespace TelneRio.DataAccessLayer
{
    public class InstanciaCsv : Instancia
    {
        public InstanciaCsv(string path) 
        {
            try
            {
                string connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};" + "Extended Properties=\"text;HDR=Yes;FMT=Delimited\";", Path.GetDirectoryName(path));

                string qry = string.Format("SELECT * FROM [{0}]", Path.GetFileName(path));

                //create your connection and command
                using (OleDbConnection myConnection = new OleDbConnection(connString))
                {
                    using (OleDbCommand myCommand = new OleDbCommand(qry, myConnection))
                    {

                        // The driver takes the delimiter from a schema.ini beside the file; the
                        // writer is closed before Open so the settings are on disk, and append
                        // false overwrites any schema.ini already there.
                        using (StreamWriter writer = new StreamWriter(string.Format("{0}\\schema.ini", Path.GetDirectoryName(path)), false, Encoding.Default))
                        {
                            writer.WriteLine(string.Format("[{0}]", Path.GetFileName(path)));
                            writer.WriteLine("Format=Delimited(;)");
                        }

                        myConnection.Open();
                        int cont = 0;
                        var destinos = new List<Cliente>();
                        using (var myReader = myCommand.ExecuteReader())
                        {
                            while (myReader.Read())
                            {
                                // Column 1 must come back typed as Int32 and columns 2 and 3 as
                                // Double, or the unboxing casts throw; each coordinate gets an
                                // offset and then a scale, so -22.9 in column 2 gives Y = 3.1 *
                                // 111.096 = 344.3976.
                                var cliente = new Cliente()
                                {
                                    Nome = (string)myReader[0],
                                    Demanda = (int)myReader[1],
                                    Coordenada = new Point()
                                    {
                                        Y = ((double)myReader[2] + 26) * 111.096,
                                        X = ((double)myReader[3] + 50) * 111.096
                                    },
                                    Id = cont++
                                };
                                destinos.Add(cliente);
                            }
                        }
                        Destinos = destinos;
                    }
                }
            }
            finally
            {
                // The schema.ini is deleted whether or not reading succeeds.
                File.Delete(string.Format("{0}\\schema.ini", Path.GetDirectoryName(path)));
            }
        }
    }
}
