/*
 * Constructing an instance reads Configurations.txt from the program's folder and stores the
 * server address and connection mode in the static Configuration values, so it must run before
 * those values are read.
 */
using System;

namespace PL_CargaEntregaCamion.Estaticas
{
    class ReadConfigurations
    {
        
        public ReadConfigurations()
        {
            string rutacarpeta = "";
            try
            {
                System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
                rutacarpeta = System.IO.Path.GetDirectoryName(asm.Location);

                System.IO.TextReader tr = System.IO.File.OpenText(rutacarpeta + "\\Configurations.txt");
                string sinput = tr.ReadToEnd();
                tr.Close();
                string[] saConfig;

                // The text is split on newline only, and the Trim below strips a trailing carriage
                // return, so both LF and CRLF files work.
                saConfig = sinput.Split('\n');

                // Each of the first two lines must be key=value, and the text between the first
                // and second '=' is kept, so "A=B" gives "B". Fewer lines or a missing '=' throws
                // here.
                Configuration.Urlmatriz = ((saConfig[0].Trim()).Split('='))[1];
                Configuration.Tipoconexion = ((saConfig[1].Trim()).Split('='))[1];

                Configuration.RutaAplicacion = rutacarpeta;
            }
            catch (Exception ex)
            {
                // On any failure the settings fall back to an empty address and LOCAL mode, and
                // RutaAplicacion is left unassigned.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                Configuration.Urlmatriz = "";
                Configuration.Tipoconexion = "LOCAL";
            }
        }

        public static string RutaAplicacion
        {
            get
            {
                return rutaAplicacion();
                
            }
        }

        private static string rutaAplicacion()
        {
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            string ruta = System.IO.Path.GetDirectoryName(asm.Location);
            return ruta;
        }
    }
}
