/*
 * Starts the application by running Form1 as the main window.
 */
using System;
using System.Windows.Forms;

namespace plusWeightCalculator
{
    static class Program
    {        
        [MTAThread]
        static void Main()
        {     
            Application.Run(new Form1());
        }
    }
}
