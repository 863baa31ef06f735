/*
 * Checks program start-up. ReadConfigurations must load settings from the program folder, and the
 * login against the in-process server must open the menu only for a driver with a zone and leave
 * that driver's ids in DataStatic.
 */
using System.IO;
using System.Windows.Forms;
using PL_CargaEntregaCamion.Estaticas;
using Xunit;

namespace PL_CargaEntregaCamion.Tests
{
    public class InicioTests
    {
        [Fact]
        public void ReadConfigurationsLeeElArchivoDeLaCarpetaDelPrograma()
        {
            // Running the constructor inside Correr gives it a UI thread, and the responder
            // returning false lets Pantalla close any screen it opens.
            Pantalla pantalla = Pantalla.Correr(() => new ReadConfigurations(), form => false);

            Assert.Empty(pantalla.Mensajes);
            // The fixed port 8085 differs from the random port Servidor picks, so this value comes
            // from the settings file, overwriting anything an earlier test left.
            Assert.Equal("http://127.0.0.1:8085/FarmaLogistic.asmx", Configuration.Urlmatriz);
            Assert.Equal("WEBSERVICE", Configuration.Tipoconexion);
            Assert.True(File.Exists(Path.Combine(Configuration.RutaAplicacion, "PL_CargaEntregaCamion.exe")));
        }

        [Fact]
        public void LoginAbreElMenuSoloParaUnChoferConZona()
        {
            Servidor.Reiniciar();

            Pantalla pantalla = Pantalla.Correr(() => new frm_loguin().ShowDialog(), form =>
            {
                if (!(form is frm_loguin)) return false;
                // The ids are unknown, known without a zone, and known with a zone. The first two
                // fail with a message and leave the login open; only the last opens frm_menu.
                foreach (string cedula in new[] { "999", "1700000001", "1712345678" })
                {
                    Pantalla.Control<TextBox>(form, "txtusuario").Text = cedula;
                    Pantalla.Invocar(form, "btnaceptar_Click");
                }
                Pantalla.Cerrar(form);
                return true;
            });

            Assert.Equal(new[] { "No existe el chofer seleccionado", "No existe una zona asignada al chofer [1700000001]" }, pantalla.Mensajes);
            Assert.Equal(new[] { "frm_loguin", "frm_menu" }, pantalla.Abiertas);
            Assert.Equal("10", DataStatic.IdChofer);
            Assert.Equal("5", DataStatic.IdZona);
            Assert.Equal("NORTE", DataStatic.NombreZona);
        }
    }
}
