/*
 * Checks each reader of problem instances against small fixture files in the Data folder beside
 * the test binaries: a zipped VRP dataset, a positional CSV, a semicolon CSV and an Excel
 * workbook. It also checks the XML form of exceptions. Readers get copies in fresh temporary
 * folders, so nothing they write next to a file reaches the fixtures.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TelneRio.BaseClasses;
using TelneRio.DataAccessLayer;
using Xunit;

namespace TelneRio.Tests
{
    public class DataAccessTests
    {
        /// <summary>
        /// A copy of a file of tests/Data in a folder of its own, since a reader may write beside it.
        /// </summary>
        static string Copy(string name)
        {
            // A random folder name gives each copy a folder no other test shares.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var path = Path.Combine(dir, name);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name), path);
            return path;
        }

        [Fact]
        public void InstanciaDataset_ReadsEveryVrpEntryOfTheZip()
        {
            var dataset = new InstanciaDataset(Vrp.Dataset());

            // Each key pairs a folder name with an instance name.
            Assert.Equal(new[] { new IdInstancia("A", "A-n7-k2"), new IdInstancia("B", "B-n6-k2") }, dataset.Keys);
            var a = dataset[new IdInstancia("A", "A-n7-k2")];
            Assert.Equal(100, a.Otimo);
            Assert.Equal(2, a.QuantidadeVeiculos);
            Assert.Equal(20, a.CapacidadeVeiculo);
            Assert.Equal(50, a.Deposito.X);
            Assert.Equal(new[] { 2, 3, 4, 5, 6, 7 }, a.Destinos.Cast<Cliente>().Select(c => c.Id));
            // Demands are listed in the same order as ids 2 to 7.
            Assert.Equal(new[] { 5, 4, 6, 3, 7, 2 }, a.Destinos.Select(c => c.Demanda));
            // Instance B reports int.MaxValue as its optimum.
            Assert.Equal(int.MaxValue, dataset[new IdInstancia("B", "B-n6-k2")].Otimo);
        }

        [Fact]
        public void Instancia_ReadsAPositionalCsv()
        {
            var instancia = new Instancia(Copy("posicional.csv"));

            Assert.Equal(784, instancia.Otimo);
            Assert.Equal(5, instancia.QuantidadeVeiculos);
            Assert.Equal(100, instancia.CapacidadeVeiculo);
            Assert.Equal(30, instancia.Deposito.X);
            Assert.Equal(40, instancia.Deposito.Y);
            Assert.Equal(new[] { 2, 3, 4 }, instancia.Destinos.Cast<Cliente>().Select(c => c.Id));
            Assert.Equal(new[] { 7, 30, 16 }, instancia.Destinos.Select(c => c.Demanda));
            Assert.Equal(52, instancia.Destinos.Last().Coordenada.X);
        }

        [Fact]
        public void InstanciaCsv_ReadsASemicolonFileAndRemovesItsSchemaIni()
        {
            var path = Copy("clientes.csv");

            var clientes = new InstanciaCsv(path).Destinos.Cast<Cliente>().ToList();

            Assert.Equal(new[] { "Posto Centro", "Posto Norte" }, clientes.Select(c => c.Nome));
            // Ids from this reader start at 0, where the other readers start at 2.
            Assert.Equal(new[] { 0, 1 }, clientes.Select(c => c.Id));
            Assert.Equal(new[] { 12, 7 }, clientes.Select(c => c.Demanda));
            // Coordinates are the file's values scaled by 111.096, compared to 9 decimal places.
            Assert.Equal(0.5 * 111.096, clientes[0].Coordenada.Y, 9);
            Assert.Equal(0.75 * 111.096, clientes[0].Coordenada.X, 9);
            // Only the CSV remains in the folder, so the schema.ini written beside it during
            // reading is gone again.
            Assert.Equal(new[] { "clientes.csv" }, Directory.GetFiles(Path.GetDirectoryName(path)).Select(Path.GetFileName));
        }

        [Fact]
        public void InstanciaExcelGlp_TakesTheRowsWithANumericDemand()
        {
            var clientes = new InstanciaExcelGlp(Copy("glp.xlsx")).Destinos.Cast<Cliente>().ToList();

            Assert.Equal(new[] { "Cliente A", "Cliente B", "Cliente C" }, clientes.Select(c => c.Nome));
            Assert.Equal(new[] { 2, 3, 4 }, clientes.Select(c => c.Id));
            Assert.Equal(new[] { 12, 3, 7 }, clientes.Select(c => c.Demanda));
            // Unlike the semicolon CSV, the workbook's coordinates come through unscaled.
            Assert.Equal(-25.43, clientes[0].Coordenada.Y);
            Assert.Equal(-49.27, clientes[0].Coordenada.X);
        }

        [Fact]
        public void ExceptionXElement_NestsInnerExceptionsAndCanLeaveOutTheStackTrace()
        {
            Exception thrown;
            // Throwing and catching fills in StackTrace, which an exception that was never thrown
            // lacks.
            try { throw new InvalidOperationException("fora", new ArgumentException("dentro")); }
            catch (Exception e) { thrown = e; }

            var full = new ExceptionXElement(thrown);
            // Passing true leaves out StackTrace. In both forms the inner exception nests as a
            // child Exception element.
            var brief = new ExceptionXElement(thrown, true);

            Assert.Equal("System.InvalidOperationException", (string)full.Attribute("Type"));
            Assert.Equal("fora", (string)full.Element("Message"));
            Assert.NotNull(full.Element("StackTrace"));
            Assert.Null(brief.Element("StackTrace"));
            Assert.Equal("dentro", (string)brief.Element("Exception").Element("Message"));
        }
    }
}
