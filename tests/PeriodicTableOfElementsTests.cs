/*
 * Tests the element table against small XML files that it reaches through a registry value. The
 * tests cover sort order, grouping, the shipped data file, and what happens when the key is
 * missing. Each test goes through Load, which writes the XML to a temporary file, records its path
 * under the key, and builds the table while the file is held open for reading only.
 */
namespace Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using ElementDB;
    using Microsoft.Win32;
    using Xunit;

    public class PeriodicTableOfElementsTests
    {
        private const string KeyName = @"SOFTWARE\GarreVex\Chem Duko";

        /// <summary>
        /// A static constructor runs once, before any test touches the registry, so every test sees
        /// the redirected folder.
        /// </summary>
        static PeriodicTableOfElementsTests()
        {
            // Mono keeps Registry.LocalMachine in a folder; point it at one of the tests' own.
            var registry = Path.Combine(Path.GetTempPath(), "elementdb-tests-registry");
            Directory.CreateDirectory(registry);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
        }

        private static PeriodicTableOfElements Load(string xml)
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, xml);
            using (var key = Registry.LocalMachine.CreateSubKey(KeyName))
            {
                key.SetValue("DB", file);
            }
            PeriodicTableOfElements table;
            // A reader that lets others only read stands for a write-protected install folder:
            // the table must open the file for reading alone.
            using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // The table must read the whole file here. The file is deleted right after this
                // block, so any later read would find it gone.
                table = new PeriodicTableOfElements();
            }
            File.Delete(file);
            return table;
        }

        /// <summary>
        /// Builds one element record using XML-encoded tag names, where _x0020_ stands for a space.
        /// Passing null as the group leaves the group tag out, which gives an ungrouped entry.
        /// </summary>
        private static string Entry(string symbol, int number, string group) =>
            "<PeriodicTable><Symbol>" + symbol + "</Symbol><Atomic_x0020_no>" + number + "</Atomic_x0020_no>"
            + (group == null ? "" : "<Group_x0020_Number>" + group + "</Group_x0020_Number>") + "</PeriodicTable>";

        [Fact]
        public void ElementsAreSortedByAtomicNumber()
        {
            // The entries are written out of order (O, H, Li), so only sorting by atomic number
            // yields H, Li, O.
            var table = Load("<dataroot>" + Entry("O", 8, "16") + Entry("H", 1, "1") + Entry("Li", 3, "1") + "</dataroot>");

            Assert.Equal(new[] { "H", "Li", "O" }, table.Elements.Select(e => e.Symbol));
        }

        [Fact]
        public void ElementsByGroupListsTheGroupAndPutsUngroupedEntriesInGroupZero()
        {
            // X has no group tag and He is in group 18. Group 1 must therefore hold only H and Li,
            // in atomic-number order, and group 0 only X.
            var table = Load("<dataroot>" + Entry("Li", 3, "1") + Entry("X", 200, null) + Entry("He", 2, "18") + Entry("H", 1, "1") + "</dataroot>");

            Assert.Equal(new[] { "H", "Li" }, table.ElementsByGroup(1).Cast<PeriodicTable>().Select(e => e.Symbol));
            Assert.Equal(new[] { "X" }, table.ElementsByGroup(0).Cast<PeriodicTable>().Select(e => e.Symbol));
        }

        [Fact]
        public void ShippedFileHoldsTheFirstTwoPeriods()
        {
            var table = Load(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Elements.xml")));

            Assert.Equal(Enumerable.Range(1, 10), table.Elements.Select(e => (int)e.Atomicno));
            // Once the range check above holds, index 9 is atomic number 10.
            var neon = table.Elements[9];
            Assert.Equal(new object[] { "Neon", "Ne", (short)2, (short)18, (short)18, 20.18 }, new object[] { neon.Name, neon.Symbol, neon.Row, neon.Col, neon.GroupNumber, neon.Atomicwt });
        }

        [Fact]
        public void WithoutTheKeyTheConstructorReturnsAndMembersThrow()
        {
            // Passing false means no exception is thrown when the key is already absent.
            Registry.LocalMachine.DeleteSubKeyTree(KeyName, false);

            var table = new PeriodicTableOfElements();

            Assert.Throws<NullReferenceException>(() => table.Elements);
            Assert.Throws<NullReferenceException>(() => table.ElementsByGroup(1));
        }
    }
}
