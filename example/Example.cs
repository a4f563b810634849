/*
 * Records the element file named on the command line in the registry, then places one block per
 * element on a form sized to the table's largest row and column. Hovering over a block shows its
 * symbol and number in the title bar. Clicking a block prints every member of that element's group
 * to the console.
 */
namespace Example
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Atomic;
    using ElementDB;
    using Microsoft.Win32;

    /// <summary>
    /// Shows the element table on one form, a <see cref="Symbol" /> block for each element.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            // What an installer does: name the element file in the registry.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\GarreVex\Chem Duko"))
            {
                // args[0] must be supplied. The path is made absolute so that it still resolves
                // after the working directory changes.
                key.SetValue("DB", Path.GetFullPath(args[0]));
            }

            // This has to run after the key is written, because the table finds its file through
            // that registry value.
            var table = new PeriodicTableOfElements();
            // Each grid cell is 50 pixels square. With at most 18 columns and 2 rows, for example,
            // the client area is 900 by 100.
            var form = new Form { ClientSize = new Size(50 * table.Elements.Max(e => e.Col), 50 * table.Elements.Max(e => e.Row)) };
            foreach (PeriodicTable element in table.Elements)
            {
                var symbol = new Symbol { ElementNumber = element.Atomicno, ElementSymbol = element.Symbol, ElementWeight = (float)element.Atomicwt, Row = element.Row, Col = element.Col, ElementBackground = 0 };
                // Row and Col count from 1, so column 1 sits at x 0 and column 18 at x 850.
                symbol.Location = new Point(50 * (symbol.Col - 1), 50 * (symbol.Row - 1));
                symbol.symbolEntered_A += block => form.Text = block.ElementSymbol + " " + block.ElementNumber;
                symbol.symbolLeft += () => form.Text = "";
                symbol.symbolClick += number =>
                {
                    // The click's number argument is not used here. The group comes from the
                    // element captured by this loop iteration.
                    foreach (PeriodicTable member in table.ElementsByGroup(element.GroupNumber))
                    {
                        Console.WriteLine(member.Atomicno + " " + member.Symbol + " " + member.Name);
                    }
                };
                form.Controls.Add(symbol);
            }

            Application.Run(form);
        }
    }
}
