namespace Matrix { 
	#region System Reference
	using System;
	using System.Collections.Generic;
	using System.Linq;
	#endregion System Reference
	public class One : Func{
		#region Numerical
		
		/// <summary>
		/// Value
		/// </summary>
		/// <param name="DD">DD</param>
		/// <param name="Count">Count</param>
		/// <returns></returns>
		public double Value(double[] DD, int Count){return DD[Count];}
		
		/// <summary>
		/// Mul
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double Mul(double[] DD){
			double Mul_ = 1.0;
			foreach(double Temp in DD){Mul_ *= Temp;}
			return Mul_;
		}
		
		/// <summary>
		/// Sum
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double Sum(double[] DD){
			double Sum_ = 0.0;
			foreach(double Temp in DD){Sum_ += Temp;}
			return Sum_;
		}
		
		/// <summary>
		/// DigitSum
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double DigitSum(double[] DD){
			double Sum_ = 0.0;
			// Values of 10 and above keep only their last printed character. This depends on
			// ToString and the current culture, so a non-integer such as 12.5 contributes 5, and
			// negatives always go through unchanged because they are below 10.
			foreach(double Temp in DD){Sum_ += (Temp<10?Temp:Convert.ToDouble(Temp.ToString().Substring(Temp.ToString().Length-1)));}
			return Sum_;
		}
		
		/// <summary>
		/// Avg
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double Avg(double[] DD){return Sum(DD)/DD.Length;}
		
		/// <summary>
		/// AC
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double AC(double[] DD){int N1 = DD.Length;int N2 = Minus(DD).Length;return N2-N1+1;}
		
		/// <summary>
		/// BC
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double BC(double[] DD){int N1 = DD.Length;int N2 = Div(DD).Length;return N2-N1+1;}
		
		/// <summary>
		/// MC
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double MC(double[] DD){int N1 = DD.Length;int N2 = Mod(DD).Length;return N2-N1+1;}
		
		/// <summary>
		/// Odd
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double Odd(double[] DD){
			double N_ = 0.0;
			// Math.Abs(Temp%2) adds 1 per odd integer, negative ones too, and a fraction for
			// non-integers.
			foreach(double Temp in DD){N_ += Math.Abs(Temp%2);}
			return N_;
		}
		
		/// <summary>
		/// Big
		/// </summary>
		/// <param name="DD">DD</param>
		/// <param name="Demarc">Demarc</param>
		/// <returns></returns>
		public double Big(double[] DD, double Demarc){
			double N_ = 0.0;
			foreach(double Temp in DD){if(Temp>=Demarc)N_++;}
			return N_;
		}
		
		/// <summary>
		/// Prime
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double Prime(double[] DD){
			double N_ = 0.0;
			foreach(double Temp in DD){ 
				// The cast truncates toward zero, so 7.9 counts as 7. Only values up to 97 are
				// recognised, and 1 is counted too.
				switch((int)Temp){
					case 1:
					case 2:
					case 3:
					case 5:
					case 7:
					case 11:
					case 13:
					case 17:
					case 19:
					case 23:
					case 29:
					case 31:
					case 37:
					case 41:
					case 43:
					case 47:
					case 53:
					case 59:
					case 61:
					case 67:
					case 71:
					case 73:
					case 79:
					case 83:
					case 89:
					case 97:
						N_++;
						break;
					default:	
						break;
				}
			}
			return N_;
		}
		#endregion Numerical
		
		#region Matrix
		
		/// <summary>
		/// M
		/// </summary>
		/// <param name="Col">Col</param>
		/// <param name="Value">Value</param>
		/// <returns></returns>
		public double[] M(int Col, double Value){
			if(Col<1)Col=1;
			double[] R = new double[Col];
			for(int i=0;i<Col;i++){R[i] = Value;}
			return R;	
		}
		
		/// <summary>
		/// Col
		/// </summary>
		/// <param name="DD">DD</param>
		/// <param name="ColStart">ColStart</param>
		/// <returns></returns>
		public double[] Col(double[] DD, int ColStart){
			// A ColStart equal to the length is left as is and yields an empty array. A larger one
			// is clamped to the last element. A negative ColStart throws when the array is
			// indexed.
			if(ColStart>DD.Length)ColStart=DD.Length-1;
			int N_ = DD.Length-ColStart;
			double[] De = new double[N_];
			for(int i=ColStart;i<DD.Length;i++){De[i-ColStart]=DD[i];}
			return De;	
		}
		
