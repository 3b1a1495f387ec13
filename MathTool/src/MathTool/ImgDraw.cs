using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace MathTool
{
    /// <summary>
    /// One plotted curve: the sampled points, the text the user typed, its colour and whether it
    /// is shown.
    /// </summary>
    public class ImgData
    {
        public double[] X;
        public double[] Y;
        public string Txt { get; private set; }
        public bool isdraw { get; set; }
        public Color color { get; internal set; }

        public ImgData(double[] x, double[] y, string txt)
        {
            X = x;
            Y = y;
            Txt = txt;
            isdraw = true;
            color = Color.Red;
        }
    }

    /// <summary>
    /// Function plots of FrmImg. Curves are keyed 0,1,2... in the order they are added; the view
    /// spans every shown curve, is zoomed by DetaW/DetaH (10 = 1:1) and panned by DetaX/DetaY
    /// (50 = centred).
    /// </summary>
    public class ImgDraw
    {
        private Dictionary<int, ImgData> data = new Dictionary<int, ImgData>();
        private Pen pen = new Pen(Brushes.Black);
        private Brush brush = new SolidBrush(Color.Black);
        private Font font = new Font(FontFamily.GenericSansSerif, 8F);
        private int left = 20;//离边距

        /// <summary>
        /// 1 keeps one scale for x and y; 0 stretches each axis to the picture.
        /// </summary>
        public int ScaleType = 1;
        public int DetaW = 10;
        public int DetaH = 10;
        public int DetaX = 50;
        public int DetaY = 50;

        public IEnumerable<int> Index
        {
            get { return data.Keys; }
        }

        public ImgData GetData(int index)
        {
            return data[index];
        }

        /// <summary>
        /// 添加图像数据, returns the new key or -1 when x and y do not pair up.
        /// </summary>
        public int Data(double[] x, double[] y, string txt)
        {
            if (x == null || y == null || x.Length == 0 || x.Length != y.Length) return -1;
            int index = data.Count;
            data.Add(index, new ImgData(x, y, txt));
            return index;
        }

        public void setColor(int index, Color color)
        {
            if (data.ContainsKey(index)) data[index].color = color;
        }

        /// <summary>
        /// 清除图像
        /// </summary>
        public void Clear(PictureBox pic)
        {
            data.Clear();
            Draw(pic);
        }

        /// <summary>
        /// 画图, into pic.Image; only the picture box is invalidated, since this runs from Paint.
        /// </summary>
        public void Draw(PictureBox pic)
        {
            int w = pic.ClientSize.Width;
            int h = pic.ClientSize.Height;
            if (w < 1 || h < 1) return;
            Bitmap bmp = pic.Image as Bitmap;
            if (bmp == null || bmp.Width != w || bmp.Height != h)
            {
                Image old = pic.Image;
                bmp = new Bitmap(w, h);
                pic.Image = bmp;
                if (old != null) old.Dispose();
            }
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Draw(g, w, h);
            }
            pic.Invalidate();
        }

        /// <summary>
        /// 保存图像, in the format the file extension names (jpg when unknown).
        /// </summary>
        public void Draw(PictureBox pic, string path)
        {
            Draw(pic);
            if (pic.Image == null) return;
            ImageFormat format = ImageFormat.Jpeg;
            switch (System.IO.Path.GetExtension(path).ToLower())
            {
                case ".gif": format = ImageFormat.Gif; break;
                case ".png": format = ImageFormat.Png; break;
                case ".bmp": format = ImageFormat.Bmp; break;
            }
            pic.Image.Save(path, format);
        }

        private void Draw(Graphics g, int w, int h)
        {
            g.Clear(Color.White);

            // The range of every shown curve; with none shown the view is -5..5 both ways.
            double minX = double.MaxValue, maxX = double.MinValue, minY = double.MaxValue, maxY = double.MinValue;
            List<double> ys = new List<double>();
            foreach (ImgData d in data.Values)
            {
                if (!d.isdraw) continue;
                for (int i = 0; i < d.X.Length; i++)
                {
                    if (!IsNum(d.X[i]) || !IsNum(d.Y[i])) continue;
                    minX = Math.Min(minX, d.X[i]);
                    maxX = Math.Max(maxX, d.X[i]);
                    minY = Math.Min(minY, d.Y[i]);
                    maxY = Math.Max(maxY, d.Y[i]);
                    ys.Add(d.Y[i]);
                }
            }
            // Poles (1/x, tan(x)) give a few huge values: y is kept within ten quartile spreads of
            // the middle half, and the lines to those points leave the picture.
            if (ys.Count > 3)
            {
                ys.Sort();
                double q1 = ys[ys.Count / 4], q3 = ys[ys.Count * 3 / 4];
                minY = Math.Max(minY, q1 - 10 * (q3 - q1));
                maxY = Math.Min(maxY, q3 + 10 * (q3 - q1));
            }
            if (minX > maxX)
            {
                minX = -5; maxX = 5; minY = -5; maxY = 5;
            }
            // A single x or a constant y is widened by its own size (at least 1), so the span is
            // never zero even for large values.
            double pad = Math.Max(1, Math.Abs(minX));
            if (maxX - minX < 1e-9 * pad) { minX -= pad; maxX += pad; }
            pad = Math.Max(1, Math.Abs(minY));
            if (maxY - minY < 1e-9 * pad) { minY -= pad; maxY += pad; }

            double spanX = maxX - minX;
            double spanY = maxY - minY;
            double sx = (w - 2 * left) / spanX;
            double sy = (h - 2 * left) / spanY;
            if (sx <= 0 || sy <= 0) return;
            if (ScaleType == 1)
            {
                sx = Math.Min(sx, sy);
                sy = sx;
            }
            // Zoom: DetaW 1..20 and 20-DetaH give 0.1 to 2 times, so the two sliders held together
            // give the same zoom on both axes.
            sx *= DetaW / 10d;
            sy *= (20 - DetaH) / 10d;
            // Pan: at either end of a slider the edge of the curves reaches the centre.
            double cx = (minX + maxX) / 2 + (DetaX - 50) / 50d * spanX / 2;
            double cy = (minY + maxY) / 2 + (50 - DetaY) / 50d * spanY / 2;

            double x0 = cx - w / 2d / sx, x1 = cx + w / 2d / sx;
            double y0 = cy - h / 2d / sy, y1 = cy + h / 2d / sy;
            Func<double, float> px = x => Clip(w / 2d + (x - cx) * sx, w);
            Func<double, float> py = y => Clip(h / 2d - (y - cy) * sy, h);

            //绘制网格
            setColor(Color.Gainsboro);
            double stepX = Step(x1 - x0), stepY = Step(y1 - y0);
            for (double x = Math.Ceiling(x0 / stepX) * stepX; x <= x1; x += stepX)
                g.DrawLine(pen, px(x), 0, px(x), h);
            for (double y = Math.Ceiling(y0 / stepY) * stepY; y <= y1; y += stepY)
                g.DrawLine(pen, 0, py(y), w, py(y));

            //x,y坐标: at 0 when in view, else along the left/bottom edge
            setColor(Color.Black);
            float ax = (x0 < 0 && x1 > 0) ? px(0) : left;
            float ay = (y0 < 0 && y1 > 0) ? py(0) : h - left;
            g.DrawLine(pen, 0, ay, w, ay);//x 轴
            g.DrawLine(pen, ax, 0, ax, h);// Y轴
            g.DrawString("→", font, brush, w - 14, ay - 7);
            g.DrawString("↑", font, brush, ax - 6, 0);
            // Labels stay inside the picture when an axis runs along its edge.
            float lx = ax + 33 > w ? ax - 30 : ax + 3, ly = ay + 16 > h ? ay - 14 : ay + 2;
            for (double x = Math.Ceiling(x0 / stepX) * stepX; x <= x1; x += stepX)
            {
                if (Math.Abs(x) < stepX / 2) continue;
                g.DrawLine(pen, px(x), ay - 2, px(x), ay + 2);
                g.DrawString(Math.Round(x, 6).ToString(), font, brush, px(x) - 6, ly);
            }
            for (double y = Math.Ceiling(y0 / stepY) * stepY; y <= y1; y += stepY)
            {
                if (Math.Abs(y) < stepY / 2) continue;
                g.DrawLine(pen, ax - 2, py(y), ax + 2, py(y));
                g.DrawString(Math.Round(y, 6).ToString(), font, brush, lx, py(y) - 6);
            }
            g.DrawString("0", font, brush, lx, ly);

            //绘制函数: points that are not numbers break the line
            pen.Width = 2;
            foreach (ImgData d in data.Values)
            {
                if (!d.isdraw) continue;
                setColor(d.color);
                PointF p1 = PointF.Empty;
                bool has = false;
                for (int i = 0; i < d.X.Length; i++)
                {
                    if (!IsNum(d.X[i]) || !IsNum(d.Y[i]))
                    {
                        has = false;
                        continue;
                    }
                    PointF p2 = new PointF(px(d.X[i]), py(d.Y[i]));
                    if (has) g.DrawLine(pen, p1, p2);
                    p1 = p2;
                    has = true;
                }
            }
            pen.Width = 1;
        }

        private static bool IsNum(double d)
        {
            return !double.IsNaN(d) && !double.IsInfinity(d);
        }

        /// <summary>
        /// Keeps far points a few picture sizes off, where GDI+ still draws the line.
        /// </summary>
        private static float Clip(double v, int size)
        {
            return (float)Math.Max(-10d * size, Math.Min(11d * size, v));
        }

        /// <summary>
        /// Grid step of 1, 2 or 5 times a power of ten, about ten lines across the span.
        /// </summary>
        private static double Step(double span)
        {
            double p = Math.Pow(10, Math.Floor(Math.Log10(span / 10)));
            double r = span / 10 / p;
            return (r < 2 ? 1 : r < 5 ? 2 : 5) * p;
        }

        /// <summary>
        /// 画笔颜色
        /// </summary>
        private void setColor(Color color)
        {
            pen.Color = color;
            brush = new SolidBrush(color);
        }
    }
}
