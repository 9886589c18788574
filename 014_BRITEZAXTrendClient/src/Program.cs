using System;
using System.Windows.Forms;

namespace BRITEZA.XTrend.Client
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form { Text = "XTrend" });
        }
    }
}
