/*
 * Turns a Dictionary<double, double> into plain arrays: either a two-column key/value table sorted
 * by value or by key in either direction, or a flat array of only the keys or only the values. A
 * second ToArray overload parses a comma- or semicolon-separated string of numbers into doubles.
 * The methods share no state and can be called in any order on one instance.
 */
using System; 
using System.Collections.Generic; 

namespace Matrix
{
    public class Func
    {
        //排序函数 功能：按索引指定的方式对数据字典的数据进行排序
        //参数：Dict：字典 SortType：排序方式：1：按数值降序 2：按数值升序 3：按键降序 4：按键升序
        //返回：二维数组double[n,2]
        public double[,] Sort(Dictionary<double, double> Dict, int SortType)
        {
            // Rows are filled in the dictionary's enumeration order, so an unsorted result keeps
            // that order.
            int n = Dict.Count; int l = 0; double[,] Arr = new double[n, 2];//声明数组
            foreach (double Key in Dict.Keys)//把字典的数据转化为二维数组
            {
                Arr[l, 0] = Key;//键存入第一列
                Arr[l, 1] = Dict[Key];//值存入第二列
                l += 1;//指向下一行
            }
            switch (SortType)//分类讨论，4种排序方式
            {
                case 1://按数值降序
                    // Exchange sort: each later row with a larger value is swapped into row i, so
                    // after pass i, row i holds the largest remaining value. For values 2,5,3,
                    // pass 0 swaps 5 to the top to give 5,2,3, and pass 1 swaps 3 above 2 to give
                    // 5,3,2. Key and value move together, so each pair stays matched.
                    for (int i = 0; i < n - 1; i++)//交换排序法
                    {
                        for (int j = i + 1; j < n; j++)//扫描待排序数据
                        {
                            // The comparison is strict, so equal values are not swapped with each
                            // other, though later swaps can still reorder them.
                            if (Arr[j, 1] > Arr[i, 1])//如果后面的数值更大则交换
                            {
                                double key = Arr[j, 0], value = Arr[j, 1];
                                Arr[j, 0] = Arr[i, 0]; Arr[j, 1] = Arr[i, 1];
                                Arr[i, 0] = key; Arr[i, 1] = value;
                            }
                        }
                    }//排序完成
                    return Arr;
                case 2://按数值升序
                    for (int i = 0; i < n - 1; i++)//交换排序法
                    {
                        for (int j = i + 1; j < n; j++)//扫描待排序数据
                        {
                            if (Arr[j, 1] < Arr[i, 1])//如果后面的数值更小则交换
                            {
                                double key = Arr[j, 0], value = Arr[j, 1];
                                Arr[j, 0] = Arr[i, 0]; Arr[j, 1] = Arr[i, 1];
                                Arr[i, 0] = key; Arr[i, 1] = value;
                            }
                        }
                    }//排序完成
                    return Arr;
                case 3://按键降序
                    for (int i = 0; i < n - 1; i++)//交换排序法
                    {
                        for (int j = i + 1; j < n; j++)//扫描待排序数据
                        {
                            // Dictionary keys are unique, so the key sorts in cases 3 and 4 never
                            // meet ties.
                            if (Arr[j, 0] > Arr[i, 0])//如果后面的键更大则交换
                            {
                                double key = Arr[j, 0], value = Arr[j, 1];
                                Arr[j, 0] = Arr[i, 0]; Arr[j, 1] = Arr[i, 1];
                                Arr[i, 0] = key; Arr[i, 1] = value;
                            }
                        }
                    }//排序完成
                    return Arr;
                case 4://按键升序
                    for (int i = 0; i < n - 1; i++)//交换排序法
                    {
                        for (int j = i + 1; j < n; j++)//扫描待排序数据
                        {
                            if (Arr[j, 0] < Arr[i, 0])//如果后面的键更小则交换
                            {
                                double key = Arr[j, 0], value = Arr[j, 1];
                                Arr[j, 0] = Arr[i, 0]; Arr[j, 1] = Arr[i, 1];
                                Arr[i, 0] = key; Arr[i, 1] = value;
                            }
                        }
                    }//排序完成
                    return Arr;
                // Any SortType other than 1 to 4 returns the rows unsorted, in enumeration order.
                default://未收录的排序方式，直接返回
                    return Arr;
            }
        }

        //选择组合函数 功能：从字典Dict中把所有的键或值提取出来组成一维数组返回
        //参数：Type选择方式，0=键 其他=值
        //返回：一维数组double [m]
        public double[] ToArray(Dictionary<double, double> Dict, int Type)
        {
            int m = Dict.Count; int k = 0; double[] p = new double[m];//声明变量
            // Any Type other than 0, including negative numbers, selects the values.
            if (Type == 0)//如果是选择键
            {
                foreach (double Key in Dict.Keys)//遍历字典中的所有键
                {
                    p[k] = Key; k += 1;
                }
            }
            else
            {
                foreach (double Value in Dict.Values)//遍历字典中的所有值
                {
                    p[k] = Value; k += 1;
                }
            }
            return p;
        }

        //字符串解析函数 功能：解析 , ; 分割的数字列表组成一维数组返回
        //参数：String s 待解析字符
        //返回：一维数组double [m]
        public double[] ToArray(String s)
        {
            char[] SepList = new char[2] { ',', ';' };
            String[] Cha = s.Split(SepList);
            int Len = Cha.Length; double[] Arr = new double[Len];
            for (int i=0;i<Len;i++)
            {
                // Parsing follows the current culture, so a decimal comma in a number would clash
                // with the ',' separator.
                Arr[i] = Convert.ToDouble(Cha[i]);
            }
            return Arr;
        }
    }
}
