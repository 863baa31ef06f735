/*
 * Runs the truck-loading scan screen for one zone and driver, keeping all counts and the movement
 * list in the shared static Estaticas.DataStatic. On load it fetches per-type totals and the
 * driver's movement list through Proxy.DataProxy. Each barcode entered with Enter is split into a
 * movement code and a container token. The token is struck from that movement's pending string,
 * and the read and remaining labels are updated. Wrong or repeated scans sound an alert, and if a
 * logistics user authorizes them they are recorded in guiaerror. When boxes, sleeves and bales are
 * all read, the completed movements are sent back as route-sheet XML and the lists are reloaded;
 * Finalizar passes the error list to a summary dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using PL.Entities;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data;
using PL_CargaEntregaCamion.Sonidos;
using PL_CargaEntregaCamion.Proxy;
using PL_CargaEntregaCamion.Carga.Quito;

namespace PL_CargaEntregaCamion.Carga.Provincia
{
    public partial class frm_cargaprovincia : Form
    {
        /// <summary>
        /// Set to true when a scan empties a movement's pending string and marks it fully read.
        /// </summary>
        private bool esGuiaNueva;
        /// <summary>
        /// Read by RefrescarInformacion to choose between zeroing the read counters and keeping the
        /// counts shown on screen.
        /// </summary>
        private bool guardado;
        private string numeroHojaRuta;

        private bool EsGuiaNueva
        {
            get { return esGuiaNueva; }
            set { esGuiaNueva = value; }
        }

        private bool Guardado
        {
            get { return guardado; }
            set { guardado = value; }
        }

        private string NumeroHojaRuta
        {
            get { return numeroHojaRuta; }
            set { numeroHojaRuta = value; }
        }
        /// <summary>
        /// sndPlaySound from the Windows CE core library; with fuSound 0 it plays synchronously and
        /// returns only when the sound ends.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("coredll.dll")]
        public static extern bool sndPlaySound(string lpszSoundName,
                                        uint fuSound);
        /// <summary>
        /// Plays the alert on a separate thread because sndPlaySound blocks. The callers show a
        /// modal MessageBox right after this call, so the sound and the message run at the same
        /// time instead of one after the other.
        /// </summary>
        private void Alerta()
        {
           System.Threading.ThreadStart start = new System.Threading.ThreadStart(Sonido);

            System.Threading.Thread t = new System.Threading.Thread(start);

            t.Start();
        }

        private void Sonido()
        {
            sndPlaySound(TSonidos.Alert, 0);
        }
        /// <summary>
        /// Read errors that a logistics user has authorized during this form's life, at most one
        /// per movement, type and container. The list is handed to frm_mensajecarga on Finalizar.
        /// </summary>
        List<PLGuiaCamionErrores> guiaerror = new List<PLGuiaCamionErrores>(); 
        public frm_cargaprovincia()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the flags, shows the zone, and keeps an existing movement list only when
        /// DataStatic.EsModificar is set and the list is not null. Totals are loaded before the
        /// detail. getTotalEntregaProvincia throws when the server returns no totals, so the load
        /// fails before any detail is requested.
        /// </summary>
        private void frm_cargaprovincia_Load(object sender, EventArgs e)
        {
            EsGuiaNueva = false;
            Guardado = false;
            lblzona.Text = Estaticas.DataStatic.IdZona + " - " + Estaticas.DataStatic.NombreZona;
            lblcliente.Text = "";
            if (!Estaticas.DataStatic.EsModificar || Estaticas.DataStatic.ListCargaMovimiento == null)
                Estaticas.DataStatic.ListCargaMovimiento = new List<MovimientoCarga>();
            
            getTotalEntregaProvincia();            
            getDetalleEntregaProvincia();

            txtmovimiento.Focus();
        }


        /// <summary>
        /// When the in-memory list already has items, it first sends them as an incomplete route
        /// sheet, a header XML plus an XML of fully read movements. The list is reloaded from the
        /// server only if that call returns "OK", so on any other reply the current list is kept.
        /// With an empty list, the list is simply fetched for the driver.
        /// </summary>
        private void getDetalleEntregaProvincia()
        {
            if (Estaticas.DataStatic.ListCargaMovimiento.Count > 0)
            {
                String[] datosaux = getHojaRuta();
                String[] datosauxdetalle = getHojaRutaDetalle();
                String retorno = Proxy.DataProxy.ModificarHojaRutaIncompleto(datosaux[0], datosauxdetalle[0],"");
                if (retorno.Equals("OK"))
                    Estaticas.DataStatic.ListCargaMovimiento = Proxy.DataProxy.getDetalleCargaProvincia(Estaticas.DataStatic.IdChofer);
            }
            else
                Estaticas.DataStatic.ListCargaMovimiento = Proxy.DataProxy.getDetalleCargaProvincia(Estaticas.DataStatic.IdChofer);
        }

        /// <summary>
        /// Uses only the first row returned. It stores the four expected totals in DataStatic and
        /// resets every processed counter to zero. The remaining labels therefore start equal to
        /// the totals, e.g. 10 boxes, 4 sleeves, 2 bales and 1 case give a total of 17, with 17
        /// remaining. The per-type read labels are not cleared here.
        /// </summary>
        private void getTotalEntregaProvincia()
        {
            List<TotalesCargaQuito> lista = Proxy.DataProxy.getTotalesCargaProvincia(Estaticas.DataStatic.IdChofer);
            if (lista.Count == 0) throw new Exception("No hay movimientos por procesar...");
            lblcajas.Text = lista[0].Cajas.ToString();
            lblfundas.Text = lista[0].Fundas.ToString();
            lblpacas.Text = lista[0].Pacas.ToString();
            lblvalijas.Text = lista[0].Valijas.ToString();
            Estaticas.DataStatic.Cajas = lista[0].Cajas;
            Estaticas.DataStatic.Fundas = lista[0].Fundas;
            Estaticas.DataStatic.Pacas = lista[0].Pacas;
            Estaticas.DataStatic.Valijas = lista[0].Valijas;
            Estaticas.DataStatic.CajasProcesada = 0;
            Estaticas.DataStatic.FundasProcesada = 0;
            Estaticas.DataStatic.PacasProcesada = 0;
            Estaticas.DataStatic.ValijaProcesada = 0;
            lblcajafaltante.Text = lista[0].Cajas.ToString();
            lblfundafaltante.Text = lista[0].Fundas.ToString();
            lblpacafaltante.Text = lista[0].Pacas.ToString();        
            lblvalijafaltante.Text = lista[0].Valijas.ToString();
            lbltotal.Text = (Estaticas.DataStatic.Cajas + Estaticas.DataStatic.Fundas + Estaticas.DataStatic.Pacas + Estaticas.DataStatic.Valijas).ToString();
            lbltotalleido.Text = "0";
            lbltotalfaltante.Text = (Estaticas.DataStatic.Cajas - Estaticas.DataStatic.CajasProcesada + (Estaticas.DataStatic.Fundas - Estaticas.DataStatic.FundasProcesada) + (Estaticas.DataStatic.Pacas - Estaticas.DataStatic.PacasProcesada) + (Estaticas.DataStatic.Valijas - Estaticas.DataStatic.ValijaProcesada)).ToString();
        }


        /// <summary>
        /// Handles only Enter; every other key passes through to the text box. Any parse or proxy
        /// failure is caught and shown as a message. The box is always cleared and refocused for
        /// the next scan, except when it holds only spaces.
        /// </summary>
        private void txtmovimiento_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    txtmovimiento.Text = txtmovimiento.Text.ToUpper();
                    //Aqui extrae los valores del campo texto                  
                    int index = 0;
                    String codhr = "";
                    String codpaq = "";

                    codhr = txtmovimiento.Text.Trim();
                    if (codhr.Length == 0) return;

                    // The first two characters are skipped before searching for the container
                    // letter. Letters are tried in the order C, F, P, and a letter is accepted
                    // only past position 0. If none is found, index stays -1 and the Substring
                    // below throws, which the catch shows as a message.
                    String mov = codhr.Substring(2);
                    int codpaqdet = 0;

                    //Encuentra con que caracter se encuentra el nro de la funda, paca o caja
                    index = mov.IndexOf("C");
                    if (index > 0) codpaq = "C";
                    if (!(index > 0))
                    {
                        index = mov.IndexOf("F");
                        codpaq = "F";
                    }
                    if (!(index > 0))
                    {
                        index = mov.IndexOf("P");
                        codpaq = "P";
                    }
                    // The index is relative to mov, which starts 2 characters into codhr, so index
                    // + 3 in codhr is the first character after the letter. Example: "AB123C5"
                    // gives mov "123C5", index 3, movement "123", and container number
                    // Convert.ToInt32("5") = 5, so the token "C5," is checked.
                    mov = mov.Substring(0, index);
                    codpaqdet = Convert.ToInt32(codhr.Substring(index + 3));

                    PL.Entities.MovimientoCarga objaux = Existe(mov);
                    if (objaux == null)
                    {
                        Alerta();
                        MessageBox.Show("El movimiento que esta procesando no existe, actualice la información....");
                    }
                    else
                    {
                        // The trailing comma makes "C5," match only container 5, not "C55,". The
                        // return value is not used afterwards; the effect is in the counters,
                        // labels and the shared list item.
                        objaux = EliminarMovimientoLectura(objaux, codpaq + codpaqdet + ",");
                    }

                    // Valijas are left out of this test, so a refresh happens once boxes, sleeves
                    // and bales remaining all reach zero.
                    if (((Estaticas.DataStatic.Cajas - Estaticas.DataStatic.CajasProcesada) == 0) && ((Estaticas.DataStatic.Fundas - Estaticas.DataStatic.FundasProcesada) == 0) && ((Estaticas.DataStatic.Pacas - Estaticas.DataStatic.PacasProcesada) == 0))
                    {
                        RefrescarInformacion() ;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                txtmovimiento.Text = "";
                txtmovimiento.Focus();
            }
        }

        /// <summary>
        /// Calls getDetalleEntregaProvincia first, which submits the current list, and then
        /// getTotalEntregaProvincia, which zeroes the processed counters. When Guardado is false,
        /// the counters are then restored from the read labels, which getTotalEntregaProvincia
        /// leaves untouched, so reads survive the refresh.
        /// </summary>
        private void RefrescarInformacion()
        {
            getDetalleEntregaProvincia();
            getTotalEntregaProvincia();

            if (Guardado)
            {
                Estaticas.DataStatic.CajasProcesada = 0;
                Estaticas.DataStatic.FundasProcesada = 0;
                Estaticas.DataStatic.PacasProcesada = 0;
                lblcajaleida.Text = "0";
                lblfundaleida.Text = "0";
                lblpacaleida.Text = "0";
                lbltotalleido.Text = "0";
            }
            else
            {
                Estaticas.DataStatic.CajasProcesada = Convert.ToInt32(lblcajaleida.Text);
                Estaticas.DataStatic.FundasProcesada = Convert.ToInt32(lblfundaleida.Text);
                Estaticas.DataStatic.PacasProcesada = Convert.ToInt32(lblpacaleida.Text);
                Estaticas.DataStatic.ValijaProcesada = Convert.ToInt32(lblvalijaleida.Text);

                lbltotalleido.Text = (Estaticas.DataStatic.CajasProcesada + Estaticas.DataStatic.FundasProcesada + Estaticas.DataStatic.PacasProcesada + Estaticas.DataStatic.ValijaProcesada).ToString();
            }

            // Remaining counts are clamped at zero here, e.g. 10 expected and 12 read shows "0".
            // The total below uses the unclamped differences.
            lblcajafaltante.Text = (Estaticas.DataStatic.Cajas - Estaticas.DataStatic.CajasProcesada) < 0 ? "0" : (Estaticas.DataStatic.Cajas - Estaticas.DataStatic.CajasProcesada).ToString();
            lblfundafaltante.Text = (Estaticas.DataStatic.Fundas - Estaticas.DataStatic.FundasProcesada < 0) ? "0" : (Estaticas.DataStatic.Fundas - Estaticas.DataStatic.FundasProcesada).ToString();
            lblpacafaltante.Text = (Estaticas.DataStatic.Pacas - Estaticas.DataStatic.PacasProcesada < 0) ? "0" : (Estaticas.DataStatic.Pacas - Estaticas.DataStatic.PacasProcesada).ToString();
            lblvalijafaltante.Text = Estaticas.DataStatic.Valijas - Estaticas.DataStatic.ValijaProcesada < 0 ? "0" : (Estaticas.DataStatic.Valijas - Estaticas.DataStatic.ValijaProcesada).ToString();

            lbltotal.Text = (Estaticas.DataStatic.Cajas + Estaticas.DataStatic.Fundas + Estaticas.DataStatic.Pacas + Estaticas.DataStatic.Valijas).ToString();
            lbltotalfaltante.Text = (Estaticas.DataStatic.Cajas - Estaticas.DataStatic.CajasProcesada + (Estaticas.DataStatic.Fundas - Estaticas.DataStatic.FundasProcesada) + (Estaticas.DataStatic.Pacas - Estaticas.DataStatic.PacasProcesada) + (Estaticas.DataStatic.Valijas - Estaticas.DataStatic.ValijaProcesada)).ToString();
            Guardado = false;
            txtmovimiento.Focus();
        }

        /// <summary>
        /// Returns the first list item whose Movimiento matches exactly. It returns null when the
        /// shared list is null or nothing matches.
        /// </summary>
        private MovimientoCarga Existe(String movimiento)
        {
            if (Estaticas.DataStatic.ListCargaMovimiento == null) return null;
            List<PL.Entities.MovimientoCarga> lista = Estaticas.DataStatic.ListCargaMovimiento.Where(t => t.Movimiento == movimiento).ToList<MovimientoCarga>();
            if (lista.Count > 0) return lista[0];
            else return null;
        }

        /// <summary>
        /// Accepts a scan only if the movement is not already marked "T" and its pending string
        /// contains the movement code followed by the token, e.g. "123C5,". On success it bumps the
        /// matching counter, refreshes the labels and removes the token from the pending string.
        /// The item is marked "T" when nothing is left, or "P" otherwise, and is returned. Every
        /// other path alerts and returns null.
        /// </summary>
        private MovimientoCarga EliminarMovimientoLectura(PL.Entities.MovimientoCarga hojaruta,String tipocontenedorcantidad)
        {
            bool esmovimientovalido = false;

            if (!hojaruta.EstadoLectura.Equals("T"))
            {
                esmovimientovalido = hojaruta.CadenaMovimientos.Contains(hojaruta.Movimiento + tipocontenedorcantidad);

                if (esmovimientovalido)
                {
                    // The token holds a single letter from the caller, so at most one of these
                    // counters is incremented per scan.
                    if (tipocontenedorcantidad.Contains("C")) Estaticas.DataStatic.CajasProcesada++;
                    if (tipocontenedorcantidad.Contains("F")) Estaticas.DataStatic.FundasProcesada++;
                    if (tipocontenedorcantidad.Contains("P")) Estaticas.DataStatic.PacasProcesada++;
                    if (tipocontenedorcantidad.Contains("VF")) Estaticas.DataStatic.ValijaProcesada++;

                    lblcajaleida.Text = Estaticas.DataStatic.CajasProcesada.ToString();
                    lblfundaleida.Text = Estaticas.DataStatic.FundasProcesada.ToString();
                    lblpacaleida.Text = Estaticas.DataStatic.PacasProcesada.ToString();
                    lblvalijaleida.Text = Estaticas.DataStatic.ValijaProcesada.ToString();

                    lblcajafaltante.Text = (Estaticas.DataStatic.Cajas - Estaticas.DataStatic.CajasProcesada).ToString();
                    lblfundafaltante.Text = (Estaticas.DataStatic.Fundas - Estaticas.DataStatic.FundasProcesada).ToString();
                    lblpacafaltante.Text = (Estaticas.DataStatic.Pacas - Estaticas.DataStatic.PacasProcesada).ToString();
                    lblvalijafaltante.Text = (Estaticas.DataStatic.Valijas - Estaticas.DataStatic.ValijaProcesada).ToString();
                    lbltotalleido.Text = (Estaticas.DataStatic.CajasProcesada + Estaticas.DataStatic.FundasProcesada + Estaticas.DataStatic.PacasProcesada + Estaticas.DataStatic.ValijaProcesada).ToString();

                    lblcliente.Text = hojaruta.NombreCliente;

                    // Replace removes every occurrence of the movement-plus-token text, not just
                    // the first one.
                    hojaruta.CadenaMovimientos = hojaruta.CadenaMovimientos.Replace(hojaruta.Movimiento + tipocontenedorcantidad, "");
                    if (hojaruta.CadenaMovimientos.Trim().Equals(""))
                    {
                        hojaruta.EstadoLectura = "T";
                        EsGuiaNueva = true;
                    }
                    else
                        hojaruta.EstadoLectura = "P";

                    return hojaruta;
                }
                else
                {
                    Alerta();
                    MessageBox.Show("El movimiento que esta procesando no es el correcto o ya fue leido....");

                    // Asks for authorization of the bad read. The error is recorded only if the
                    // dialog leaves a non-empty UsuarioLogistica. The guiaerror.Find lookup keeps
                    // a second attempt at the same movement, type and container from adding a
                    // duplicate record.
                    frm_autorizacionentregaerror f = new frm_autorizacionentregaerror();
                    f.Usuario = Estaticas.DataStatic.Usuario;
                    f.Movimiento = hojaruta.Movimiento + tipocontenedorcantidad;
                    f.EsLogin = false;
                    f.ShowDialog();
                    if (!f.UsuarioLogistica.Equals(""))
                    {
                        PLGuiaCamionErrores gce = guiaerror.Find(t => t.gce_movimiento == hojaruta.Movimiento && t.gce_tipo == hojaruta.TipoMovimiento && t.gce_contenedor == tipocontenedorcantidad);
                        if (gce == null)
                        {
                            guiaerror.Add(new PLGuiaCamionErrores { gce_cedula_chofer = Estaticas.DataStatic.CedulaChofer, gce_codigo_guia = -1, gce_fecha = DateTime.Now, gce_id_chofer = Estaticas.DataStatic.IdChofer, gce_id_zona = Estaticas.DataStatic.IdZona, gce_movimiento = hojaruta.Movimiento, gce_tipo = hojaruta.TipoMovimiento, gce_contenedor = tipocontenedorcantidad, gce_usuario_logistica = f.UsuarioLogistica });   
                        }
                    }
                    f.Dispose();
                }
            }
            else
            {
                Alerta();
                MessageBox.Show("El movimiento ya fue leido en su totalidad....");
            }

            return null;
        }


        /// <summary>
        /// Builds one route-sheet header with the stored HojaRuta g_cod, or -1 when there is none.
        /// The header is serialized with XmlSerializer as a one-element List&lt;TrstGuia&gt;, and
        /// the XML is returned as the only element of the array.
        /// </summary>
        private String[] getHojaRuta()
        {
            String datosaux = "";

            int nroguia = -1;
            if (Estaticas.DataStatic.HojaRuta != null) nroguia = Estaticas.DataStatic.HojaRuta.g_cod;

            TrstGuia h = new TrstGuia
            {
                chf_cod = Convert.ToInt32(Estaticas.DataStatic.IdChofer),
                g_cod = nroguia,
                g_estado = "E",
                g_fecha = DateTime.Now,
                g_kmfinal = 0,
                g_kminicial = 0,
                g_obs = "",
                g_placa = Estaticas.DataStatic.Placa,
                salida_camion = new DateTime(2000, 1, 1),
                tg_acepta_devoluciones = "",
                tg_estado_apertura = "C",
                tg_fecha_apertura_cierre = DateTime.Now,
                tg_ip_maquina_uso = "PDA",
                tg_usuario_apertura_cierre = Estaticas.DataStatic.Usuario,
                v_cod = Convert.ToInt32(Estaticas.DataStatic.IdVehiculo),
                tg_estado_pda = "A"
            };
            List<TrstGuia> list_guia = new List<TrstGuia>();
            list_guia.Add(h);

            StringWriter sw = new StringWriter();
            XmlSerializer xsp = new XmlSerializer(typeof(List<TrstGuia>));
            xsp.Serialize(sw, list_guia);
            datosaux = sw.ToString();

            return new String[] { datosaux };
        }

        /// <summary>
        /// Only movements marked "T" become detail rows. Their gd_cod numbering starts after the
        /// count of list items whose IdCliente is empty. Example: with 2 such items, the third
        /// fully read movement gets 2 + 2 + 1 = 5. The rows are serialized as
        /// List&lt;TrstGuiaDet&gt; XML, and the array's only element holds it.
        /// </summary>
        private String[] getHojaRutaDetalle()
        {
            String datosaux = "";

            int nroguia = -1;
            if (Estaticas.DataStatic.HojaRuta != null) nroguia = Estaticas.DataStatic.HojaRuta.g_cod;

            List<TrstGuiaDet> listahrdet = new List<TrstGuiaDet>();

            int cod = 0;
            int nro_veces_proveedor = PL_CargaEntregaCamion.Estaticas.DataStatic.ListCargaMovimiento.FindAll(t => t.IdCliente == "").Count;
            int nro_veces_pedido = PL_CargaEntregaCamion.Estaticas.DataStatic.ListCargaMovimiento.FindAll(t => t.CadenaMovimientos == "").Count;


            String motivo = "";
            foreach (MovimientoCarga mc in Estaticas.DataStatic.ListCargaMovimiento)
            {
                if (mc.EstadoLectura.Equals("T"))
                {
                    cod = nro_veces_proveedor + listahrdet.Count + 1;
                    listahrdet.Add(new TrstGuiaDet
                    {
                        fecha_hora_ingreso = new DateTime(2000, 1, 1),
                        fecha_hora_salida = new DateTime(2000, 1, 1),
                        g_cod = nroguia,
                        gd_cod = cod,
                        gd_valija = 0,
                        impreso = false,
                        impreso_guia = false,
                        motivo = motivo,
                        observacion = "",
                        trst_mov = mc.Movimiento,
                        trst_transaccion = mc.TipoMovimiento,
                        tgd_id_cliente = mc.IdCliente,
                        tgd_nombre_cliente = mc.NombreCliente,
                        tgd_estado_movimiento = "P"
                    });

                }
            }
            StringWriter sw = new StringWriter();
            XmlSerializer xsp = new XmlSerializer(typeof(List<TrstGuiaDet>));
            xsp.Serialize(sw, listahrdet);

            datosaux = sw.ToString();
            return new String[] { datosaux };
        }


        /// <summary>
        /// Opens the list of pending, unread items with tipoPendiente "PT", modally.
        /// </summary>
        private void lkfaltante_Click(object sender, EventArgs e)
        {
            frm_pendientesinleer pil = new frm_pendientesinleer();
            pil.tipoPendiente = "PT";
            pil.ShowDialog();
        }

        /// <summary>
        /// Completo is false when any movement is not marked "T", and true otherwise. Both branches
        /// pass the authorized errors, and the form closes only if the summary dialog reports
        /// Guardado.
        /// </summary>
        private void miFinalizar_Click(object sender, EventArgs e)
        {
            List<MovimientoCarga> lst = Estaticas.DataStatic.ListCargaMovimiento.Where(t => t.EstadoLectura != "T").ToList<MovimientoCarga>();
            if (lst.Count > 0)
            {
                frm_mensajecarga fmc = new frm_mensajecarga();
                fmc.Completo = false;
                fmc.GuiaErrores = guiaerror;
                fmc.ShowDialog();
                if (fmc.Guardado) this.Close();
            }
            else
            {
                frm_mensajecarga fmc = new frm_mensajecarga();
                fmc.Completo = true;
                fmc.GuiaErrores = guiaerror;
                fmc.ShowDialog();
                if (fmc.Guardado) this.Close();
            }
        }
    }
}
