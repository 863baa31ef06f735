/*
 * Exercises the local SQLite store of the truck program. Each test resets the in-process server
 * with Servidor.Reiniciar and then works in a fresh temporary folder that holds only the schema
 * script, so each test builds its own database. One test runs route-sheet recovery twice and
 * checks that the stored rows are not duplicated. Another checks that a failing GuardarGuiaPDA
 * keeps the rows already saved. The third seeds drivers and zones straight into the database and
 * logs in with the LOCAL connection type.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using PL_CargaEntregaCamion.Carga;
using PL_CargaEntregaCamion.Estaticas;
using PL_Data;
using Xunit;

namespace PL_CargaEntregaCamion.Tests
{
    public class DataLocalTests
    {
        /// <summary>Una carpeta de programa nueva, con el esquema pero sin base.</summary>
        internal static string CarpetaNueva()
        {
            // The "N" format gives the GUID as 32 hex digits with no dashes, so each call gets its
            // own folder and no test sees another test's database.
            string carpeta = Path.Combine(Path.GetTempPath(), "plcarga-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(carpeta);
            // The script is copied from the current RutaAplicacion, so this must run while that
            // still points at the program folder that Servidor.Reiniciar sets. Only the script is
            // copied, not a database file.
            File.Copy(Path.Combine(Configuration.RutaAplicacion, "DataLocal.sql"), Path.Combine(carpeta, "DataLocal.sql"));
            return carpeta;
        }

        [Fact]
        public void RecuperarHojaRutaGuardaLasGuiasAbiertasSinDuplicarlas()
        {
            Servidor.Reiniciar();
            // This order is required: Reiniciar sets RutaAplicacion back to the test assembly
            // folder, and CarpetaNueva reads the script from there before the folder is replaced.
            Configuration.RutaAplicacion = CarpetaNueva();

            // Two identical imports check that repeating a recovery does not add rows. Each pass
            // must still report success and open frm_carga.
            for (int vez = 0; vez < 2; vez++)
            {
                // The responder declines frm_carga by returning false, so Pantalla closes it and
                // ShowDialog can return.
                Pantalla pantalla = Pantalla.Correr(() => new frm_recuperarhojaruta().ShowDialog(), form =>
                {
                    if (!(form is frm_recuperarhojaruta)) return false;
                    Pantalla.Leer(form, "txtchofer", "1798765432");
                    Pantalla.Invocar(form, "btnProcesar_Click");
                    return true;
                });
                Assert.Equal(new[] { "Los datos se han importado correctamente, esta listo para entregar..." }, pantalla.Mensajes);
                Assert.Contains("frm_carga", pantalla.Abiertas);
            }

            // A new DataLocal over the same folder reads back what the screens wrote.
            DataLocal data = new DataLocal(Configuration.RutaAplicacion);
            DataTable guias = data.EjecutarSql("SELECT g_cod, g_estado, g_placa, tg_estado_pda FROM TRST_GUIA");
            // SQLite returns integer columns as long, hence 4L.
            Assert.Equal(new object[] { 4L, "E", "PCC-5678", "A" }, guias.Rows[0].ItemArray);
            Assert.Equal(1, guias.Rows.Count);
            DataTable detalle = data.EjecutarSql("SELECT g_cod, trst_mov, tgd_nombre_cliente FROM TRST_GUIADET");
            Assert.Equal(new object[] { 4L, "111", "FARMACIA QUITUMBE" }, detalle.Rows[0].ItemArray);
            Assert.Equal(1, detalle.Rows.Count);
            DataTable transporte = data.EjecutarSql("SELECT g_cod, tgt_placa, tgt_zona FROM PL_TrstGuiaTransporte");
            Assert.Equal(new object[] { 4L, "PCC-5678", "6" }, transporte.Rows[0].ItemArray);
            Assert.Equal(1, transporte.Rows.Count);
            // The import also leaves the zone of the route in DataStatic.IdZona.
            Assert.Equal("6", DataStatic.IdZona);

            // The second reading replaces the known driver with an id that has no data, so the
            // message comes from that id. The responder returns true, so it must close the form
            // itself to end the dialog.
            Pantalla desconocido = Pantalla.Correr(() => new frm_recuperarhojaruta().ShowDialog(), form =>
            {
                if (!(form is frm_recuperarhojaruta)) return false;
                Pantalla.Leer(form, "txtchofer", "1798765432");
                Pantalla.Leer(form, "txtchofer", "999");
                Pantalla.Invocar(form, "btnProcesar_Click");
                Pantalla.Cerrar(form);
                return true;
            });
            Assert.Equal(new[] { "No existen datos por procesar, verifique e intente nuevamente..." }, desconocido.Mensajes);
        }

        [Fact]
        public void GuardarGuiaPDAConErrorNoCambiaNada()
        {
            Servidor.Reiniciar();
            DataLocal data = new DataLocal(CarpetaNueva());
            DataSet inicial = new DataSet();
            DataTable guia = inicial.Tables.Add("TRST_GUIA");
            guia.Columns.Add("g_cod", typeof(long));
            guia.Rows.Add(7L);
            Assert.Equal("OK", data.GuardarGuiaPDA(new DataSet(), inicial));

            DataTable borrar = data.EjecutarSql("SELECT * FROM TRST_GUIA WHERE g_cod = 7");
            // The table is renamed so that the delete set names the same table as the other sets.
            borrar.TableName = "TRST_GUIA";
            // Rows read from the database are only marked Deleted, so they stay in the table and
            // carry that state.
            foreach (DataRow fila in borrar.Rows) fila.Delete();
            DataSet eliminar = new DataSet();
            eliminar.Tables.Add(borrar);
            DataSet guardar = new DataSet();
            // The table has no column with this name, so the insert fails.
            guardar.Tables.Add("TRST_GUIA").Columns.Add("columna_que_no_existe");
            guardar.Tables[0].Rows.Add("x");

            Assert.NotEqual("OK", data.GuardarGuiaPDA(eliminar, guardar));
            Assert.Equal(1, data.EjecutarSql("SELECT g_cod FROM TRST_GUIA WHERE g_cod = 7").Rows.Count);
        }

        [Fact]
        public void LoginLocalBuscaAlChoferEnLaBaseDelPda()
        {
            Servidor.Reiniciar();
            string carpeta = CarpetaNueva();
            // Building DataLocal creates DataLocal.db with its tables, which the test then fills
            // directly.
            new DataLocal(carpeta);
            using (SqliteConnection conexion = new SqliteConnection("Data Source=" + Path.Combine(carpeta, "DataLocal.db")))
            {
                conexion.Open();
                // Driver 10 is linked only to zone 5, NORTE. Zone 4 exists but is not linked, so
                // the zone name must come through ZONAS_CHOFER.
                new SqliteCommand("INSERT INTO CHOFERES VALUES (10, '1712345678', 'JUAN PEREZ'); INSERT INTO ZONAS VALUES (4, 'SUR'); INSERT INTO ZONAS VALUES (5, 'NORTE'); INSERT INTO ZONAS_CHOFER VALUES (5, 10);", conexion).ExecuteNonQuery();
            }
            // Both values are set after Reiniciar, because Reiniciar resets them to WEBSERVICE and
            // the assembly folder.
            Configuration.Tipoconexion = "LOCAL";
            Configuration.RutaAplicacion = carpeta;

            Pantalla pantalla = Pantalla.Correr(() => new frm_loguin().ShowDialog(), form =>
            {
                if (!(form is frm_loguin)) return false;
                // 1798765432 has server data (the recovery test uses it) but no local row. It must
                // fail, which shows the login reads the local database.
                foreach (string cedula in new[] { "1798765432", "1712345678" })
                {
                    Pantalla.Control<TextBox>(form, "txtusuario").Text = cedula;
                    Pantalla.Invocar(form, "btnaceptar_Click");
                }
                Pantalla.Cerrar(form);
                return true;
            });

            Assert.Equal(new[] { "No existe el chofer seleccionado" }, pantalla.Mensajes);
            Assert.Equal(new[] { "frm_loguin", "frm_menu" }, pantalla.Abiertas);
            Assert.Equal("NORTE", DataStatic.NombreZona);

            Pantalla carga = Pantalla.Correr(() => new frm_carga().ShowDialog(), form =>
            {
                if (!(form is frm_carga)) return false;
                // The reading FA150C1 is reported as movement FA150, so the trailing C1 is dropped
                // before the lookup.
                Pantalla.Leer(form, "txtmovimiento", "FA150C1");
                Pantalla.Cerrar(form);
                return true;
            });
            Assert.Equal(new[] { "No se puede consultar el movimiento [FA150]...." }, carga.Mensajes);
        }
    }
}
