/*
 * Counts how often each value in a series can be rebuilt from sums and differences of other
 * values, and reports the best-supported results as predictions. Data must be set first, because
 * it fixes total and IsSort. Each Comm method enumerates index combinations and passes every
 * result to a binning helper that merges values lying within round of each other. Comm2 adds two
 * values, Comm3 adds two and subtracts one, Comm5 adds three and subtracts two, and Comm7 adds
 * four and subtracts three. The first group keys its bins by index sum and is read through Index
 * and Value; the ByValue group fills a single histogram that ValueCounts reads and empties.
 */
namespace MathTool
{
	using System;
	using System.Linq;
	using System.Collections.Generic;
	
	class Comm
	{
		double[] data;
		double[] sortdata;
		/// <summary>
		/// The Data setter sets this to false when the array is not in ascending order. ValueCounts
		/// then keeps every extra bin instead of only those above data[total-1].
		/// </summary>
		bool IsSort=true;
		
		#region 可公度
		/// <summary>
		/// Maps an index sum to a table of bin value and count. Bin keys are rounded to two
		/// decimals, and setdata moves them as values merge.
		/// </summary>
		Dictionary<int,Dictionary<double,int>> CommData=new Dictionary<int, Dictionary<double, int>>();
		
		int total=0;
		/// <summary>
		/// Tolerance used both to merge a value into an existing bin and to match data values to
		/// bins.
		/// </summary>
		double round=0.5;
		public double Round {
			set { round = value; }
		}
		public double[] Data {
			set { 
				// Keeps the array as given and compares it with a sorted copy; the first mismatch
				// marks the data as unsorted.
				total=value.Length;
				data = value;
				sortdata = (double[])data.Clone(); Array.Sort(sortdata);
				for (int i = 0; i < total; i++) {
					if(data[i]!=sortdata[i])
					{
						IsSort=false;
						break;
					}
				}
			}
		}
		/// <summary>
		/// Returns the number of distinct index sums that received at least one bin.
		/// </summary>
		public int Comm2()
		{
			this.CommData.Clear();
			for (int i = 0; i < total; i++) {
				for (int l = i; l < total; l++) {
					// Pairs run with i <= l, so each value is also paired with itself. For
					// example, i=1 and l=3 give T=4 and V=data[1]+data[3].
					int T=i+l;
					double V=data[i]+data[l];					
					setdata(T,V);
				}
			}
			return this.CommData.Count;
		}
		public int Comm3()
		{
			this.CommData.Clear();
			for (int i = 0; i < total; i++) {
				for (int l = i; l < total; l++) {
					int T=i+l;
					double V=data[i]+data[l];
					for (int j = 0; j < total; j++) {
						if(j!=i && j!=l)
						{
							// T2 = i+l-j can fall below 0 (i=l=0 with j=2 gives -2); setdata drops
							// such results, as it drops negative values.
							int T2=T-j;
							double V2=V-data[j];
							
							setdata(T2,V2);
						}
					}
				}
			}
			return this.CommData.Count;
		}
		public int Comm5()
		{
			this.CommData.Clear();
			// CommData has already been cleared here, so a short series leaves no bins from an
			// earlier run.
			if(total<5){
				System.Windows.Forms.MessageBox.Show("需要5个以上数据!");
				return -1;
			}
			for (int i = 0; i < total; i++) {
				for (int l = i; l < total; l++) {
					int T=i+l;
					double V=data[i]+data[l];
					for (int j = l; j < total; j++) {
						int T1=T+j;
						double V1=V+data[j];
						for (int t = 0; t < total; t++) {
							// The two subtracted indices, with t <= k, may equal each other but
							// never one of the three added indices.
							if(t!=i && t!=l && t!=j)
							{
								int T23=T1-t;
								double V23=V1-data[t];
								for (int k = t; k < total; k++) {
									if(k!=i && k!=l && k!=j)
									{
										int T2=T23-k;
										double V2=V23-data[k];
										setdata(T2,V2);
									}
								}
							}
						}
					}
				}
			}
			return this.CommData.Count;
		}
		public int Comm7()
		{
			this.CommData.Clear();
			if(total<7){
				System.Windows.Forms.MessageBox.Show("需要7个以上数据!");
				return -1;
			}
			for (int i = 0; i < total; i++) {
				for (int l = i; l < total; l++) {
					double V=data[i]+data[l];
					int T=i+l;
					for (int z = l; z < total; z++) {
						int T1=T+z;
						double V1=V+data[z];
						for (int j = z; j < total; j++) {
							int T2=T1+j;
							double V2=V1+data[j];
							// Four indices are added (i<=l<=z<=j) and three are subtracted
							// (t<=k<=r); a subtracted index never equals an added one.
							for (int t = 0; t < total; t++) {
								if(t!=i && t!=l && t!=z && t!=j)
								{
									int T23=T2-t;
									double V23=V2-data[t];
									for (int k = t; k < total; k++) {
										if(k!=i && k!=l && k!=z && k!=j)
										{
											int T234=T23-k;
											double V234=V23-data[k];
											for (int r = k; r < total; r++) {
												if(r!=i && r!=l && r!=z && r!=j)
												{
													int T2345=T234-r;
													double V2345=V234-data[r];
													setdata(T2345,V2345);
												}	
											}
										}
									}	
								}
							}
						}
					}
				}
			}
			return this.CommData.Count;
		}
		
