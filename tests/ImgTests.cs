/*
 * Exercises the graph screen: Plot fills the range and formula boxes and clicks the draw handler,
 * and Pixels renders the picture to a JPEG and counts the pixels near a colour. The tests check
 * that each curve gets its own colour, that unchecking a list entry stops its curve being drawn,
 * that a user function added with AddFunc can be plotted, and that clearing empties both the list
 * and the picture.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MathTool.Tests
{
    /// <summary>
    /// The graph screen: FrmImg's 画图 and 清空 handlers and its ImgDraw.
    /// </summary>
    public class ImgTests : ScreenTest<FrmImg>
    {
        /// <summary>
        /// Types fx over x1..x2 and clicks 画图.
        /// </summary>
        void Plot(string fx, string x1, string x2)
        {
            Field<TextBox>("tx1").Text = x1;
            Field<TextBox>("tx2").Text = x2;
            Field<TextBox>("txtImg").Text = fx;
            Handler("btDraw_Click");
        }

        /// <summary>
        /// Saves the picture as 保存 does (to a .jpg) and counts the pixels close to color.
        /// </summary>
        int Pixels(Color color)
        {
            string path = Path.Combine(dir, Guid.NewGuid().ToString("N") + ".jpg");
            // Each call writes a new file, so counts from earlier calls in the same test never
            // mix.
            Field<ImgDraw>("dw").Draw(Field<PictureBox>("Pic"), path);
            int n = 0;
            using (Bitmap bmp = new Bitmap(path))
            {
                for (int x = 0; x < bmp.Width; x++)
                    for (int y = 0; y < bmp.Height; y++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        // JPEG compression shifts colours, so each channel may differ from the
                        // target by up to 39; for pure blue (0,0,255), a pixel of (30,20,230)
                        // still counts.
                        if (Math.Abs(c.R - color.R) < 40 && Math.Abs(c.G - color.G) < 40 && Math.Abs(c.B - color.B) < 40) n++;
                    }
            }
            return n;
        }

        [Fact]
        public void TwoCurvesInTheirColoursAndAHiddenOneIsNotDrawn()
        {
            Plot("sin(x)", "-5", "5");
            Plot("x^2/4", "-5", "5");
            ListView list = Field<ListView>("ListView1");
            Assert.Equal(2, list.Items.Count);
            Assert.Equal("x^2/4", list.Items[1].Text);
            // The second curve is drawn in DarkGreen and the first in Blue.
            Assert.Equal(Color.DarkGreen, list.Items[1].ForeColor);
            Assert.True(Pixels(Color.Blue) > 50);
            Assert.True(Pixels(Color.DarkGreen) > 50);

            // Only the entry's check box is changed and no handler is called, yet the curve's
            // isdraw flag must follow it.
            list.Items[1].Checked = false;
            Assert.False(Field<ImgDraw>("dw").GetData(1).isdraw);
            Assert.True(Pixels(Color.Blue) > 50);
            // The count must be zero, not just lower: a hidden curve leaves no pixels near its
            // colour.
            Assert.Equal(0, Pixels(Color.DarkGreen));
        }

        [Fact]
        public void UserFunctionSavedInSettingsIsPlotted()
        {
            AddFunc("sqa", "sqa", "x", "x^2+1", 1);

            Plot("sqa(x)", "0", "5");
            ImgData d = Field<ImgDraw>("dw").GetData(0);
            // Sampled X values are floating point, so x=2 is found within 1e-6; sqa(2) is 2^2+1 =
            // 5, checked to six decimal places.
            int i = Array.FindIndex(d.X, x => Math.Abs(x - 2) < 1e-6);
            Assert.Equal(5, d.Y[i], 6);
        }

        [Fact]
        public void ClearEmptiesListAndPicture()
        {
            Plot("sin(x)", "-5", "5");
            Handler("btClear_Click");
            Assert.Empty(Field<ImgDraw>("dw").Index);
            Assert.Empty(Field<ListView>("ListView1").Items);
            Assert.Equal(0, Pixels(Color.Blue));
        }
    }
}
