/*
 * Plots result series on a Graphics surface and builds a text summary of the predicted points.
 * Series live in a static dictionary shared by every instance; Data adds or replaces a series, and
 * Hide and Show toggle visibility. Draw sets the plot size and the number of known points, draws
 * the axes, then runs either the plain or the date-labelled routine. Both routines draw each
 * visible series twice, counts first and values second, and call Max before each pass to rescale
 * the vertical axis. Up to ResultNum points after the known ones get larger markers and are
 * written into Txt.
 */
namespace MathTool
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	
	class CommImg
	{
		/// <summary>
		/// Static, so Clear on any instance empties the series of all instances.
		/// </summary>
		private static Dictionary<int,CommData> data=new Dictionary<int, CommData>();
		
		Pen pen=new Pen(Brushes.Black);
		Graphics g;
		Brush brush=new SolidBrush(System.Drawing.Color.Black);
		/// <summary>
		/// A value of 0 selects Draw and any other value selects DrawDateTime; 1 and 3 choose
		/// minute or day labels in DateToString.
		/// </summary>
		int datastyle=0;
		DateTime startdate;
		public int DataStyle{
			set{datastyle=value;}
		}
		public int ResultNum{
			set{resultnum=value;}
		}
		/// <summary>
		/// Number of points after the known data that get the large marker and are listed in Txt.
		/// </summary>
		int resultnum=10;
		/// <summary>
		/// Number of known data points, set by Draw; these points get the smallest marker.
		/// </summary>
		int length=0;
		private string txt="";
		public DateTime StartDate{
			set{startdate=value;}
		}
		public string Txt{
			get{return txt;}
		}
		public void Clear()
		{
			data.Clear();
		}
		public bool CheckIndex(int index){
			if(data.ContainsKey(index))return true;
				else return false;
		}
		public void Data(int index,CommData cd){
			if(data.ContainsKey(index)){
				data[index]=cd;
			}else{
				data.Add(index,cd);
			}
		}
		
		public void Hide(){
			foreach (CommData item in data.Values) {
				item.Show=false;
			}
		}
		public void Show(int index){
			if(data.ContainsKey(index))data[index].Show=true;
		}
		
		#region 数据规范，绘图缩放
		private int left=30;//居左位置
		private int hy=0;//原心Y位置
		/// <summary>
		/// Right and bottom edges of the plot, each 30 pixels inside the size passed to Draw.
		/// </summary>
		int w,h;
		private int Grid=10;//计量Y网格
		private double diff=0;//每个计量值之间的偏差
		private double max,min;//最大值、最小值
		private double a=0,b=0;//绘图缩放比，原心i位置
		/// <summary>
		/// b - y*a maps max to 0 and min to 2, and the result is multiplied by half the plot
		/// height. Example: min 0, max 10 gives a=0.2, b=2, and y=5 maps to 1 (the middle). When
		/// max equals min, a is 0 and b is 1, so every y maps to the middle. DD must be non-empty;
		/// otherwise the indexing throws.
		/// </summary>
		private void Max(double[] DD){//计算比例，原心位置
			double[] D=(double[])DD.Clone();
			Array.Sort(D);
			int Count=D.Length-1;
			diff=(D[Count]-D[0])*1.0/(Grid-1);
			max=D[Count];
			min=D[0];
			a = D[Count] == D[0] ? 0 : 2 / (D[Count] - D[0]);
			b = D[Count] == D[0] ? 1 : (D[Count] + D[0]) / (D[Count] - D[0]) + 1;
		}
		/// <summary>
		/// Same scaling as the double overload, used for the counts axis; 2.0 keeps the division in
		/// floating point instead of integer division.
		/// </summary>
		private void Max(int[] DD){
			int[] D=(int[])DD.Clone();
			Array.Sort(D);
			int Count=D.Length-1;
			max=D[Count];
			min=D[0];
			diff=(D[Count]-D[0])*1.0/(Grid-1);
			a = D[Count] == D[0] ? 0 : 2.0 / (D[Count] - D[0]);
			b = D[Count] == D[0] ? 1 : Convert.ToDouble(D[Count] + D[0]) / Convert.ToDouble(D[Count] - D[0]) + 1;
		}
		#endregion 数据规范，绘图缩放 	
		
		/// <summary>
		/// c is the number of known data points, and any later points in a series count as results.
		/// For example, wi=500 and hi=500 give w=h=470 with the axis origin at (30, 470).
		/// </summary>
		public void Draw(Graphics gr,int wi,int hi,int c)
		{
			this.g=gr;
			w=wi-30;
			h=hi-30;
			this.length=c;
			hy = h / 2;
			DrawXY();
			if(datastyle==0){
				Draw();
			}else{
				DrawDateTime();				
			}
		}
		
		private void DrawXY()
		{
			this.setColor(System.Drawing.Color.Gray);
			this.g.DrawLine(pen, new Point(left, h), new Point(w, h));
			this.g.DrawLine(pen, new Point(left, 30), new Point(left, h));
			this.g.DrawString("→", new Font("", 12), brush, w-20, h -9);
			this.g.DrawString("↑", new Font("", 12), brush, 19, 25);
		}
		
		/// <summary>
		/// Draws Grid lines from the bottom upward, spaced h/Grid+2 apart and labelled from min in
		/// steps of diff. With h=470 the spacing is 49, so the lines run from 470 up to 29 and end
		/// at w-30.
		/// </summary>
		private void DrawGrid()
		{
			if(this.Grid>1)
			{
				double d = Convert.ToDouble(h) / this.Grid + 2;
				double t=h;
				double d1=min;
				for (int i = 0; i < Grid; i++) {
					int i1 = Convert.ToInt16(t);//计量点位置
					this.g.DrawString(Math.Round(d1,1).ToString(), new Font("",12), brush, 5, i1 - 10);//写Y计量数量
					this.g.DrawLine(pen, new Point(left, i1), new Point(w - 30, i1));//画Y计量点
					t -= d;
					d1+=this.diff;
				}
			}
		}

		private void Draw()
		{
			txt="";
			int x=10;//默认10的宽度
			int row=0;
			int col=0;
			Dictionary<int,int> colindex=new Dictionary<int, int>();//记录X轴的数据类型
			Dictionary<double,int> rowindex=new Dictionary<double, int>();//记录Y轴的数据类型
			// colindex collects the distinct counts and rowindex the distinct values of the
			// visible series. row and col take the length of the longest series and set the
			// horizontal step.
			foreach (CommData item in data.Values) {
				if(item.Show){
					for (int i2 = 0; i2 < item.T.Count; i2++) {
						if(!colindex.ContainsKey(item.Y[i2]))colindex.Add(item.Y[i2],0);
						if(!rowindex.ContainsKey(item.X[i2]))rowindex.Add(item.X[i2],0);
					}
					if(row<item.T.Count)row=item.T.Count;
					if(col<item.X.Count)col=item.X.Count;
				}
			}
			int i=0;
			int[] colin=new int[colindex.Count];//X轴数据类型
			foreach (var item in colindex.Keys) {
				colin[i]=item;
				i++;
			}
			i=0;
			double[] rowin=new double[rowindex.Count];
			foreach (var item in rowindex.Keys) {
				rowin[i]=item;
				i++;
			}
			// First pass: the vertical scale spans the counts.
			this.Max(colin);//计算绘图比例，原心
			this.DrawGrid();
			int len=0;
			foreach (CommData item in data.Values) {
				if(item.Show)
				{
					len=item.T.Count;
					setColor(item.color);
					Point[] p=new Point[len];
					// Horizontal gap between points; for example, w=470 with 37 points gives 10
					// pixels.
					double step = (w - 100) * 1.0 / row;//计算每个X数据之间的间隔
					double left1=this.left;
					int l=0;
					int h=0;
					double hei=(this.h - left) / 2.0;
					for (int i2 = 0; i2 < len; i2++) {//计算X数据的位置
						l = Convert.ToInt16(left1);
						// Maps the count through b - y*a onto hei pixels below the top margin, so
						// the largest count sits at y=30 and the smallest at this.h.
						h = Convert.ToInt16((this.b - item.Y[i2] * a) * hei)+this.left;
						p[i2] = new Point(l, h);
						this.g.DrawString((item.T[i2]+1).ToString(), new Font("",12), this.brush, l, this.h);
						// Marker size shows the point's role: 6 px for known data, 10 px for the
						// next resultnum points, and 8 px after that.
						if(i2<this.length){
						this.g.FillEllipse(brush,l-3,h-3,6,6);//画数据点
						}else if(i2<this.length+resultnum){
							this.g.FillEllipse(brush,l-4,h-3,10,10);
						}else{
							this.g.FillEllipse(brush,l-3,h-3,8,8);
						}
						left1 += step;
					}
					this.g.DrawLines(pen, p);
				}
			}
			len=rowin.Length;
			// Second pass: the scale is recomputed over the distinct values, so both curves fill
			// the same height in different units.
			this.Max(rowin);
			foreach (CommData item in data.Values) {
				if(item.Show)
				{
					len=item.T.Count;
					string[] s={"","",""};
					setColor(item.color);
					Point[] p=new Point[len];
					double step = (w - 100) * 1.0 / col;//计算每个X数据之间的间隔
					double left1=this.left;
					int l=0;
					int h=0;
					double hei=(this.h - left) / 2.0;
					left1=this.left;
					Point[] p2=new Point[len];
					this.setColor(System.Drawing.Color.Red);
					for (int i2 = 0; i2 < len; i2++) {//计算X数据的位置
						l = Convert.ToInt16(left1);
						h = Convert.ToInt16((this.b - item.X[i2] * a) * hei)+this.left;
						p2[i2] = new Point(l, h);
						if(i2<this.length){
						this.g.FillEllipse(brush,l-3,h-3,6,6);//画数据点
						}else if(i2<this.length+resultnum){
							this.g.FillEllipse(brush,l-4,h-3,10,10);
							// Only the highlighted result points add their number, value and count
							// to the text columns, each padded to x characters.
							s[0]+=(item.T[i2]+1).ToString().PadRight(x,' ');
							s[1]+=item.X[i2].ToString().PadRight(x,' ');
							s[2]+=item.Y[i2].ToString().PadRight(x,' ');
						}else{
							this.g.FillEllipse(brush,l-3,h-3,8,8);
						}
						left1 += step;
					}
					setColor(item.color);
					this.g.DrawLines(pen, p2);
					// index picks the heading; any other code adds only the rows.
					switch(item.index){
						case 200:
							txt+="二元可公度预测结果";
							break;
						case 201:
							txt+="三元可公度预测结果";
							break;
						case 202:
							txt+="五元可公度预测结果";
							break;
						case 203:
							txt+="七元可公度预测结果";
					break;
					}
					txt+="\r\n预测序号："+s[0]+"\r\n预测结果："+s[1]+"\r\n可公度数："+s[2]+"\r\n\r\n";
				}
			}
			// With more than three distinct values, a second scale is labelled at the right edge,
			// using max and min from the last Max call.
			if(rowindex.Count>3){
				this.setColor(System.Drawing.Color.Red);
				double d = Convert.ToDouble(this.h) / this.Grid + 2;
				double t=this.h;
				double d1=this.min;
				this.diff=Math.Abs((this.max-this.min)/(this.Grid-1));
				for (i = 0; i < this.Grid; i++) {
					int i1 = Convert.ToInt16(t);//计量点位置
					this.g.DrawString(Math.Round(d1,2).ToString(), new Font("",12), this.brush, this.w-30, i1 - 10);//写Y计量数量
					t -= d;
					d1+=this.diff;
				}
			}
		}

		private void DrawDateTime()
		{
			int x=11;
			txt="";
			// Column width for the text: 7 for time strings and 11 otherwise.
			if(datastyle==1)x=7;
			int row=0;
			int col=0;
			Dictionary<int,int> colindex=new Dictionary<int, int>();//记录X轴的数据类型
			Dictionary<double,int> rowindex=new Dictionary<double, int>();//记录Y轴的数据类型
			
			foreach (CommData item in data.Values) {
				if(item.Show){
					for (int i2 = 0; i2 < item.T.Count; i2++) {
						if(!colindex.ContainsKey(item.Y[i2]))colindex.Add(item.Y[i2],0);
						if(!rowindex.ContainsKey(item.X[i2]))rowindex.Add(item.X[i2],0);
					}
					if(row<item.T.Count)row=item.T.Count;
					if(col<item.X.Count)col=item.X.Count;
				}
			}
			int i=0;
			int[] colin=new int[colindex.Count];//X轴数据类型
			foreach (var item in colindex.Keys) {
				colin[i]=item;
				i++;
			}
			i=0;
			double[] rowin=new double[rowindex.Count];
			foreach (var item in rowindex.Keys) {
				rowin[i]=item;
				i++;
			}
			this.Max(colin);//计算绘图比例，原心
			this.DrawGrid();
			foreach (CommData item in data.Values) {
				if(item.Show)
				{
					int len=item.T.Count;
					this.setColor(item.color);
					Point[] p=new Point[len];
					double step = (this.w - 100) * 1.0 / row;//计算每个X数据之间的间隔
					double left1=this.left;
					int l=0;
					int h=0;
					double hei=(this.h - left) / 2.0;
					for (int i2 = 0; i2 < len; i2++) {//计算X数据的位置
						l = Convert.ToInt16(left1);
						h = Convert.ToInt16((this.b - item.Y[i2] * a) * hei)+this.left;
						p[i2] = new Point(l, h);
						if(i2<this.length){
						this.g.FillEllipse(brush,l-3,h-3,6,6);//画数据点
						}else if(i2<this.length+resultnum){
							this.g.FillEllipse(brush,l-4,h-3,10,10);
						}else{
							this.g.FillEllipse(brush,l-3,h-3,8,8);
						}
						left1 += step;
					}
					this.g.DrawLines(pen, p);
				}
			}
			this.Max(rowin);
			foreach (CommData item in data.Values) {
				if(item.Show)
				{
					int len=item.T.Count;
					string[] s={"","",""};
					this.setColor(item.color);
					Point[] p=new Point[len];
					double step = (this.w - 100) * 1.0 / col;//计算每个X数据之间的间隔
					double left1=this.left;
					int l=0;
					int h=0;
					double hei=(this.h - left) / 2.0;
					left1=this.left;
					Point[] p2=new Point[len];
					this.setColor(System.Drawing.Color.Red);
					for (int i2 = 0; i2 < len; i2++) {//计算X数据的位置
						l = Convert.ToInt16(left1);
						h = Convert.ToInt16((this.b - item.X[i2] * a) * hei)+this.left;
						p2[i2] = new Point(l, h);
						if(i2<this.length){
						this.g.FillEllipse(brush,l-3,h-3,6,6);//画数据点
						}else if(i2<this.length+resultnum){
							this.g.FillEllipse(brush,l-4,h-3,10,10);
							s[0]+=(item.T[i2]+1).ToString().PadRight(x,' ');
							// Values are written as times or dates through DateToString.
							s[1]+=this.DateToString(item.X[i2]).PadRight(x,' ');
							s[2]+=item.Y[i2].ToString().PadRight(x,' ');
						}else{
							this.g.FillEllipse(brush,l-3,h-3,8,8);
						}
						
						left1 += step;
					}
					this.setColor(item.color);
					this.g.DrawLines(pen, p2);
					switch(item.index){
						case 200:
							txt+="二元可公度预测结果";
							break;
						case 201:
							txt+="三元可公度预测结果";
							break;
						case 202:
							txt+="五元可公度预测结果";
							break;
						case 203:
							txt+="七元可公度预测结果";
					break;
					}
					txt+="\r\n预测序号："+s[0]+"\r\n预测结果："+s[1]+"\r\n可公度数："+s[2]+"\r\n\r\n";
				}
			}
			// Instead of a value scale, five labels go along the bottom, taken from rowin at
			// positions 0, col/4, col/2, 3col/4 and col after col is reduced by one. For example,
			// col=9 becomes 8 and the labels are rowin[0], [2], [4], [6] and [8]. rowin is in
			// first-seen order, not sorted.
			if(col>3)
			{
				col-=1;
				double step = (this.w - 100) * 1.0 / col;//计算每个X数据之间的间隔
				double left1=this.left;
				g.DrawString(this.DateToString(rowin[0]), new Font("",12), this.brush, Convert.ToInt16(left1), this.h);
				g.DrawString(this.DateToString(rowin[col/4]), new Font("",12), this.brush, Convert.ToInt16(col/4 * step), this.h);
				g.DrawString(this.DateToString(rowin[col/2]), new Font("",12), this.brush, Convert.ToInt16(col/2 * step), this.h);
				g.DrawString(this.DateToString(rowin[col*3/4]), new Font("",12), this.brush, Convert.ToInt16(col*3/4 * step), this.h);
				g.DrawString(this.DateToString(rowin[col]), new Font("",12), this.brush, Convert.ToInt16(col * step), this.h);
			}
		}
		
		/// <summary>
		/// Creates a new brush on every call and disposes the old one; the pen is recoloured in
		/// place.
		/// </summary>
		private void setColor(System.Drawing.Color color){
			this.pen.Color = color;
			this.brush.Dispose();
			this.brush = new System.Drawing.SolidBrush(color);
		}
		
		/// <summary>
		/// Treats d as a 1-based step from startdate. With datastyle 3, d=3 gives startdate plus 2
		/// days; with style 1 the step is in minutes; other styles return an empty string.
		/// </summary>
		internal string DateToString(double d){
			d-=1;
			switch(datastyle){
				case 1:
					return startdate.AddMinutes(d).ToShortTimeString();
				case 3:
					return startdate.AddDays(d).ToShortDateString();
			}
			return "";
		}
	}
}