		public int[] Index{
			get{
				int [] s=new int[this.CommData.Count];
				int l=0;
				foreach (var item in this.CommData.Keys) {
					s[l]=item;
					l++;
				}
				Array.Sort(s);
				return s;
			}
		}
		
		/// <summary>
		/// Throws if index has no bins. For an index inside the data, it returns the data value and
		/// adds up the counts of all bins within round of it. Beyond the data, it returns the bin
		/// with the highest count, and the first one seen wins ties. For example, bins {12.3:4,
		/// 15.1:6} give 15.1 with count 6.
		/// </summary>
		public double Value(int index,out int count)
		{
			double T=0;
			count=0;
			if(index<total){
				T=this.data[index];
				foreach (double p in this.CommData[index].Keys) {
					if(Math.Abs(p-T)<=round){
						count=count+this.CommData[index][p];
					}
				}
			}else{
				foreach (double p in this.CommData[index].Keys) {
					if(this.CommData[index][p]>count){
						T=p;
						count=this.CommData[index][p];
					}
				}
			}
			return T;
		}
		/// <summary>
		/// Merges V into the first bin under T that lies within round. The old bin is removed and
		/// replaced by the midpoint, so bin values drift. With round 0.5, bin 10.0 holding count 2
		/// plus V=10.4 becomes bin 10.2 holding count 3. If the midpoint matches another key, their
		/// counts are added.
		/// </summary>
		private void setdata(int T, double V) {
			if(T<0 || V<0)return;
			int  cou=1;
			if(this.CommData.ContainsKey(T))
			{
				bool b=true;
				double d=V;
				foreach (double a in this.CommData[T].Keys) {
					if(Math.Abs(a-V)<=round){
						d=a;
						cou+=this.CommData[T][a];
						b=false;
						break;
					}
				}
				if(b){
					V=Math.Round(d,2);
					this.CommData[T].Add(V,cou);
				}else{
					this.CommData[T].Remove(d);
					V=(d+V)/2;
					V=Math.Round(V,2);
					if(this.CommData[T].ContainsKey(V)){
						this.CommData[T][V]=this.CommData[T][V]+cou;
					}else{
						this.CommData[T].Add(V, cou);
					}
				}
			}else{
				Dictionary<double,int> cd=new Dictionary<double, int>();
				V=Math.Round(V, 2);
				cd.Add(V,cou);
				this.CommData.Add(T,cd);
			}
		}
		#endregion 
		
