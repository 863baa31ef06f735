using System;
using System.Windows.Forms;

namespace PL_CargaEntregaCamion
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            new Estaticas.ReadConfigurations();
            Application.Run(new frm_loguin());
        }
    }
}
