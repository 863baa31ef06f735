/*
 * Builds the full path of the alert WAV file inside the configured application folder.
 */
using System;
using PL_CargaEntregaCamion.Estaticas;

namespace PL_CargaEntregaCamion.Sonidos
{
    public class TSonidos
    {
        public static String Alert
        {
            get
            {
                return ReadConfigurations.RutaAplicacion + "\\alert.WAV";
            }
        }
    }
}