		#region 可公度2
		public int Comm2ByValue()
		{
			CDataByValue.Clear();
			for (int i = 0; i < total; i++) {
				for (int l = i; l < total; l++) {
					double V=data[i]+data[l];
					setdataByValue(V);
				}
			}
			return CDataByValue.Count;
		}
		public int Comm3ByValue()
		{
			CDataByValue.Clear();
			for (int i = 0; i < total; i++) {
				for (int l = i; l < total; l++) {
					double V=data[i]+data[l];
					for (int j = 0; j < total; j++) {
						if(j!=i && j!=l)
						{
							double V2=V-data[j];
							setdataByValue(V2);
						}
					}
				}
			}
			return CDataByValue.Count;
		}
		public int Comm5ByValue()
		{
			// The check comes before Clear, so with too few values the previous histogram stays in
			// place.
			if(total<5){
				System.Windows.Forms.MessageBox.Show("需要5个以上数据!");
				return -1;
			}
			CDataByValue.Clear();
			for (int i = 0; i < total; i++) {
				for (int l = i; l < total; l++) {
					double V=data[i]+data[l];
					for (int j = l; j < total; j++) {
						double V1=V+data[j];
						for (int t = 0; t < total; t++) {
							if(t!=i && t!=l && t!=j)
							{
								double V23=V1-data[t];
								for (int k = t; k < total; k++) {
									if(k!=i && k!=l && k!=j)
									{
										double V2=V23-data[k];
										setdataByValue(V2);
									}
								}
							}
						}
					}
				}
			}
			return CDataByValue.Count;
		}
		public int Comm7ByValue()
		{
			if(total<7){
				System.Windows.Forms.MessageBox.Show("需要7个以上数据!");
				return -1;
			}
			CDataByValue.Clear();
			for (int i = 0; i < total; i++) {
				for (int l = i; l < total; l++) {
					double V=data[i]+data[l];
					for (int z = l; z < total; z++) {
						double V1=V+data[z];
						for (int j = z; j < total; j++) {
							double V2=V1+data[j];
							for (int t = 0; t < total; t++) {
								if(t!=i && t!=l && t!=z && t!=j)
								{
									double V23=V2-data[t];
									for (int k = t; k < total; k++) {
										if(k!=i && k!=l && k!=z && k!=j)
										{
											double V234=V23-data[k];
											for (int r = k; r < total; r++) {
												if(r!=i && r!=l && r!=z && r!=j)
												{
													double V2345=V234-data[r];
													setdataByValue(V2345);
												}	
											}
										}
									}	
								}
							}
						}
					}
				}
			}
			return CDataByValue.Count;
		}
		/// <summary>
		/// Value-to-count histogram shared by the Comm*ByValue methods.
		/// </summary>
		private Dictionary<double,int> CDataByValue=new Dictionary<double, int>();
		/// <summary>
		/// Same merge rule as setdata, applied to one histogram with no index key.
		/// </summary>
		private void setdataByValue(double V) {
			if(V<0)return;
			bool b=false;
			double d=V;
			int cou=1;
			foreach (double a in CDataByValue.Keys) {
				if(Math.Abs(a-V)<=round){
					d=a;
					cou+=CDataByValue[a];
					b=true;
					break;
				}
			}
			if(b)
			{
				CDataByValue.Remove(d);
				V=Math.Round((d+V)/2,2);
			}else
			{
				V=Math.Round(V, 2);
			}
			if(CDataByValue.ContainsKey(V)){
				CDataByValue[V]=CDataByValue[V]+cou;
			}else{
				CDataByValue.Add(V,cou);
			}
		}
		
		/// <summary>
		/// Empties CDataByValue. First it credits each data value, keyed by its rounded value with
		/// duplicates added, with a matching bin. Then it moves the remaining bins across by
		/// falling count until the histogram is empty or cd holds 100 entries. A Comm*ByValue
		/// method must run again before this is called again.
		/// </summary>
		public Dictionary<double,int> ValueCounts(){
			Dictionary<double,int> cd=new Dictionary<double, int>();
			int i;
			double M;
			for (i = 0; i < total; i++) {
				int count=0;
				M=Math.Round(data[i],2);
				double T=data[i];
				// Only the first matching bin is credited, and it is then removed, so a later
				// nearby data value gets another bin or 0. When nothing matches, Remove finds no
				// key and count stays 0.
				foreach (double p in CDataByValue.Keys) {
					if(Math.Abs(T-p)<=round){
						count=CDataByValue[p];
						T=p;
						break;
					}
				}
				CDataByValue.Remove(T);
				if(!cd.ContainsKey(M)){
					cd.Add(M,count);
				}else{
					cd[M]=cd[M]+count;
				}
			}
			
			while(CDataByValue.Count>0 && cd.Count<100)
			{
				M=0;
				i=0;
				// Picks the bin with the highest count, with ties going to the first one seen.
				// Every count is at least 1, so a bin is always picked.
				foreach (double T in CDataByValue.Keys) {
					if(i<CDataByValue[T]){
						i=CDataByValue[T];
						M=T;
					}
				}
				// With sorted data, bins at or below the largest data value are removed but not
				// reported, so only values beyond the end of the series appear.
				if(IsSort){
					if(M>data[total-1])
					{
						cd.Add(M,i);
					}
				}else{
					cd.Add(M,i);
				}
				CDataByValue.Remove(M);
			}
			return cd;
		}
		#endregion 
	}
	
	/// <summary>
	/// Holds one plotted series for CommImg, keyed by position 0..n-1. T holds the point number
	/// (shown +1), X the value and Y its count. An index of 200 to 203 selects the heading in the
	/// result text.
	/// </summary>
	class CommData
	{
		public Dictionary<int, int> T = new Dictionary<int, int>();
		public Dictionary<int, double> X = new Dictionary<int, double>();
		public Dictionary<int, int> Y = new Dictionary<int, int>();
		public bool Show=true;
		public System.Drawing.Color color=System.Drawing.Color.Black;
		public int index=0;
	}
}
