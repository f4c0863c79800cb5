/*
 * Loads customer destinations from an Excel workbook into the inherited Destinos list. The
 * constructor opens the workbook through the ACE OLE DB provider, reads the first sheet the schema
 * lists, and turns each row with a numeric seventh column into a Cliente.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using TelneRio.BaseClasses;

namespace TelneRio.DataAccessLayer
{
    public class InstanciaExcelGlp : Instancia
    {
        public InstanciaExcelGlp(string path)
        {
            // HDR=NO makes the first row data, so a header row is read and then dropped by the
            // numeric check below.
            String xlConnStr = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 12.0;HDR=NO\";", path);

            using (OleDbConnection xlConn = new OleDbConnection(xlConnStr))
            using (OleDbCommand xlComm = new OleDbCommand())
            {
                xlConn.Open();
                DataTable tableNames =
                  xlConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                IEnumerable<string> sheetNames =
                  from row in tableNames.Rows.Cast<DataRow>()
                  select (string)row["TABLE_NAME"];
                xlComm.Connection = xlConn;

                // sheetNames.First() throws if the workbook reports no tables.
                xlComm.CommandText = string.Format("SELECT * FROM [{0}]", sheetNames.First());
                using (OleDbDataReader dr = xlComm.ExecuteReader())
                {
                    var c = new List<ICliente>(); Destinos = c;
                    // Ids start at 2, since the routing code gives the depot Id 1.
                    var id = 2;
                    while (dr.Read())
                    {
                        // Rows whose demand cell is empty or text are skipped and use no Id.
                        if (dr.GetValue(6) is double)
                        {

                            // Convert.ToInt32 rounds half to even, so a demand of 2.5 becomes 2; a
                            // non-text name cell makes GetString throw.
                            c.Add(new Cliente() { Demanda = Convert.ToInt32(dr.GetDouble(6)), Nome = dr.GetString(0), Id = id++, Coordenada = new Point() { Y = dr.GetDouble(7), X = dr.GetDouble(8) } });
                        }
                    }
                }
            }

        }
    }
}
