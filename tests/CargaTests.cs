/*
 * Drives the truck-loading screens end to end. Each test calls Servidor.Reiniciar for fresh
 * in-memory Datos, sets up a chofer, and runs a form under Pantalla.Correr with a responder that
 * reads barcodes and invokes handlers on whichever form appears. Pantalla.Correr gives back the
 * names of the opened forms in Abiertas and the messages shown in Mensajes. Assertions check those
 * lists and what Servicio stored in Datos: guide headers, detail, transport and error rows. A
 * barcode joins movement type, number and container, so FA120C9 is type FA, movement 120,
 * container C9.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarmaLogistic;
using PL_CargaEntregaCamion.Carga;
using PL_CargaEntregaCamion.Carga.Provincia;
using PL_CargaEntregaCamion.Carga.Quito;
using PL_CargaEntregaCamion.Estaticas;
using Xunit;

namespace PL_CargaEntregaCamion.Tests
{
    /// <summary>
    /// The tests share static state (DataStatic, Configuration.RutaAplicacion and the server's
    /// Datos), so each one starts with Servidor.Reiniciar and sets the DataStatic values its first
    /// form needs.
    /// </summary>
    public class CargaTests
    {
        /// <summary>Desde el menu pulsa el boton y responde a las pantallas con el responder dado.</summary>
        static Pantalla DesdeMenu(string boton, System.Func<Form, bool> responder)
        {
            return Pantalla.Correr(() => new frm_menu().ShowDialog(), form =>
            {
                // Any form other than the menu goes to the test's responder, and its bool answer
                // is handed back to Pantalla unchanged.
                if (!(form is frm_menu)) return responder(form);
                Pantalla.Control<Button>(form, boton).PerformClick();
                // Closing the menu once the click handler returns ends its ShowDialog, which lets
                // Pantalla.Correr finish.
                Pantalla.Cerrar(form);
                return true;
            });
        }

        static void Autorizar(Form form, string usuario, string clave, string menu)
        {
            // Both boxes are filled before the handler runs because it reads them; Servicio's
            // Autenticate accepts only a Nombre and Clave pair found in Datos.Usuarios.
            Pantalla.Control<TextBox>(form, "txtusuario").Text = usuario;
            Pantalla.Control<TextBox>(form, "txtclave").Text = clave;
            Pantalla.Invocar(form, menu);
        }

        /// <summary>La columna dada de lo que muestra la grilla (una DataTable o una DataView).</summary>
        static string[] Columna(object form, string grilla, string columna)
        {
            object origen = Pantalla.Control<DataGrid>(form, grilla).DataSource;
            // DataSource may be a DataView or a DataTable; a table is read through its
            // DefaultView, so both cases yield DataRowView rows.
            DataView vista = origen as DataView ?? ((DataTable)origen).DefaultView;
            // Each cell goes through ToString, so a DBNull cell comes back as an empty string.
            return vista.Cast<DataRowView>().Select(fila => fila[columna].ToString()).ToArray();
        }

        /// <summary>Deja en DataStatic al chofer 1712345678 con lo que elige en frm_datoscarga.</summary>
        static void JuanPerez(string idZona, string zona)
        {
            Servidor.Chofer("1712345678", "10", "JUAN PEREZ", idZona, zona);
            // These are the rest of what frm_datoscarga would choose, written directly so the
            // carga screens can be opened without it.
            DataStatic.IdPropietario = "P1"; DataStatic.NombrePropietario = "TRANSPORTES ANDINOS";
            DataStatic.IdVehiculo = "20"; DataStatic.Placa = "PBA-1234";
        }

        /// <summary>Deja en DataStatic al chofer 1798765432, con la guia 4 abierta, y le da un vehiculo.</summary>
        static void PedroLopezConVehiculo(Datos datos)
        {
            // getVehiculo matches vehicles by Cedula, so without this row frm_datoscarga stops
            // with the no-vehicle message.
            datos.Vehiculos.Add(new Vehiculo { Codigo = "21", Placa = "PCC-5678", Cedula = "1798765432" });
            Servidor.Chofer("1798765432", "11", "PEDRO LOPEZ", "6", "SUR");
        }

        [Fact]
        public void QuitoAbreLaCargaConLoElegidoYLosTotalesDeLaZona()
        {
            Servidor.Reiniciar();
            Servidor.Chofer("1712345678", "10", "JUAN PEREZ", "5", "NORTE");
            string[] totales = null;

            Pantalla pantalla = DesdeMenu("btnQuito", form =>
            {
                if (form is frm_datoscarga)
                    Pantalla.Invocar(form, "miaceptar_Click");
                else if (form is frm_cargaquito)
                {
                    totales = new[] { "lblcajatotal", "lblfundatotal", "lblpacatotal", "lblcertificadocaja", "lblcertificadofunda" }
                        .Select(nombre => Pantalla.Control<Label>(form, nombre).Text).ToArray();
                    Pantalla.Cerrar(form);
                }
                else return false;
                return true;
            });

            Assert.Equal(new[] { "frm_menu", "frm_datoscarga", "frm_cargaquito" }, pantalla.Abiertas);
            // The labels in order are total cajas, fundas and pacas, then certificado cajas and
            // fundas. TotalesQuito counts C, F and P containers of LISTO QUITO movements of zone 5
            // that no guide detail holds, and the certificado figures over zone 5 movements still
            // in CERTIFICADO.
            Assert.Equal(new[] { "3", "1", "1", "2", "1" }, totales);
            Assert.Equal(new[] { "P1", "TRANSPORTES ANDINOS", "20", "PBA-1234", "5" },
                new[] { DataStatic.IdPropietario, DataStatic.NombrePropietario, DataStatic.IdVehiculo, DataStatic.Placa, DataStatic.IdZona });
            // With nothing pending for this chofer, HojaRuta stays null and EsModificar false; in
            // CargaContinuaLaGuiaPendienteDelChofer, guide 4 makes EsModificar true.
            Assert.Null(DataStatic.HojaRuta);
            Assert.False(DataStatic.EsModificar);
        }

        [Fact]
        public void DatosCargaAvisaSinVehiculoYCuandoNoHayNadaQueCargar()
        {
            // The Datos from Reiniciar is kept so a vehicle can be added between the two runs; the
            // second run depends on the service reading this same instance.
            Datos datos = Servidor.Reiniciar();
            Servidor.Chofer("1798765432", "11", "PEDRO LOPEZ", "6", "SUR");
            System.Func<Form, bool> aceptar = form =>
            {
                if (!(form is frm_datoscarga)) return false;
                Pantalla.Invocar(form, "miaceptar_Click");
                Pantalla.Cerrar(form);
                return true;
            };

            // With no Vehiculo row for this chofer's cedula, the Quito path ends on frm_datoscarga
            // with this one message.
            Assert.Equal(new[] { "No existe un vehículo asignado al chofer..." }, DesdeMenu("btnQuito", aceptar).Mensajes);

            datos.Vehiculos.Add(new Vehiculo { Codigo = "21", Placa = "PCC-5678", Cedula = "1798765432" });
            Pantalla provincia = DesdeMenu("btnProvincia", aceptar);
            // With a vehicle, provincia work is looked up: CargaProvincia lists only LISTO
            // PROVINCIA movements in the chofer's zones that no detail row holds, and none qualify
            // for this chofer.
            Assert.Equal(new[] { "No hay movimientos por procesar..." }, provincia.Mensajes);
        }

        [Fact]
        public void QuitoContinuaLaGuiaAbiertaDelChofer()
        {
            Datos datos = Servidor.Reiniciar();
            PedroLopezConVehiculo(datos);

            Pantalla pantalla = DesdeMenu("btnQuito", form =>
            {
                if (form is frm_datoscarga)
                {
                    // The chofer already has guide 4 open, and frm_datoscarga shows it before
                    // accepting.
                    Assert.Equal("4", Pantalla.Control<Label>(form, "lblhojaruta").Text);
                    Pantalla.Invocar(form, "miaceptar_Click");
                }
                else if (form is frm_cargaquito)
                {
                    Pantalla.Leer(form, "txtmovimiento", "FA150C1");
                    Pantalla.Leer(form, "txtmovimiento", "FA150F1");
                    Pantalla.Invocar(form, "menuItem2_Click");
                }
                else if (form is frm_autorizacionfinguia)
                    Autorizar(form, "jlogistica", "1234", "mifinalizar_Click");
                else return false;
                return true;
            });

            // Guardar keeps a header's g_cod when it is above zero, so continuing guide 4 returns
            // 4 and adds no guide, hence a count of 2. Movement 111 is not read here, so it was
            // already in guide 4's detail.
            Assert.Contains("La guía se ha guardado correctamente, el número asignado es [4]...", pantalla.Mensajes);
            Assert.Equal(new[] { "111", "150" }, datos.Detalles.Where(d => d.g_cod == 4).Select(d => d.trst_mov));
            Assert.Equal(2, datos.Guias.Count);
        }

        [Fact]
        public void UnaLecturaEquivocadaAutorizadaViajaConLaGuia()
        {
            Datos datos = Servidor.Reiniciar();
            JuanPerez("5", "NORTE");
            int autorizaciones = 0;

            Pantalla pantalla = Pantalla.Correr(() => new frm_cargaquito().ShowDialog(), form =>
            {
                if (form is frm_cargaquito)
                {
                    Pantalla.Leer(form, "txtmovimiento", "FA121C1");
                    Pantalla.Leer(form, "txtmovimiento", "FA120C9");
                    Pantalla.Leer(form, "txtmovimiento", "FA120C8");
                    Pantalla.Invocar(form, "menuItem2_Click");
                }
                else if (form is frm_autorizacionentregaerror)
                {
                    // Only the first opening of the error screen is answered. Any later opening
                    // gets false, and only the C9 reading ends up in Datos.Errores.
                    if (autorizaciones++ > 0)
                        return false;
                    Assert.Equal("120C9,", Pantalla.Control<Label>(form, "lblmovimiento").Text);
                    // The wrong clave first makes Autenticate return its incorrect-credentials
                    // text, which is asserted in Mensajes; the second try on the same form uses
                    // the right clave.
                    Autorizar(form, "jlogistica", "mala", "miautorizar_Click");
                    Autorizar(form, "jlogistica", "1234", "miautorizar_Click");
                }
                else if (form is frm_autorizacionfinguia)
                    Autorizar(form, "jlogistica", "1234", "mifinalizar_Click");
                else return false;
                return true;
            });

            Assert.Contains("El usuario o la clave son incorrectos...", pantalla.Mensajes);
            // A new guide takes the highest g_cod plus one, so number 5 means the existing guides
            // end at 4.
            Assert.Contains("La guía se ha guardado correctamente, el número asignado es [5]...", pantalla.Mensajes);
            Assert.Equal(2, pantalla.Abiertas.Count(nombre => nombre == "frm_autorizacionentregaerror"));
            PL.Entities.PLGuiaCamionErrores error = Assert.Single(datos.Errores);
            // Guardar writes the saved guide number into gce_codigo_guia; the other fields come
            // from the barcode split into movement, type and container, plus the authorizing user.
            Assert.Equal(new object[] { 5, "120", "FA", "C9,", "jlogistica" },
                new object[] { error.gce_codigo_guia, error.gce_movimiento, error.gce_tipo, error.gce_contenedor, error.gce_usuario_logistica });
        }

        [Fact]
        public void RecuperarHojaRutaYCerrarLaGuiaDeLoLeido()
        {
            Datos datos = Servidor.Reiniciar();
            // Points Configuration.RutaAplicacion at a new folder from DataLocalTests.CarpetaNueva
            // before the recovery screen runs.
            Configuration.RutaAplicacion = DataLocalTests.CarpetaNueva();

            Pantalla pantalla = DesdeMenu("btncargahojaruta", form =>
            {
                if (form is frm_recuperarhojaruta)
                {
                    Pantalla.Leer(form, "txtchofer", "1798765432");
                    // getHojaRutaCarga maps the typed cedula to chofer codes and returns those
                    // choferes' guides still in estado E.
                    Pantalla.Invocar(form, "btnProcesar_Click");
                }
                else if (form is frm_carga)
                {
                    Pantalla.Leer(form, "txtmovimiento", "FA150C1");
                    Pantalla.Leer(form, "txtmovimiento", "FA150F1");
                    Pantalla.Invocar(form, "mi_cerrarguia_Click");
                }
                else return false;
                return true;
            });

            Assert.Equal(new[] { "frm_menu", "frm_recuperarhojaruta", "frm_carga" }, pantalla.Abiertas);
            Assert.Equal("La guía se ha guardado correctamente, el número asignado es [5]...", pantalla.Mensajes.Last());
            // Two containers of 150 are read, but only one detail row remains, because
            // AgregarDetalle replaces any row with the same guide, movement and transaction.
            Assert.Equal("150", Assert.Single(datos.Detalles, d => d.g_cod == 5).trst_mov);
            // Guardar replaces a guide's transport rows only when the call brings some, so this
            // single row with zone 6 is what the close sent.
            Assert.Equal("6", Assert.Single(datos.Transportes, t => t.g_cod == 5).tgt_zona);
        }

        [Fact]
        public void ProvinciaLeidaCompletaSeFinalizaConSuEstado()
        {
            Datos datos = Servidor.Reiniciar();
            Servidor.Chofer("1712345678", "10", "JUAN PEREZ", "7", "AMBATO");

            Pantalla pantalla = DesdeMenu("btnProvincia", form =>
            {
                if (form is frm_datoscarga)
                    Pantalla.Invocar(form, "miaceptar_Click");
                else if (form is frm_cargaprovincia)
                {
                    // The total of 3 is the three containers read next: C1 and F1 of 140 and C1 of
                    // 141.
                    Assert.Equal("3", Pantalla.Control<Label>(form, "lbltotal").Text);
                    foreach (string codigo in new[] { "FA140C1", "FA140F1", "FA141C1" })
                        Pantalla.Leer(form, "txtmovimiento", codigo);
                    Pantalla.Invocar(form, "miFinalizar_Click");
                }
                else if (form is frm_mensajecarga)
                    Pantalla.Invocar(form, "btncontinuar_Click");
                else return false;
                return true;
            });

            Assert.Equal(new[] { "frm_menu", "frm_datoscarga", "frm_cargaprovincia", "frm_mensajecarga" }, pantalla.Abiertas);
            Assert.Equal("Los datos se han guardado correctamente...", pantalla.Mensajes.Last());
            // Provincia saves use tipoRuta 2, which reuses the chofer's open type 2 guide or
            // creates one. Estado C leaves the guide out of every query that asks for E.
            Guia guia = Assert.Single(datos.Guias, g => g.Tipo == 2);
            Assert.Equal("C", guia.Cabecera.g_estado);
            // There is one detail row per movement, not one per container.
            Assert.Equal(new[] { "140", "141" }, datos.Detalles.Where(d => d.g_cod == guia.Cabecera.g_cod).Select(d => d.trst_mov));
        }

        [Fact]
        public void QuitoMuestraLosPendientesDeCertificadoPickingYLectura()
        {
            Servidor.Reiniciar();
            JuanPerez("5", "NORTE");
            // Five slots for the grids of the three pending screens, in the order asserted at the
            // end.
            string[][] vistos = new string[5][];

            Pantalla.Correr(() => new frm_cargaquito().ShowDialog(), form =>
            {
                if (form is frm_cargaquito)
                {
                    // Reading FA121C1 takes 121 out of the unread list, which then shows 120 and
                    // 122.
                    Pantalla.Leer(form, "txtmovimiento", "FA121C1");
                    foreach (string boton in new[] { "btncertificado_Click", "btnpicking_Click", "linkLabel1_Click" })
                        Pantalla.Invocar(form, boton);
                    Pantalla.Cerrar(form);
                    return true;
                }
                if (form is frm_pendientescertificado)
                    vistos[0] = Columna(form, "dgcertificado", "Movimiento");
                else if (form is frm_pendientespicking)
                {
                    vistos[1] = Columna(form, "dgImpresos", "Movimiento");
                    vistos[2] = Columna(form, "dgImpresos", "Usuario");
                    vistos[3] = Columna(form, "dgNoimpresos", "Movimiento");
                }
                else if (form is frm_pendientesinleer)
                    vistos[4] = Columna(form, "dgmovimientos", "Movimiento");
                // Each pending screen gets false after its grids are read, the same answer a
                // responder gives a form it does not expect.
                return false;
            });

            Assert.Equal(new[] { new[] { "FA130" }, new[] { "FA131" }, new[] { "mgarcia" }, new[] { "FA132" }, new[] { "120", "122" } }, vistos);
        }

        [Fact]
        public void QuitoActualizarGuardaLoLeidoEnLaGuiaAbiertaYLoQuitaDeLaLista()
        {
            Datos datos = Servidor.Reiniciar();
            JuanPerez("5", "NORTE");
            string[] lista = null;
            string[] cajas = null;

            Pantalla pantalla = Pantalla.Correr(() => new frm_cargaquito().ShowDialog(), form =>
            {
                if (!(form is frm_cargaquito)) return false;
                Pantalla.Leer(form, "txtmovimiento", "FA121C1");
                // This saves the reading so far: 121 goes to guide 5 and drops out of
                // DataStatic.ListCargaMovimiento.
                Pantalla.Invocar(form, "menuItem1_Click");
                lista = DataStatic.ListCargaMovimiento.Select(m => m.Movimiento).ToArray();
                // con 120 leido a medias no se guarda nada: los totales no cambian
                Pantalla.Leer(form, "txtmovimiento", "FA120C1");
                Pantalla.Invocar(form, "menuItem1_Click");
                // Read after the refused update: 3 cajas in total, 2 read (121C1 and 120C1) and 1
                // pending.
                cajas = new[] { "lblcajatotal", "lblcajaleida", "lblcajapendiente" }.Select(nombre => Pantalla.Control<Label>(form, nombre).Text).ToArray();
                Pantalla.Cerrar(form);
                return true;
            });

            Assert.Equal("121", Assert.Single(datos.Detalles, d => d.g_cod == 5).trst_mov);
            Assert.Equal(new[] { "120", "122" }, lista);
            Assert.Equal(new[] { "No se puede actualizar, existen moviminetos sin leer totalmente..." }, pantalla.Mensajes);
            Assert.Equal(new[] { "3", "2", "1" }, cajas);
        }

        [Fact]
        public void ProvinciaFinalizadaSinCompletarGuardaLoLeidoAMediasConSuError()
        {
            Datos datos = Servidor.Reiniciar();
            JuanPerez("7", "AMBATO");

            // Set only when frm_mensajecarga appears, so after the second run it holds that run's
            // text.
            string mensaje = null;
            // The same flow runs with different readings. Each call opens frm_cargaprovincia
            // afresh and authorizes any reading error with the valid credentials.
            System.Func<string[], Pantalla> finalizar = codigos => Pantalla.Correr(() => new frm_cargaprovincia().ShowDialog(), form =>
            {
                if (form is frm_cargaprovincia)
                {
                    foreach (string codigo in codigos)
                        Pantalla.Leer(form, "txtmovimiento", codigo);
                    Pantalla.Invocar(form, "miFinalizar_Click");
                }
                else if (form is frm_autorizacionentregaerror)
                    Autorizar(form, "jlogistica", "1234", "miautorizar_Click");
                else if (form is frm_mensajecarga)
                {
                    mensaje = Pantalla.Control<Label>(form, "lblmensaje").Text;
                    Pantalla.Invocar(form, "btncontinuar_Click");
                }
                else return false;
                return true;
            });

            Pantalla pantalla = finalizar(new[] { "FA141C1", "FA140C1", "FA140C9" });
            Assert.Equal("Los datos se han guardado correctamente...", pantalla.Mensajes.Last());
            Guia guia = Assert.Single(datos.Guias, g => g.Tipo == 2);
            PL.Entities.TrstGuiaDet detalle = Assert.Single(datos.Detalles, d => d.trst_mov == "140");
            // Movement 140, read with C1 and a wrong C9, is saved on the type 2 guide with
            // tgd_estado_movimiento F, beside the C9 error row that carries the same guide number.
            Assert.Equal(new object[] { guia.Cabecera.g_cod, "F" }, new object[] { detalle.g_cod, detalle.tgd_estado_movimiento });
            PL.Entities.PLGuiaCamionErrores error = Assert.Single(datos.Errores);
            Assert.Equal(new object[] { guia.Cabecera.g_cod, "140", "C9,", "jlogistica" }, new object[] { error.gce_codigo_guia, error.gce_movimiento, error.gce_contenedor, error.gce_usuario_logistica });

            // sin ningun bulto leido tambien se finaliza sin completar, con su error
            datos = Servidor.Reiniciar();
            // datos now refers to the Datos from the second Reiniciar, so the Single below sees
            // only this run's error.
            finalizar(new[] { "FA140C9" });
            Assert.Equal("Se ha finalizado sin completar la lectura de bultos de PEDIDOS, TRASPASOS, CONSUMO y VALIJA.", mensaje);
            Assert.Equal("140", Assert.Single(datos.Errores).gce_movimiento);
        }

        [Fact]
        public void CargaContinuaLaGuiaPendienteDelChofer()
        {
            Datos datos = Servidor.Reiniciar();
            PedroLopezConVehiculo(datos);

            // btnCarga leads through the same frm_datoscarga step to frm_carga rather than the
            // Quito screen.
            Pantalla pantalla = DesdeMenu("btnCarga", form =>
            {
                if (form is frm_datoscarga)
                {
                    Assert.Equal("4", Pantalla.Control<Label>(form, "lblhojaruta").Text);
                    Pantalla.Invocar(form, "miaceptar_Click");
                }
                else if (form is frm_carga)
                {
                    Pantalla.Leer(form, "txtmovimiento", "FA150C1");
                    Pantalla.Leer(form, "txtmovimiento", "FA150F1");
                    Pantalla.Invocar(form, "mi_cerrarguia_Click");
                }
                else return false;
                return true;
            });

            Assert.Equal(new[] { "frm_menu", "frm_datoscarga", "frm_carga" }, pantalla.Abiertas);
            Assert.Equal(new[] { "La guía se ha guardado correctamente, el número asignado es [4]..." }, pantalla.Mensajes);
            // The chofer had guide 4 pending, so this load counts as a modification and saves back
            // into guide 4.
            Assert.True(DataStatic.EsModificar);
            Assert.Equal(new[] { "111", "150" }, datos.Detalles.Where(d => d.g_cod == 4).Select(d => d.trst_mov));
        }
    }
}