		/// <summary>
		/// Col
		/// </summary>
		/// <param name="DD">DD</param>
		/// <param name="ColStart">ColStart</param>
		/// <param name="Len">Len</param>
		/// <returns></returns>
		public double[] Col(double[] DD, int ColStart, int Len){
			if(ColStart>DD.Length)ColStart=DD.Length-1;
			// A Len below 1 means "to the end". A Len running past the end is cut back to what
			// remains.
			if(Len<1)Len = DD.Length-ColStart;
			else {if(ColStart+Len>DD.Length)Len = DD.Length-ColStart;}
			double[] De = new double[Len];
			int Index = 0;
			for(int i=ColStart;i<ColStart+Len;i++){De[Index]=DD[i];Index++;}
			return De;	
		}
		
		/// <summary>
		/// Cond
		/// </summary>
		/// <param name="DD">DD</param>
		/// <param name="op">op</param>
		/// <param name="cond">cond</param>
		/// <returns></returns>
		public double[] Cond(double[] DD, string op, double cond){
			Dictionary<int,double> Dr = new Dictionary<int,double>();
			switch(op){
				case ">" :
					// Dictionary<int,double> keyed by insertion count keeps the order of the
					// values. An unknown op yields an empty array.
					foreach(double DVal in DD){if(DVal>cond){Dr.Add(Dr.Count, DVal);}}
					break;
				case "<" :
					foreach(double DVal in DD){if(DVal<cond){Dr.Add(Dr.Count, DVal);}}
					break;
				case "=" :
					foreach(double DVal in DD){if(DVal==cond){Dr.Add(Dr.Count, DVal);}}
					break;
				case ">=" :
					foreach(double DVal in DD){if(DVal>=cond){Dr.Add(Dr.Count, DVal);}}
					break;
				case "<=" :
					foreach(double DVal in DD){if(DVal<=cond){Dr.Add(Dr.Count, DVal);}}
					break;
				case "!=" :
					foreach(double DVal in DD){if(DVal!=cond){Dr.Add(Dr.Count, DVal);}}
					break;
				case "<>" :
					foreach(double DVal in DD){if(DVal!=cond){Dr.Add(Dr.Count, DVal);}}
					break;
				default : 
					break;
			}
			double[] R = new double[Dr.Count];
			for(int i=0;i<Dr.Count;i++){R[i] = Dr[i];}
			return R;	
		}
		
		/// <summary>
		/// Cond
		/// </summary>
		/// <param name="DD">DD</param>
		/// <param name="op">op</param>
		/// <param name="cond">cond</param>
		/// <returns></returns>
		public double[] Cond(double[] DD, string op, double[] cond){
			Dictionary<int,double> Dr = new Dictionary<int,double>();
			int i,j;
			// Equal lengths compare element by element. Otherwise every value is tested against
			// every entry of cond, so one value can be added once per entry it satisfies.
			if(DD.Length==cond.Length){
				switch(op){
					case ">" :
						for(i=0;i<DD.Length;i++){if(DD[i]>cond[i]){Dr.Add(Dr.Count, DD[i]);}}
						break;
					case "<" :
						for(i=0;i<DD.Length;i++){if(DD[i]<cond[i]){Dr.Add(Dr.Count, DD[i]);}}
						break;
					case "=" :
						for(i=0;i<DD.Length;i++){if(DD[i]==cond[i]){Dr.Add(Dr.Count, DD[i]);}}
						break;
					case ">=" :
						for(i=0;i<DD.Length;i++){if(DD[i]>=cond[i]){Dr.Add(Dr.Count, DD[i]);}}
						break;
					case "<=" :
						for(i=0;i<DD.Length;i++){if(DD[i]<=cond[i]){Dr.Add(Dr.Count, DD[i]);}}
						break;
					case "<>" :
						for(i=0;i<DD.Length;i++){if(DD[i]!=cond[i]){Dr.Add(Dr.Count, DD[i]);}}
						break;
					case "!=" :
						for(i=0;i<DD.Length;i++){if(DD[i]!=cond[i]){Dr.Add(Dr.Count, DD[i]);}}
						break;
					default : 
						break;
				}	
			}
			else{
				switch(op){
					case ">" :
						for(i=0;i<DD.Length;i++){for(j=0;j<cond.Length;j++){if(DD[i]>cond[j]){Dr.Add(Dr.Count, DD[i]);}}}
						break;
					case "<" :
						for(i=0;i<DD.Length;i++){for(j=0;j<cond.Length;j++){if(DD[i]<cond[j]){Dr.Add(Dr.Count, DD[i]);}}}
						break;
					case "=" :
						for(i=0;i<DD.Length;i++){for(j=0;j<cond.Length;j++){if(DD[i]==cond[j]){Dr.Add(Dr.Count, DD[i]);}}}
						break;
					case ">=" :
						for(i=0;i<DD.Length;i++){for(j=0;j<cond.Length;j++){if(DD[i]>=cond[j]){Dr.Add(Dr.Count, DD[i]);}}}
						break;
					case "<=" :
						for(i=0;i<DD.Length;i++){for(j=0;j<cond.Length;j++){if(DD[i]<=cond[j]){Dr.Add(Dr.Count, DD[i]);}}}
						break;	
					case "<>" :
						for(i=0;i<DD.Length;i++){for(j=0;j<cond.Length;j++){if(DD[i]!=cond[j]){Dr.Add(Dr.Count, DD[i]);}}}
						break;
					case "!=" :
						for(i=0;i<DD.Length;i++){for(j=0;j<cond.Length;j++){if(DD[i]!=cond[j]){Dr.Add(Dr.Count, DD[i]);}}}
						break;
					default : 
						break;
				}
			}
			double[] R = new double[Dr.Count];
			for(i=0;i<Dr.Count;i++){R[i] = Dr[i];}
			return R;	
		}
		
