/*
 * Holds the server address, connection mode and program folder as process-wide static values.
 * ReadConfigurations fills them, callers read them directly, and each one is null until it is
 * assigned.
 */
using System.Windows.Forms;

namespace PL_CargaEntregaCamion.Estaticas
{
    class Configuration
    {

        private static string urlmatriz;
        private static string tipoconexion;
        private static string rutaAplicacion;
        

        public static string Urlmatriz
        {
            get { return urlmatriz; }
            set { urlmatriz = value; }
        }

        public static string Tipoconexion
        {
            get { return tipoconexion; }
            set { tipoconexion = value; }
        }
        
        public static string RutaAplicacion
        {
            get { return rutaAplicacion; }
            set { rutaAplicacion = value; }
        }

        public Configuration()
        { 

        }

    }
}
