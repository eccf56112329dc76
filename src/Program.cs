/*
 * Entry point that shows MainForm and runs its message loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace ChordManagerMobile
{
    static class Program
    {
        [MTAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