		/// <summary>
		/// Digit
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[] Digit(double[] DD){
			Dictionary<double, double> Dr = new Dictionary<double,double>();double VN;
			foreach(double Tm in DD){
				// This uses the same last-character rule as DigitSum. Only the distinct resulting
				// values are kept.
				VN = (Tm<10?Tm:Convert.ToDouble(Tm.ToString().Substring(Tm.ToString().Length-1)));
				if(!Dr.ContainsKey(VN))Dr.Add(VN,0d);
			}
			return ToArray(Dr, 0);
		}

		/// <summary>
		/// Avg
		/// </summary>
		/// <param name="DD">DD</param>
		/// <param name="N">N</param>
		/// <returns></returns>
		public double[] Avg(double[] DD, int N){
			double S_ = 0.0;
			// Window size N is capped at the length. For N=2 over {1,3,5} the result is {2,4}. An
			// N of 0 divides by zero and gives NaN.
			if(N>DD.Length)N=DD.Length;
			double[] R = new double[DD.Length-N+1];
			for(int i=0;i<=DD.Length-N;i++){
				S_=0.0;
				for(int j=i;j<i+N;j++){
					S_ += DD[j];
				}
				R[i] = S_/N;
			}
			return R;				
		}
		
		/// <summary>
		/// Summation
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[] Summation(double[] DD){
			double Sum = 0.0; 
			int N = DD.Length;
			double[] R = new double[N];
			int i=0;
			foreach(double Temp in DD){
				Sum += Temp;
				R[i] = Sum;
				i++;
			}
			return R;
		}
		
		/// <summary>
		/// SumAverage
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[] SumAverage(double[] DD){
			double Sum = 0.0; 
			int N = DD.Length;
			double[] R = new double[N];
			int Count = 1;
			for(int i=0;i<N;i++){
				Sum += DD[i];
				// This is the mean of the first Count elements. For {2,4,6} it gives {2,3,4}.
				R[Count-1] = Sum/Count;
				Count++;
			}
			return R;
		}
		
		/// <summary>
		/// Mus
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[] Mus(double[] DD){
			int N = DD.Length;
			double[] R = new double[N];
			// The first slot keeps the original first value, so the result has the same length as
			// the input. Empty input throws.
			R[0] = DD[0];
			for(int i=1;i<N;i++){
				R[i] = DD[i]-DD[i-1];
			}
			return R;
		}
			
		/// <summary>
		/// Minus
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[] Minus(double[] DD){
			Dictionary<double, double> Dr = new Dictionary<double,double>();
			double[] DA = Distinct(DD);
			Array.Sort(DA);
			// The sorted distinct values make every difference DA[j]−DA[i] non-negative. Repeated
			// differences are kept once.
			for(int i=0;i<DA.Length-1;i++){
				for(int j=i+1;j<DA.Length;j++){
					double VN = DA[j]-DA[i];
					if(!Dr.ContainsKey(VN))Dr.Add(VN,0d);
				}
			}
			return Sort(ToArray(Dr, 0));
		}
		
		/// <summary>
		/// Minus2
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[] Minus2(double[] DD){
			// The result is one shorter than the input, holding forward differences. Empty input
			// throws on the negative size.
			int N = DD.Length-1;
			double[] R = new double[N];
			for(int i=0;i<N;i++){
				R[i] = DD[i+1]-DD[i];
			}
			return R;
		}
		
