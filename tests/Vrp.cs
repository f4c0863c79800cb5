using System.IO;
using System.Linq;
using Ionic.Zip;

namespace TelneRio.Tests
{
    /// <summary>
    /// Writes TSPLIB CVRP text and zips of it, as the instance datasets hold them.
    /// </summary>
    static class Vrp
    {
        /// <summary>
        /// Node 1 is the depot; nodes are (x, y, demand).
        /// </summary>
        public static string Text(string name, int trucks, int? optimal, int capacity, params int[][] nodes)
        {
            return string.Join("\n", new[]
            {
                "NAME : " + name,
                "COMMENT : (Augerat et al, No of trucks: " + trucks + (optimal.HasValue ? ", Optimal value: " + optimal + ")" : ")"),
                "TYPE : CVRP",
                "DIMENSION : " + nodes.Length,
                "EDGE_WEIGHT_TYPE : EUC_2D",
                "CAPACITY : " + capacity,
                "NODE_COORD_SECTION"
            }
            .Concat(nodes.Select((n, i) => " " + (i + 1) + " " + n[0] + " " + n[1]))
            .Concat(new[] { "DEMAND_SECTION" })
            .Concat(nodes.Select((n, i) => (i + 1) + " " + n[2]))
            .Concat(new[] { "DEPOT_SECTION", " 1", " -1", "EOF", "" }));
        }

        /// <summary>
        /// Two small instances, A/A-n7-k2 (optimal 100) and B/B-n6-k2 (no optimal value).
        /// </summary>
        public static string Dataset(int capacity = 20)
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".zip");
            using (var zip = new ZipFile())
            {
                zip.AddEntry("A/A-n7-k2.vrp", Text("A-n7-k2", 2, 100, capacity,
                    new[] { 50, 50, 0 }, new[] { 10, 10, 5 }, new[] { 12, 15, 4 }, new[] { 90, 85, 6 }, new[] { 88, 90, 3 }, new[] { 15, 80, 7 }, new[] { 85, 20, 2 }));
                zip.AddEntry("B/B-n6-k2.vrp", Text("B-n6-k2", 2, null, capacity,
                    new[] { 0, 0, 0 }, new[] { 5, 40, 8 }, new[] { 8, 44, 3 }, new[] { 40, 5, 9 }, new[] { 44, 9, 1 }, new[] { 30, 30, 4 }));
                zip.Save(path);
            }
            return path;
        }
    }
}
