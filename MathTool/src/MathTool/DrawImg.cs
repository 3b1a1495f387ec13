/*
 * Plots one or more numeric series as line charts with GDI+. Callers register series by index
 * through Data(index, DataImg), which also records each series' own Max and Min, then call Draw
 * with a Graphics and a size. Draw first pools the range and longest length of the shown series
 * and fixes the pixel geometry in shared fields. It then draws axes, grid lines and each series in
 * turn through the private Draw, which reads the current series from dt. The visible window is the
 * index range start up to end, moved by the Key methods through Space, and Pos maps a pixel column
 * back to an index using the geometry of the last Draw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace MathTool
{
    public class DrawImg
    {
        /// <summary>
        /// Set at the start of each Draw call and used by the private drawing helpers, so it is
        /// only meaningful during a Draw.
        /// </summary>
        private Graphics g;
        /// <summary>
        /// Current series: the last one given to Data, and after a Draw the last series drawn;
        /// Space measures its limits against it and the private Draw plots it.
        /// </summary>
        private DataImg dt;
        private Pen pen = new Pen(Brushes.Black);
        private Brush brush = new SolidBrush(Color.Black);

        /// <summary>
        /// Series keyed by a caller-chosen index; index 0 is treated specially by Data() and
        /// Hide().
        /// </summary>
        private Dictionary<int, DataImg> data = new Dictionary<int, DataImg>();
       
        /// <summary>
        /// w is the full width given to Draw; h is the given height minus the 30 pixel margin, used
        /// as the chart bottom where the index labels are drawn.
        /// </summary>
        private int w, h;
        /// <summary>
        /// The visible points are the indices from start up to but not including end.
        /// </summary>
        private int start = 0;
        private int end = 0;
        /// <summary>
        /// Number of points each Key method moves a bound by.
        /// </summary>
        private int move = 1;

        /// <summary>
        /// Length of the longest shown series, set by Max(); every series shares the x spacing
        /// derived from it.
        /// </summary>
        private int count = 0;
       
        private double wx = 0;
        /// <summary>
        /// Half the height passed to Draw, used by Type 0 as both the vertical centre and the
        /// scale.
        /// </summary>
        private double hy;
        private int left = 30;//离左边距

        /// <summary>
        /// Highest Max and lowest Min over the shown series, so all shown series share one vertical
        /// scale.
        /// </summary>
        private double max = 0;
        private double min = 0;
        private double maxabs = 0;

        private double maxchange = 0;

        /// <summary>
        /// 0 draws centred axes with values mapped around the middle; 1 draws axes at the bottom
        /// left and a dot on each point.
        /// </summary>
        public int Type = 0;
        /// <summary>
        /// Number of grid lines (per half for Type 0); grid lines are only drawn when it exceeds 1.
        /// </summary>
        public int Grid = 10;
        /// <summary>
        /// gridspace is the pixel gap between grid lines and diff the value step between
        /// neighbouring value labels; both are recomputed on each Draw.
        /// </summary>
        private double gridspace = 0;
        private double diff = 0;

        public bool CheckIndex(int index) {
            if (data.ContainsKey(index)) return true;
            else return false;
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public void Clear()
        {
            data.Clear();
        }
        /// <summary>
        /// 设置显示范围
        /// </summary>
        /// <param name="starti"></param>
        /// <param name="endi"></param>
        public void Space(int starti, int endi)
        {
            // Limits are checked against the current series dt, not the longest one, and each
            // bound is accepted or refused on its own. With 50 points Space(5, 45) sets both,
            // while Space(45, 60) changes neither, since 45 is not below 40 and 60 exceeds 50.
            int count = dt.Value.Count;
            if (starti >= 0 && starti < count - 10)
            {
                start = starti;
            }

            if (endi >= 10 && endi <= count)
            {
                end = endi;
            }

        }

        /// <summary>
        /// Narrows the window by move on each side; near the limits Space may take one bound and
        /// refuse the other, so the window can shift instead of shrinking.
        /// </summary>
        public void KeyUp()
        {
            Space(start + move, end - move);
        }

        /// <summary>
        /// Widens the window by move on each side, within the same limits.
        /// </summary>
        public void KeyDown()
        {
            Space(start - move, end + move);
        }

        /// <summary>
        /// Shifts the window left; at start 0 the new start is refused but end still moves, so the
        /// window narrows.
        /// </summary>
        public void KeyLeft()
        {
            Space(start - move, end - move);
        }

        /// <summary>
        /// Shifts the window right; when end already equals the series length only start moves.
        /// </summary>
        public void KeyRight()
        {
            Space(start + move, end + move);
        }

        /// <summary>
        /// Copies series 0 into an array by reading keys 0 up to its count minus 1, so those keys
        /// must all exist; without a series 0 it returns an empty array.
        /// </summary>
        public double[] Data() {
            if (data.ContainsKey(0))
            {
                double[] a = new double[data[0].Value.Count];
                for (int i = 0; i < data[0].Value.Count; i++)
                {
                    a[i] = data[0].Value[i];
                }
                return a;
            }
            else return new double[0];
        }

        /// <summary>
        /// Stores or replaces the series at this index and makes it the current one.
        /// </summary>
        public void Data(int index,DataImg Dimg)
        {
            dt = Dimg;
            if (data.ContainsKey(index))
            {
                data[index] = dt;
            }
            else
            {
                data.Add(index, dt);
            }
          
            // Adding a series widens the end to its full length; the start is kept. Its range
            // covers all its points, since scrolling does not rescale.
            end = Math.Max(end, dt.Value.Count);

            // Both bounds are seeded from key 0, so the series needs a point at key 0. For values
            // 3, 7, 1 the scan gives Max 7 and Min 1; the else-if loses nothing, because a new
            // maximum cannot also be below the minimum.
            double minValue = dt.Value[0];
            double maxValue = dt.Value[0];

            for (int i = 0; i < dt.Value.Count; i++)
            {
                double d = dt.Value[i];
                if (maxValue < d)
                {
                    maxValue = d;
                }
                else if (minValue > d)
                {
                    minValue = d;
                }
            }

            dt.Max = maxValue;
            dt.Min = minValue;
        }

        /// <summary>
        /// Hides every series except series 0, which stays shown if present.
        /// </summary>
        public void Hide()
        {
            foreach (DataImg d in data.Values)
            {
                d.Show = false;
            }
            if(data.ContainsKey(0))data[0].Show = true;
        }

        public void Hide(int index)
        {
            if (data.ContainsKey(index)) data[index].Show = false;
        }

        public void Show(int index)
        {
            if (data.ContainsKey(index)) data[index].Show = true;
        }

        /// <summary>
        /// 求数据存贮中的位置
        /// </summary>
        /// <param name="ix"></param>
        /// <returns></returns>
        public int Pos(int ix)
        {
            // Walks the visible points with the spacing of the last Draw and returns the index
            // whose rounded x equals ix exactly, else -1. With w 660 and count 60 the step is 10,
            // so with start 0 pixel 50 gives index 2 and pixel 55 gives -1.
            double x = left;
            double wxi = (w - 60d) / count;
            for (int i = start; i < end; i++)
            {
                int xi = Convert.ToInt32(x);
                if (xi == ix)
                {
                    return i;
                }
                x += wxi;
            }

            return -1;
        }

        public string Value(int index,int pos)
        {
            // These three readers go through the dictionary indexers, so a missing index or
            // position throws KeyNotFoundException.
            return data[index].Value[pos].ToString();
        }

        public string Title(int index)
        {
            return data[index].Title;
        }

        public string Info(int index)
        {
            return data[index].Info;
        }

        private void Max() {
            // Starting from the extreme double values means that with no series shown, max stays
            // double.MinValue, min stays double.MaxValue and count is 0.
            int iCount = 0;
            double iMax=double.MinValue;
            double iMin = double.MaxValue;

            foreach (DataImg d in data.Values)
            {
                if (d.Show)
                {
                    if (iMax < d.Max)iMax = d.Max;
                    if (iMin > d.Min) iMin = d.Min;
                    if (iCount < d.Value.Count) iCount = d.Value.Count;
                }
            }

            max = iMax;
            min = iMin;
            count = iCount;
            maxabs = Math.Max(Math.Abs(max), Math.Abs(min));
            if (maxchange != 0) maxabs += maxchange;
            // Value step between labels: with max 10, min 0 and Grid 10 it is 10 / 9, about 1.11.
            diff = Math.Abs(max - min) / (Grid - 1);
        }

        /// <summary>
        /// 画图
        /// </summary>
        /// <param name="g">GDI对象</param>
        /// <param name="iw">宽</param>
        /// <param name="ih">高</param>
        public void Draw(Graphics g,int iw,int ih)
        {
            // Nothing is drawn until a series has been added.
            if (data.Count < 1)
            {
                return;
            }
            // Max must run first, because count, max, min and diff feed the geometry below and the
            // private Draw.
            Max();

            this.g = g;
            
            w = iw;
            // The bottom 30 pixels are kept for the index labels drawn at y = h.
            h = ih-left;

            // Example: iw 660, ih 400 and count 60 give w 660, h 370, wx 10 and hy 200.
            wx = (w - 60d) / count ;
           
           
            hy = ih / 2.0;
            // h / Grid is integer division, so 370 / 10 gives 37 and any remainder is dropped.
            gridspace = (h) / Grid;

            setColor(Color.Gray);

            //x,y坐标
            DrawXY();

            //绘制网格
            DrawGrid();

            //绘制函数: each series up to the end of the view or its own length
            int e = end;
            foreach (DataImg d in data.Values)
            {
                // A series whose length does not reach start has no visible points and is skipped.
                if (d.Show && start < d.Value.Count)
                {
                    dt = d;
                    // end is clipped to this series' length so a shorter series stops at its last
                    // point; e restores it after the loop, while dt is left at the last series
                    // drawn.
                    end = Math.Min(e, d.Value.Count);
                    Draw();
                }
            }
            end = e;
        }

        /// <summary>
        /// 绘制XY轴
        /// </summary>
        private void DrawXY()
        {
            int shy = Convert.ToInt16(hy);
            switch (Type)
            {
                case 0:
                    // Type 0: the x axis runs across the vertical middle and the y axis down the
                    // horizontal middle, with arrow characters drawn as text at their ends.
                    g.DrawLine(pen, new Point(left, shy), new Point(w - left, shy));//x 轴
                    g.DrawLine(pen, new Point(w / 2, 10), new Point(w / 2, h - 10));// Y轴
                    g.DrawString("→", new Font("", 12), brush, w - left, shy - 9);
                    g.DrawString("↑", new Font("", 12), brush, w / 2 - 11, 10);

                    break;
                case 1:
                    // Type 1: the x axis lies along the chart bottom h and the y axis along the
                    // left margin.
                    int wy = h;

                    //x,y坐标
                    g.DrawLine(pen, new Point(left, wy), new Point(w - 40, wy));//x 轴 30
                    g.DrawLine(pen, new Point(left, 10), new Point(left, wy));// Y轴 30
                    g.DrawString("→", new Font("", 12), brush, w - 50, wy - 9);
                    g.DrawString("↑", new Font("", 12), brush, left-11, 10);
                    break;
            }
        }

        /// <summary>
        /// 绘制网格
        /// </summary>
        private void DrawGrid()
        {
            // Type 0 draws Grid lines above and Grid lines below the centre line, each gridspace
            // apart; Type 1 draws Grid lines upward from the bottom, spaced gridspace plus 1.2
            // pixels.
            if (Grid > 1)
            {
                int a = 0;
                int t = w - 30;
                switch (Type)
                {
                    case 0:
                        double n = hy;
                        double m = hy;

                        g.DrawLine(pen, new Point(left, Convert.ToInt16(hy)), new Point(t, Convert.ToInt16(hy)));//x 轴
                        for (int i = 0; i < Grid; i++)
                        {
                            n -= gridspace;
                            a = Convert.ToInt16(n);
                            g.DrawLine(pen, new Point(left, a), new Point(t, a));
                            m += gridspace;
                            a = Convert.ToInt16(m);
                            g.DrawLine(pen, new Point(left, a), new Point(t, a));
                        }

                        break;
                    case 1:
                        double b = h;
                        for (int i = 0; i < Grid; i++)
                        {
                            b -= gridspace+1.2;
                            a = Convert.ToInt16(b);
                            g.DrawLine(pen, new Point(left, a), new Point(t, a));
                        }
                        break;
                }

            }
        }

        /// <summary>
        /// 绘制数据
        /// </summary>
        private void Draw()
        {
            // Plots dt from start to end in its own colour, writing an index label under each
            // point at y = h.
            double x=left;

            double rat = 0;
            double cen = 0;
            setColor(dt.color);
            switch (Type)
            {
                case 0:
              
                     // Maps max to y 0 and min to 2*hy, the full height; equal max and min map
                     // every value to hy.
                     rat = max == min ? 0 : 2 / (max-min);
                    // Example: max 10, min 0 and hy 200 give rat 0.2 and cen 2, so value 5 lands
                    // at (2 - 0.2 * 5) * 200 = 200, the centre.
                    cen = max == min ? 1 : 1 + (max + min) / (max - min);
                    int x1 = Convert.ToInt16(x);
                    int y1;
                
                    y1 = Convert.ToInt16((cen - dt.Value[start] * rat) * hy);
                g.DrawString(("1"), new Font("", 12), brush, x1, h);
                Point p1 = new Point(x1, y1);
                Point p2;
                    // Each step moves x by wx, labels the point and joins it to the previous one.
                    for (int i = start + 1; i < end; i++)
                    {
                        x += wx;
                        x1 = Convert.ToInt16(x);
                        y1 = Convert.ToInt16((cen - dt.Value[i] * rat) * hy);
                        g.DrawString((i + 1).ToString(), new Font("", 12), brush, x1, h);
                        p2 = new Point(x1, y1);
                        g.DrawLine(pen, p1, p2);
                        p1 = p2;

                    }


                    //绘制坐标文本
                    if (dt.GridText > 0)
                    {
                        // GridText 1, 2 and 3 put the value labels at the left edge, the middle or
                        // the right edge; any other positive value leaves them at the last point's
                        // x.
                        switch (dt.GridText)
                        {
                            case 1:
                                x1 = 5;  break;
                            case 2:
                                x1 = w / 2-20;  break;
                            case 3:
                                x1 = w; break;
                        }

                        // Labels count out from 0 at the centre in steps of diff, positive upward
                        // and negative downward, one pair per grid line; with diff 1.11 they read
                        // 0, 1.1, 2.2 and so on.
                        double ys=0,zs=0;
                        double my = hy;
                        double mm = hy;
                        g.DrawString(Math.Round(ys,1).ToString(), new Font("", 12), brush, x1, Convert.ToInt16(hy) - 10);
                        for (int i = 0; i < Grid - 1; i++)
                        {
                            ys += diff;
                            my -= gridspace;
                            y1 = Convert.ToInt16(my);
                            g.DrawString(Math.Round(ys, 1).ToString(), new Font("", 12), brush, x1, y1 - 10);

                            zs -= diff;
                            mm += gridspace;
                            y1 = Convert.ToInt16(mm);
                            g.DrawString(Math.Round(zs, 1).ToString(), new Font("", 12), brush, x1, y1 - 10);
                        }
                    }


                    break;
                case 1:
                    // (h - 30) / 2 is integer division, and points are shifted down 40 pixels;
                    // with h 370, hm is 170, so max lands at y 40 and min at y 380.
                    double hm = (h-30) / 2;
                 
                    rat = max == min ? 0 : 2 / (max- min);
                    cen = max == min ? 1 : 1 + (max + min) / (max - min);
                    x1 = Convert.ToInt16(x);
                    y1 = Convert.ToInt16((cen - dt.Value[start] * rat) * hm)+40;
                    g.DrawString((start + 1).ToString(), new Font("", 12), brush, x1, h);
                    p1 = new Point(x1, y1);
                    // Each point also gets an 8 pixel dot centred on it.
                    g.FillEllipse(brush, x1 - 4, y1 - 4, 8, 8);
                    for (int i = start + 1; i < end; i++)
                    {
                        x += wx;
                        x1 = Convert.ToInt16(x);
                        y1 = Convert.ToInt16((cen - dt.Value[i] * rat) * hm)+40;
                        g.DrawString((i + 1).ToString(), new Font("", 12), brush, x1, h);
                        p2 = new Point(x1, y1);

                        g.FillEllipse(brush, x1 - 4, y1 - 4, 8, 8);

                        g.DrawLine(pen, p1, p2);
                        p1 = p2;
                
                    }

                    //绘制坐标文本
                    if (dt.GridText > 0)
                    {
                        switch (dt.GridText)
                        {
                            case 1:
                                x1 = 2;  break;
                            case 2:
                                x1 = w / 2-20;  break;
                            case 3:
                                x1 = w; break;
                        }

                        // Labels start at min at y Grid * gridspace and rise by diff per step
                        // while moving up gridspace plus 1 pixels; with Grid 10 and gridspace 37
                        // the first sits at y 370 and the next at 332.
                        double ys =min;
                        double my = Grid * gridspace;
                        for (int i = 0; i < Grid; i++)
                        {
                            y1 = Convert.ToInt16(my);
                            g.DrawString(Math.Round(ys, 1).ToString(), new Font("", 12), brush, x1, y1 - 10);
                            
                            ys += diff;
                            my -= gridspace+1;

                        }
                    }

                    break;
            }

        }


        /// <summary>
        /// 画笔颜色
        /// </summary>
        /// <param name="color"></param>
        private void setColor(Color color)
        {
            pen.Color = color;
            // A new brush is made for each colour and the old one disposed; the pen is reused and
            // only recoloured.
            brush.Dispose();
            brush = new SolidBrush(color);
        }
    }
}