		/// <summary>
		/// Add
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[] Add(double[] DD){
			Dictionary<double, double> Dr = new Dictionary<double,double>();
			double[] DA = Distinct(DD);
			Array.Sort(DA);
			for(int i=0;i<DA.Length;i++){
				// j starts at i, so each value is also added to itself.
				for(int j=i;j<DA.Length;j++){
					double VN = DA[j]+DA[i];
					if(!Dr.ContainsKey(VN))Dr.Add(VN,0d);
				}
			}
			return Sort(ToArray(Dr, 0));
	
		}
		
		/// <summary>
		/// Add
		/// </summary>
		/// <param name="DD">DD</param>
		/// <param name="Demarc">Demarc</param>
		/// <returns></returns>
		public double[] Add(double[] DD, double Demarc){
			Dictionary<double, double> Dr = new Dictionary<double,double>();
			double[] DA = Distinct(DD);
			Array.Sort(DA);
			for(int i=0;i<DA.Length;i++){
				for(int j=i;j<DA.Length;j++){
					double VN = DA[j]+DA[i];
					// Only sums no larger than Demarc are kept.
					if(VN<=Demarc){
						if(!Dr.ContainsKey(VN))Dr.Add(VN,0d);
					}
				}
			}
			return Sort(ToArray(Dr, 0));
	
		}
		
		/// <summary>
		/// Div
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[] Div(double[] DD){
			Dictionary<double, double> Dr = new Dictionary<double,double>();
			double[] DA = Distinct(DD);
			Array.Sort(DA);
			for(int i=0;i<DA.Length-1;i++){
				for(int j=i+1;j<DA.Length;j++){
					// Ratios are rounded to 8 places so that near-equal quotients collapse into
					// one key. A zero in DA gives an infinity or NaN key.
					double VN = Math.Round(DA[j]/DA[i],8);
					if(!Dr.ContainsKey(VN))Dr.Add(VN,0d);
				}
			}
			return Sort(ToArray(Dr, 0));
		}
		
		/// <summary>
		/// Div2
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[] Div2(double[] DD){
			int N = DD.Length-1;
			double[] R = new double[N];
			for(int i=0;i<N;i++){
				R[i] = Math.Round(DD[i+1]/DD[i],8);
			}
			return R;
		}
		
		/// <summary>
		/// DivPos
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[] DivPos(double[] DD){
			int N = DD.Length;
			double[] R = new double[N];
			for(int i=0;i<N;i++){
				// Each value is divided by its 1-based position.
				R[i] = Math.Round(DD[i]/(i+1),8);
			}
			return R;
		}
		
		/// <summary>
		/// Mod
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[] Mod(double[] DD){
			Dictionary<double, double> Dr = new Dictionary<double,double>();
			double[] DA = Distinct(DD);
			Array.Sort(DA);
			for(int i=0;i<DA.Length-1;i++){
				for(int j=i+1;j<DA.Length;j++){
					double VN = DA[j]%DA[i];
					if(!Dr.ContainsKey(VN))Dr.Add(VN,0d);
				}
			}
			return Sort(ToArray(Dr, 0));
		}
		
		/// <summary>
		/// Mod2
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[] Mod2(double[] DD){
			int N = DD.Length-1;
			double[] R = new double[N];
			for(int i=0;i<N;i++){
				R[i] = DD[i+1]%DD[i];
			}
			return R;
		}
		
		/// <summary>
		/// Distinct
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[] Distinct(double[] DD){
			Dictionary<double, double> Dr = new Dictionary<double,double>();
			foreach(double Tm in DD){if(!Dr.ContainsKey(Tm))Dr.Add(Tm,0d);}
			// When there are no duplicates, a copy is returned, so callers that sort it in place
			// leave the input as it was.
			if(DD.Length==Dr.Count){
				return (double[])DD.Clone();
			}else{
				return ToArray(Dr, 0);
			}
		}	
		
