namespace MathTool
{
	using System.Collections.Generic;
	
	class CommDataByValue
	{
		/// <summary>
		/// Y has the same value-to-count shape that Comm.ValueCounts returns.
		/// </summary>
		public Dictionary<double, int> Y = new Dictionary<double, int>();
		public bool Show=true;
		public double MaxY;
		public double MinY;
		public int MaxI;
		public int MinI;
		public System.Drawing.Color color=System.Drawing.Color.Black;
		public int index=0;
	}
}
