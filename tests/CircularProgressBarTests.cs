using System.Drawing;
using Xunit;

namespace memidor_de_teperatura
{
    public class CircularProgressBarTests
    {
        // Paints the control as it paints itself on screen and returns the picture.
        private static Bitmap Pintar(CircularProgressBar bar)
        {
            var bitmap = new Bitmap(bar.Width, bar.Height);
            bar.DrawToBitmap(bitmap, new Rectangle(0, 0, bar.Width, bar.Height));
            return bitmap;
        }

        private static void AssertColor(Color expected, Bitmap bitmap, int x, int y)
        {
            Assert.Equal(expected.ToArgb(), bitmap.GetPixel(x, y).ToArgb());
        }

        [Fact]
        public void Progress_paints_its_share_of_the_ring_clockwise_from_the_top_and_the_percentage()
        {
            // 100x100, thickness 10: ring of radius 45 around (50, 50).
            var bar = new CircularProgressBar { Size = new Size(100, 100), ForeColor = Color.Blue, Progress = 25 };
            using (var bitmap = Pintar(bar))
            {
                AssertColor(bar.ProgressColor, bitmap, 82, 18);   // top right
                AssertColor(bar.BackgroundColor, bitmap, 82, 82); // bottom right
                AssertColor(bar.BackgroundColor, bitmap, 18, 82); // bottom left
                AssertColor(bar.BackgroundColor, bitmap, 18, 18); // top left
                bool texto = false;
                for (int x = 35; x < 65; x++)
                    for (int y = 40; y < 60; y++)
                        texto |= bitmap.GetPixel(x, y).ToArgb() == Color.Blue.ToArgb();
                Assert.True(texto, "no text in ForeColor in the middle");
            }
        }

        [Fact]
        public void Colours_and_thickness_change_the_drawing()
        {
            // Thickness 20: ring of radius 40, 20 wide, so radius 33 lies inside it.
            var bar = new CircularProgressBar { Size = new Size(100, 100), Progress = 25,
                ProgressColor = Color.Red, BackgroundColor = Color.Green, Thickness = 20 };
            using (var bitmap = Pintar(bar))
            {
                AssertColor(Color.Red, bitmap, 73, 27);
                AssertColor(Color.Green, bitmap, 27, 27);
            }
        }

        [Fact]
        public void Resized_ring_is_a_centred_square_shrunk_by_the_thickness()
        {
            // 100x80, thickness 10: the 70 square at (15, 5), ring of radius 35 around (50, 40).
            var bar = new CircularProgressBar { Size = new Size(100, 100) };
            bar.Size = new Size(100, 80);
            using (var bitmap = Pintar(bar))
            {
                AssertColor(bar.BackgroundColor, bitmap, 15, 40);
                AssertColor(bar.BackgroundColor, bitmap, 85, 40);
                AssertColor(bar.BackgroundColor, bitmap, 50, 5);
                AssertColor(bar.BackgroundColor, bitmap, 50, 75);
                AssertColor(bar.BackColor, bitmap, 5, 40);
            }
        }

        [Fact]
        public void Progress_is_clamped_to_0_through_100_and_thickness_is_at_least_1()
        {
            var bar = new CircularProgressBar { Progress = 150, Thickness = 0 };
            Assert.Equal(100, bar.Progress);
            Assert.Equal(1, bar.Thickness);
            bar.Progress = -5;
            Assert.Equal(0, bar.Progress);
        }
    }
}