		/// <summary>
		/// Distinct
		/// </summary>
		/// <param name="DD">DD</param>
		/// <param name="Demarc">Demarc</param>
		/// <returns></returns>
		public double[] Distinct(double[] DD, double Demarc){
			// Clustering needs at least three distinct neighbours to compare two gaps. Shorter
			// input is returned as it stands, and fewer distinct values come back sorted.
			if(DD.Length>2){
				Dictionary<double, double> Dr = new Dictionary<double, double>();
				DD = Sort(Distinct(DD));// Rise SortType=0
				if(DD.Length<3)return DD;
				// D1 is the gap to the left of DD[i] and D2 the gap to its right. A value joins
				// the running group while its left gap is no wider than its right gap and no wider
				// than Demarc. Otherwise the group so far is closed as its mean.
				double D1 = DD[1]-DD[0];double D2;double Val = DD[0];
				int N = 0;
				for(int i=1;i<DD.Length-1;i++){
					N++;
					D2 = DD[i+1]-DD[i];
					if(D1<=D2&&D1<=Demarc){
						Val += DD[i];
					}else{
						// N counts the values added since the group began. For sorted
						// {1,2,3,10,11} with Demarc 2, the first close averages the values
						// gathered before 10.
						Val = Math.Round(Val/N,8);
						if(!Dr.ContainsKey(Val))Dr.Add(Val,1d);
						Val = DD[i];
						N = 0;
					}
					D1 = D2;
				}
				// The last element is never visited by the loop, so it is folded into the open
				// group here. N first takes the loop's step for it, so it counts the group.
				N++;
				if(N>0){
					Val += DD[DD.Length-1];
					N++;
					Val = Math.Round(Val/N,8);
					if(!Dr.ContainsKey(Val))Dr.Add(Val,1d);
				}		
				return ToArray(Dr, 0);
			}
			else	
				return DD;
		}
		
		/// <summary>
		/// Distinct
		/// </summary>
		/// <param name="DD">DD</param>
		/// <param name="D">D</param>
		/// <param name="Demarc">Demarc</param>
		/// <returns></returns>
		public double[,] Distinct(double[] DD, double[] D, double Demarc){
			Dictionary<double, double> Dr = new Dictionary<double, double>();
			Dictionary<int, double> Da = new Dictionary<int, double>();
			double[] DE = Sort(DD); 
			double V1 = 0;
			int N = DE.Length;
			double Dis = DE[0]+Demarc;
			int j2 = 0;
			// Each pass gathers one cluster into Da: the first inner loop takes values within
			// Demarc of the cluster's first value, the second extends the limit to Demarc past the
			// last value taken. For DE {1,2,3,10} with Demarc 1.5: limit 2.5 takes 1 and 2, then
			// limit 3.5 takes 3, and 10 starts the next cluster.
			for(int i=0;i<N;i=i){
				for(i=i;i<N;i++){
					if(DE[i]<=Dis){
						Da.Add(Da.Count, DE[i]);
					}else{
						Dis =  DE[i-1]+Demarc;
						break;
					}
				}
				for(i=i;i<N;i++){
					if(DE[i]<=Dis){
						Da.Add(Da.Count, DE[i]);
					}else{
						Dis = DE[i]+Demarc;
						break;
					}
				}
				
				// D is scanned from j2 onward, so values in D that fall before earlier clusters
				// are not checked again. The first D value above the cluster's smallest member
				// becomes its key.
				for(int j=j2;j<D.Length;j++){
					if(D[j]>Da[0]){
						V1 = D[j];
						break;
					}else
						j2 = j;
				}
				// When no D value was found, or it lies above the cluster's largest member, the
				// cluster mean rounded to 8 places is used as the key instead. A D value of
				// exactly 0 is also treated as "not found".
				if(V1>Da[Da.Count-1]||V1==0d){
					V1 = 0d;
					foreach(double Val in Da.Values)V1+=Val;
					V1 = Math.Round(V1/Da.Count,8);
				}
				// The key is the representative value and the stored number is the cluster size.
				// Two clusters that produce the same key make Dictionary.Add throw.
				Dr.Add(V1, Da.Count);
				V1 = 0d;Da.Clear();
			}
			return Sort(Dr, 1);
		}
			
		/// <summary>
		/// Abs
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[] Abs(double[] DD){
			int N = DD.Length;
			double[] R = new double[N];
			for(int i=0;i<N;i++){
				R[i] = Math.Abs(DD[i]);
			}
			return R;
		}
		
		/// <summary>
		/// Sort
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[] Sort(double[] DD) {
			// The clone keeps the caller's array unchanged.
			double[] Da = (double[])DD.Clone();
			Array.Sort(Da);
			return Da;
		}
			
		/// <summary>
		/// Sort
		/// </summary>
		/// <param name="DD">DD</param>
		/// <param name="SortType">SortType</param>
		/// <returns></returns>
		public double[] Sort(double[] DD, double SortType) {
			double[] Da = (double[])DD.Clone();
			Array.Sort(Da);
			if(SortType!=0)Array.Reverse(Da);
			return Da;
		}
		
