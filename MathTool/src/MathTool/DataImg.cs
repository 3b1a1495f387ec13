using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MathTool
{
    public class DataImg
    {

        private Dictionary<int, double> value = new Dictionary<int, double>();
        public Dictionary<int, double> Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public string Title="";
        public string Info="";
        public Color color = Color.Red;
        public int GridText = 1;
        public bool Show = true;
        /// <summary>
        /// Max and Min are set by DrawImg.Data from all the series' points.
        /// </summary>
        public double Max = 0;
        public double Min = 0;
    }
}
