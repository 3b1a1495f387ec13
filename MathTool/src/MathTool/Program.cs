using System;
using System.Windows.Forms;

namespace MathTool
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。FrmStart is the splash form: it opens the last used screen and
        /// hides itself; closing a screen closes it through EndProc, which ends Application.Run.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmStart());
        }
    }
}