		/// <summary>
		/// Reverse
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[] Reverse(double[] DD){
			// This reverses in place and returns the same array.
			Array.Reverse(DD);
			return DD;
		}
		
		/// <summary>
		/// Inverse
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[] Inverse(double[] DD){
			int Len = DD.Length;
			double[] Da = new double[Len];Len=0;
			foreach(double Tm in DD){Da[Len] = 1.0/Tm;Len++;}
			return Da;	
		}
		
		/// <summary>
		/// Transpose
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[,] Transpose(double[] DD){
			int N = DD.Length;
			double[,] Da = new double[N,1];
			for(int i=0;i<N;i++)Da[i,0]=DD[i];			
			return Da;
		}
		
		/// <summary>
		/// OVAvg
		/// </summary>
		/// <param name="DD">DD</param>
		/// <returns></returns>
		public double[,] OVAvg(double[] DD){
			double[,] Dr = new double[2,DD.Length];double O=0,V=0;int N=1;
			foreach(double Tm in DD){
				if(Tm%2!=0)O+=Tm;else V+=Tm;
				// Row 0 is the running even total over the count seen so far and row 1 is the
				// running odd total. Both divide by all elements so far, not by the count of each
				// kind.
				Dr[0,N-1]=V/N;Dr[1,N-1]=O/N;
				N++;
			}
			return Dr;
		}
		
		/// <summary>
		/// BSAvg
		/// </summary>
		/// <param name="DD">DD</param>
		/// <param name="Demarc">Demarc</param>
		/// <returns></returns>
		public double[,] BSAvg(double[] DD, double Demarc){
			double[,] Dr = new double[2,DD.Length];double B=0,S=0;int N=1;
			foreach(double Tm in DD){
				if(Tm>=Demarc)B+=Tm;else S+=Tm;
				// Row 0 is the running total of values at or above Demarc and row 1 the rest, each
				// divided by the number of elements seen so far.
				Dr[0,N-1]=B/N;Dr[1,N-1]=S/N;
				N++;
			}
			return Dr;
		}
		
		/// <summary>
		/// ToCol
		/// </summary>
		/// <param name="DD">DD</param>
		/// <param name="Col">Col</param>
		/// <returns></returns>
		public double[,] ToCol(double[] DD, int Col){
			double Ce = DD.Length/(double)Col;
			// The row count is rounded up, so 7 values in 3 columns give 3 rows with the last two
			// cells left 0.
			int Row = Convert.ToInt32(Math.Ceiling(Ce));
			double[,] Da = new double[Row,Col];
			int R = 0;int C = 0;
			foreach(double Tm in DD){
				Da[R,C]=Tm;
				C++;
				if(C>=Col){
					R++;C=0;
				}
			}
			return Da;
		}
		
		/// <summary>
		/// ToRow
		/// </summary>
		/// <param name="DD">DD</param>
		/// <param name="Row">Row</param>
		/// <returns></returns>
		public double[,] ToRow(double[] DD, int Row){
			double Ce = DD.Length/(double)Row;
			// The column count is rounded up, so short input leaves trailing cells at 0. The rows
			// are filled in order, one row at a time.
			int Col = Convert.ToInt32(Math.Ceiling(Ce));
			double[,] Da = new double[Row,Col];
			int R = 0;int C = 0;
			foreach(double Tm in DD){
				Da[R,C]=Tm;
				C++;
				if(C>=Col){
					R++;C=0;
				}
			}
			return Da;
		}
		
		/// <summary>
		/// Join
		/// </summary>
		/// <param name="D1">D1</param>
		/// <param name="D2">D2</param>
		/// <returns></returns>
		public double[] Join(double[] D1, double[] D2){
			double[] R = new double[D1.Length+D2.Length];
			int N = 0;
			foreach(double Tm in D1){
				R[N] = Tm;
				N++;
			}
			foreach(double Tm in D2){
				R[N] = Tm;
				N++;
			}
			return R;
		}
		
		/// <summary>
		/// Union
		/// </summary>
		/// <param name="D1">D1</param>
		/// <param name="D2">D2</param>
		/// <returns></returns>
		public double[] Union(double[] D1, double[] D2){
			Dictionary<int, double> sNo = new Dictionary<int, double>();
			foreach(double Tm in D1){
				// ContainsValue is a linear scan, so this union is quadratic. The first occurrence
				// order is kept.
				if(!sNo.ContainsValue(Tm))
					sNo.Add(sNo.Count, Tm);
			}
			foreach(double Tm in D2){
				if(!sNo.ContainsValue(Tm))
					sNo.Add(sNo.Count, Tm);
			}
			
			double[] R = new double[sNo.Count];
			int N = 0;
			foreach(double Tm in sNo.Values){
				R[N] = Tm;
				N++;
			}
			return R;
		}
		
