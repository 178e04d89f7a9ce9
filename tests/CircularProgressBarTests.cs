/*
 * Checks CircularProgressBar by rendering it into a bitmap of its own size and comparing single
 * pixels with the expected colours. The coordinates are chosen to fall inside the drawn ring. Each
 * test builds its own control, so no state is shared.
 */
using System.Drawing;
using Xunit;

namespace memidor_de_teperatura
{
    public class CircularProgressBarTests
    {
        // Paints the control as on screen; the pixels read lie well inside the pen.
        private static Bitmap Pintar(CircularProgressBar bar)
        {
            var bitmap = new Bitmap(bar.Width, bar.Height);
            bar.DrawToBitmap(bitmap, new Rectangle(0, 0, bar.Width, bar.Height));
            return bitmap;
        }

        [Fact]
        public void Progress_fills_its_share_clockwise_from_the_top_with_the_text()
        {
            // 100x100, thickness 10: ring of radius 45 around (50, 50).
            var bar = new CircularProgressBar { Size = new Size(100, 100), ForeColor = Color.Blue, Progress = 25 };
            var bitmap = Pintar(bar);
            // (82, 18) lies 32 px right of and above the centre, at radius about 45.3 and 45°
            // clockwise from the top, so it is inside the filled quarter. (82, 82) at 135° and
            // (18, 18) at 315° are outside it.
            Assert.Equal(bar.ProgressColor.ToArgb(), bitmap.GetPixel(82, 18).ToArgb());
            Assert.Equal(bar.BackgroundColor.ToArgb(), bitmap.GetPixel(82, 82).ToArgb());
            Assert.Equal(bar.BackgroundColor.ToArgb(), bitmap.GetPixel(18, 18).ToArgb());
            // The text is drawn in ForeColor, so any blue pixel in the central 30x20 box counts as
            // text.
            bool texto = false;
            for (int x = 35; x < 65; x++)
                for (int y = 40; y < 60; y++)
                    texto |= bitmap.GetPixel(x, y).ToArgb() == Color.Blue.ToArgb();
            Assert.True(texto);
        }

        [Fact]
        public void Colours_and_thickness_restyle_the_ring()
        {
            // Thickness 20: radius 40, so radius 33 lies inside the pen.
            var bar = new CircularProgressBar { Size = new Size(100, 100), Progress = 25,
                ProgressColor = Color.Red, BackgroundColor = Color.Green, Thickness = 20 };
            var bitmap = Pintar(bar);
            // Offsets of 23 give radius about 32.5 at 45°, inside the filled quarter. (27, 27)
            // sits at 315°.
            Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(73, 27).ToArgb());
            Assert.Equal(Color.Green.ToArgb(), bitmap.GetPixel(27, 27).ToArgb());
        }

        [Fact]
        public void Resized_ring_is_a_centred_square_shrunk_by_the_thickness()
        {
            // 100x80, thickness 10: the 70 square at (15, 5).
            var bar = new CircularProgressBar { Size = new Size(100, 100), BackgroundColor = Color.Green };
            // Resizing after construction checks that the ring is recomputed. With a height of 80,
            // the square is 70 wide, spans x 15..85 and y 5..75, and has its centre at (50, 40).
            bar.Size = new Size(100, 80);
            var bitmap = Pintar(bar);
            foreach (var punto in new[] { new Point(15, 40), new Point(85, 40), new Point(50, 5), new Point(50, 75) })
                Assert.Equal(Color.Green.ToArgb(), bitmap.GetPixel(punto.X, punto.Y).ToArgb());
        }

        [Fact]
        public void Progress_is_clamped_to_0_through_100_and_thickness_is_at_least_1()
        {
            // Both out-of-range values are set together and read back separately.
            var bar = new CircularProgressBar { Progress = 150, Thickness = 0 };
            Assert.Equal(100, bar.Progress);
            Assert.Equal(1, bar.Thickness);
            bar.Progress = -5;
            Assert.Equal(0, bar.Progress);
        }
    }
}
