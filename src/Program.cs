/*
 * Starts the program by running the main window's message loop on a single-threaded apartment
 * thread, as Windows Forms and COM-based controls require.
 */
using System;
using System.Windows.Forms;

namespace DORTATEC.Integration
{
    /// <summary>
    /// 程序入口
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// 打开主窗体
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.Run(new FormMain());
        }
    }
}