		/// <summary>
		/// Subtract
		/// </summary>
		/// <param name="D1">D1</param>
		/// <param name="D2">D2</param>
		/// <returns></returns>
		public double[] Subtract(double[] D1, double[] D2){
			Dictionary<int, double> sNo = new Dictionary<int, double>();
			bool IS;
			foreach(double Tm in D1){
				IS = true;
				foreach(double Tm2 in D2){
					if(Tm==Tm2){
						IS = false;
						break;
					}
				}
				if(IS){
					if(!sNo.ContainsValue(Tm))
						sNo.Add(sNo.Count, Tm);
				}
			}
			
			double[] R = new double[sNo.Count];
			int N = 0;
			foreach(double Tm in sNo.Values){
				R[N] = Tm;
				N++;
			}
			return R;
		}
		
		/// <summary>
		/// Inversion
		/// </summary>
		/// <param name="D1">D1</param>
		/// <param name="D2">D2</param>
		/// <returns></returns>
		public double[] Inversion(double[] D1, double[] D2){
			Dictionary<int, double> sNo = new Dictionary<int, double>();
			bool IS;
			// This is the mirror of Subtract: values of D2 absent from D1.
			foreach(double Tm in D2){
				IS = true;
				foreach(double Tm2 in D1){
					if(Tm==Tm2){
						IS = false;
						break;
					}
				}
				if(IS){
					if(!sNo.ContainsValue(Tm))
						sNo.Add(sNo.Count, Tm);
				}
			}
			
			double[] R = new double[sNo.Count];
			int N = 0;
			foreach(double Tm in sNo.Values){
				R[N] = Tm;
				N++;
			}
			return R;
		}
		
		/// <summary>
		/// Intersect
		/// </summary>
		/// <param name="D1">D1</param>
		/// <param name="D2">D2</param>
		/// <returns></returns>
		public double[] Intersect(double[] D1, double[] D2){
			Dictionary<int, double> sNo = new Dictionary<int, double>();
			foreach(double Tm in D1){
				foreach(double Tm2 in D2){
					if(Tm==Tm2){
						if(!sNo.ContainsValue(Tm))
							sNo.Add(sNo.Count, Tm);
					}
				}
			}
			
			double[] R = new double[sNo.Count];
			int N = 0;
			foreach(double Tm in sNo.Values){
				R[N] = Tm;
				N++;
			}
			return R;
		}
		
		/// <summary>
		/// Complement
		/// </summary>
		/// <param name="D1">D1</param>
		/// <param name="D2">D2</param>
		/// <returns></returns>
		public double[] Complement(double[] D1, double[] D2){
			Dictionary<int, double> sNo = new Dictionary<int, double>();
			bool IS;
			foreach(double Tm in D1){
				IS = true;
				foreach(double Tm2 in D2){
					if(Tm==Tm2){
						IS = false;
						break;
					}
				}
				if(IS){
					if(!sNo.ContainsValue(Tm))
						sNo.Add(sNo.Count, Tm);
				}
			}
			// The symmetric difference: the D1-only values come first, then the D2-only values.
			foreach(double Tm in D2){
				IS = true;
				foreach(double Tm2 in D1){
					if(Tm==Tm2){
						IS = false;
						break;
					}
				}
				if(IS){
					if(!sNo.ContainsValue(Tm))
						sNo.Add(sNo.Count, Tm);
				}
			}
				
			double[] R = new double[sNo.Count];
			int N = 0;
			foreach(double Tm in sNo.Values){
				R[N] = Tm;
				N++;
			}
			return R;
		}
		
		/// <summary>
		/// Fre
		/// </summary>
		/// <param name="D1">D1</param>
		/// <param name="D2">D2</param>
		/// <returns></returns>
		public double[] Fre(double[] D1, double[] D2){
			Dictionary<double, double> Dr = new Dictionary<double, double>();
			Dictionary<double, double> Dd = new Dictionary<double, double>();
			
			foreach(double V_ in D1){
				if(!Dr.ContainsKey(V_))
					Dr.Add(V_, 1);
				else
					Dr[V_] = Dr[V_]+1;
					
			}
			foreach(double V_ in D2){
				if(!Dr.ContainsKey(V_))
					Dr.Add(V_, 1);
				else
					Dr[V_] = Dr[V_]+1;
			}
			
			foreach(double V_ in Dr.Keys){
				// A value counts once it occurs more than once across both inputs combined,
				// including repeats within a single input.
				if(Dr[V_]>1)
					Dd.Add(V_, V_);
			}
			return ToArray(Dd,1);
		}
		
