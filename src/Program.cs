/*
 * Starts the application by running the f_main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace LightenXLS
{
    ///<summary>起動クラス</summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new f_main());
        }
    }
}
