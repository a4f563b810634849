/*
 * Checks how a Symbol block renders and which pointer events it raises. The control's protected
 * handlers are invoked through reflection instead of showing a form. Rendering draws into a 50 by
 * 50 bitmap, then inspects one background pixel away from the text and looks for text-coloured
 * pixels in three horizontal bands. Colours gives the expected block colour for each background
 * index.
 */
namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Atomic;
    using Xunit;

    public class SymbolTests
    {
        private static readonly string[] Colours = { "Yellow", "Black", "Blue", "Brown", "Green", "Orange", "Purple", "Red", "White" };

        /// <summary>
        /// Looks up a non-public instance method by name on the control's runtime type and invokes
        /// it with one event argument. The lookup throws if the name matches more than one
        /// overload.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e) =>
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });

        // Paints the block as its host form would: the PictureBox paints its image, then raises Paint.
        private static Bitmap Render(Symbol symbol)
        {
            var bitmap = new Bitmap(50, 50);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                Raise(symbol.SymbolBox, "OnPaint", new PaintEventArgs(graphics, new Rectangle(0, 0, 50, 50)));
            }
            return bitmap;
        }

        /// <summary>
        /// Yields every pixel of rows top through bottom inclusive, scanning left to right. Rows 13
        /// to 34, for example, give 22 rows of 50 pixels each.
        /// </summary>
        private static IEnumerable<Color> Pixels(Bitmap bitmap, int top, int bottom) =>
            from y in Enumerable.Range(top, bottom - top + 1) from x in Enumerable.Range(0, 50) select bitmap.GetPixel(x, y);

        /// <summary>
        /// Sums the per-channel differences in red, green and blue, ignoring alpha. Black to white
        /// comes to 765.
        /// </summary>
        private static int Distance(Color a, Color b) => Math.Abs(a.R - b.R) + Math.Abs(a.G - b.G) + Math.Abs(a.B - b.B);

        [Fact]
        public void BlockShowsItsBackgroundWithNumberSymbolAndWeightOverIt()
        {
            var symbol = new Symbol { ElementNumber = 6, ElementSymbol = "C", ElementWeight = 12.011f };
            // The brown background (index 3) is paired with black text, and black (index 1) with
            // white text.
            foreach (var (background, text) in new[] { (3, Color.Black), (1, Color.White) })
            {
                symbol.ElementBackground = background;
                var block = Render(symbol);

                var colour = Color.FromName(Colours[background]);
                Assert.Equal(colour.ToArgb(), block.GetPixel(45, 25).ToArgb());
                // The number, the symbol and the weight each lie in a band of their own; text is antialiased,
                // so a pixel of it lies nearer the text colour than the block colour.
                Assert.All(new[] { (0, 12), (13, 34), (35, 49) }, band =>
                    Assert.Contains(Pixels(block, band.Item1, band.Item2), pixel => pixel.A == 255 && Distance(pixel, text) < Distance(pixel, colour)));
            }

            // Index -1 leaves the box without an image, so every rendered pixel stays fully
            // transparent, with an ARGB value of 0.
            symbol.ElementBackground = -1;

            Assert.Null(symbol.SymbolBox.Image);
            Assert.All(Pixels(Render(symbol), 0, 49), pixel => Assert.Equal(0, pixel.ToArgb()));
        }

        [Fact]
        public void GetImageHandsOutTheBlockOfEachIndex()
        {
            var symbol = new Symbol();

            Assert.Equal(
                Colours.Select(colour => Color.FromName(colour).ToArgb()),
                Enumerable.Range(0, Colours.Length).Select(i => ((Bitmap)symbol.GetImage(i)).GetPixel(25, 25).ToArgb()));
        }

        [Fact]
        public void PointerEventsReachTheirSubscribersWithTheElementNumber()
        {
            var symbol = new Symbol { ElementNumber = 8 };
            var seen = new List<string>();
            symbol.symbolEntered += number => seen.Add("enter " + number);
            symbol.symbolEntered_A += block => seen.Add(block == symbol ? "enter block" : "enter other");
            symbol.symbolLeft += () => seen.Add("leave");
            symbol.symbolClick += number => seen.Add("click " + number);
            symbol.symbolDoubleClick += number => seen.Add("double-click " + number);
            symbol.symbolWheel += (number, delta) => seen.Add("wheel " + number + " " + delta);

            // Enter is raised first on the block and then on its inner box. Both reach
            // symbolEntered and symbolEntered_A, so each enter entry appears twice in the expected
            // list.
            Raise(symbol, "OnMouseEnter", EventArgs.Empty);
            Raise(symbol.SymbolBox, "OnMouseEnter", EventArgs.Empty);
            // A delta of -120 is one wheel notch. It must arrive unchanged, alongside the element
            // number.
            Raise(symbol.SymbolBox, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120));
            Raise(symbol.SymbolBox, "OnClick", EventArgs.Empty);
            Raise(symbol.SymbolBox, "OnDoubleClick", EventArgs.Empty);
            Raise(symbol.SymbolBox, "OnMouseLeave", EventArgs.Empty);

            Assert.Equal(
                new[] { "enter 8", "enter block", "enter 8", "enter block", "wheel 8 -120", "click 8", "double-click 8", "leave" },
                seen);
        }
    }
}