		/// <summary>
		/// FreRev
		/// </summary>
		/// <param name="D1">D1</param>
		/// <param name="D2">D2</param>
		/// <returns></returns>
		public double[] FreRev(double[] D1, double[] D2){
			Dictionary<double, double> Dr = new Dictionary<double, double>();
			Dictionary<double, double> Dd = new Dictionary<double, double>();
			
			foreach(double V_ in D1){
				if(!Dr.ContainsKey(V_))
					Dr.Add(V_, 1);
				else
					Dr[V_] = Dr[V_]+1;
			}
			foreach(double V_ in D2){
				if(!Dr.ContainsKey(V_))
					Dr.Add(V_, 1);
				else
					Dr[V_] = Dr[V_]+1;
			}
			
			foreach(double V_ in Dr.Keys){
				// These are values that occur exactly once across both inputs.
				if(Dr[V_]==1)
					Dd.Add(V_, V_);
			}
			return ToArray(Dd,4);
		}
		
		/// <summary>
		/// AddRow
		/// </summary>
		/// <param name="D1">D1</param>
		/// <param name="D2">D2</param>
		/// <returns></returns>
		public double[,] AddRow(double[] D1,double[] D2){
			int Len = Math.Max(D1.Length,D2.Length);
			// The shorter row is padded with 0 up to the longer length.
			double[,] R = new double[2,Len];
			int i = 0;
			while(i<D1.Length){R[0,i] = D1[i];i++;}
			i = 0;
			while(i<D2.Length){R[1,i] = D2[i];i++;}
			return R;
		}
		
		/// <summary>
		/// AddCol
		/// </summary>
		/// <param name="D1">D1</param>
		/// <param name="D2">D2</param>
		/// <returns></returns>
		public double[] AddCol(double[] D1,double[] D2){
			double[] R = new double[D1.Length+D2.Length];
			int i = 0;
			for(int I=0;I<D1.Length;I++){
				R[i] = D1[I];
				i++;
			}
			for(int I=0;I<D2.Length;I++){
				R[i] = D2[I];
				i++;
			}
			return R;
		}
		
		/// <summary>
		/// Frequency
		/// </summary>
		/// <param name="DD">DD</param>
		/// <param name="SortType">SortType</param>
		/// <returns></returns>
		public double[,] Frequency(double[] DD, int SortType){
			Dictionary<double, double> sNo = new Dictionary<double, double>();
			foreach(double v in DD){
				// Each distinct value is mapped to the number of times it appears. The ordering is
				// left to Sort with SortType.
				if(sNo.ContainsKey(v)){sNo[v] = sNo[v]+1;}
				else sNo.Add(v,1);
			}
			return Sort(sNo, SortType);
		}
		
		/// <summary>
		/// Period
		/// </summary>
		/// <param name="DP">DP</param>
		/// <param name="DA">DA</param>
		/// <returns></returns>
		public int Period(double[] DP, out Dictionary<double, int[]> DA){
			Dictionary<double, int[]> Fr = new Dictionary<double, int[]>();
			Dictionary<int, int> Di = new Dictionary<int,int>();
			int Ci = 0;int Tm = 0;int Ps = 0;int[] Gaps;int j;
			foreach(double T in DP){
				// Each distinct value is scanned once. Repeats are skipped, so the work is
				// O(distinct × length).
				if(!Fr.ContainsKey(T)){
					Ci = 0;Tm=0;Ps=0;Di.Clear();
					foreach(double V1 in DP){
						// Di records, for each occurrence of T, the distance from the previous
						// occurrence. The first entry is the index of the first occurrence. For DP
						// {5,3,5,5} and T=5 this gives {0,2,1}.
						if(T==V1){
							Di.Add(Ci, Tm-Ps);
							Ps = Tm;
							Ci++;
						}
						Tm++;
					}
					Gaps = new int[Ci];
					for(j=0;j<Ci;j++){
						Gaps[j] = Di[j];
					}
					Fr.Add(T, Gaps);
				}				
			}	
			DA = Fr;
			// Tm ends as DP.Length, because every element is counted in the last full scan. Empty
			// input returns 0 with an empty dictionary.
			return Tm;
		}
		#endregion Matrix
	}
}
