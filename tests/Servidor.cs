using System.IO;
using System.Net;
using System.Net.Sockets;
using FarmaLogistic;
using PL_CargaEntregaCamion.Estaticas;

namespace PL_CargaEntregaCamion.Tests
{
    /// <summary>
    /// El stand-in FarmaLogistic en este proceso, en un puerto libre de 127.0.0.1; cada prueba lo
    /// reinicia con los datos de muestra (datos.xml) y apunta la configuracion del programa a el.
    /// </summary>
    static class Servidor
    {
        static FarmaLogistic.Servidor servidor;
        static string url;

        public static Datos Reiniciar()
        {
            string carpeta = Path.GetDirectoryName(typeof(Servidor).Assembly.Location);
            Datos datos = Datos.Cargar(Path.Combine(carpeta, "datos.xml"));
            if (servidor == null)
            {
                TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
                libre.Start();
                int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
                libre.Stop();
                servidor = new FarmaLogistic.Servidor("http://127.0.0.1:" + puerto + "/", new Servicio(datos));
                servidor.Iniciar();
                url = "http://127.0.0.1:" + puerto + "/FarmaLogistic.asmx";
            }
            servidor.Servicio.Datos = datos;
            Configuration.Tipoconexion = "WEBSERVICE";
            Configuration.RutaAplicacion = carpeta;
            Configuration.Urlmatriz = url;
            DataStatic.HojaRuta = null;
            DataStatic.EsModificar = false;
            DataStatic.ListCargaMovimiento = null;
            return datos;
        }

        /// <summary>Deja en DataStatic al chofer como lo deja el login.</summary>
        public static void Chofer(string cedula, string idChofer, string nombre, string idZona, string zona)
        {
            DataStatic.Usuario = cedula;
            DataStatic.CedulaChofer = cedula;
            DataStatic.IdChofer = idChofer;
            DataStatic.NombreChofer = nombre;
            DataStatic.IdZona = idZona;
            DataStatic.NombreZona = zona;
        }
    }
}
