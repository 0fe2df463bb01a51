using System;
using System.Windows.Forms;

namespace FacturiLite
{
    static class Program
    {
        /// <summary>
        /// Punctul de intrare al programului.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new FacturiLite());
        }
    }
}
