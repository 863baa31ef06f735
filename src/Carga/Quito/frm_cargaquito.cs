/*
 * Runs the truck-loading screen for one zone: on load it fetches the zone totals and the list of
 * movements from DataProxy into the shared DataStatic state, then each scanned barcode is matched
 * against that list, its container token is removed from the movement's CadenaMovimientos and the
 * read and pending counters are updated. The first movement read in full while no route-sheet
 * number is known triggers GuardarHojaRutaInicial, which supplies NumeroHojaRuta. Refreshing posts
 * the fully read movements with GuardarControlTransporte before reloading from the server, and
 * only reloads when the list changed. Finalizar checks the list states and hands the route number
 * and the authorized scan errors to frm_autorizacionfinguia.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PL.Entities;
using PL_CargaEntregaCamion.Proxy;
using PL_CargaEntregaCamion.Sonidos;
using PL_CargaEntregaCamion.Estaticas;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.InteropServices;


namespace PL_CargaEntregaCamion.Carga.Quito
{
    public partial class frm_cargaquito : Form
    {
        /// <summary>
        /// Native sound call from the Windows CE core library; a fuSound of 0 plays the sound
        /// synchronously, so the call returns only when the sound ends.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern bool sndPlaySound(string lpszSoundName, uint fuSound);               

        /// <summary>
        /// Plays the alert on its own thread so the synchronous sndPlaySound does not hold up the
        /// MessageBox shown right after each call.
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
        /// Set when a movement becomes fully read while NumeroHojaRuta is still empty; the scan
        /// handler clears it after asking the server for a route sheet.
        /// </summary>
        private bool EsGuiaNueva = false;
        private bool EsFinalizado = false;
        /// <summary>
        /// Empty until the reply from GuardarHojaRutaInicial contains a '|' field; most save and
        /// finish paths are gated on it being non-empty.
        /// </summary>
        public string NumeroHojaRuta = "";
        /// <summary>
        /// Wrong scans that a logistics user authorized, kept without duplicates and passed to
        /// frm_autorizacionfinguia when the guide is closed.
        /// </summary>
        List<PLGuiaCamionErrores> guiaerror = new List<PLGuiaCamionErrores>();

        public frm_cargaquito()
        {
            InitializeComponent();
        }

        private void frm_cargaquito_Load(object sender, EventArgs e)
        {
            lbldatoszona.Text = DataStatic.IdZona + " - " + DataStatic.NombreZona;

            // The movement list in DataStatic is kept only when EsModificar is set and a list
            // already exists; otherwise it starts empty, which makes getDetalleEntregaQuito take
            // its plain reload branch.
            if (!DataStatic.EsModificar || DataStatic.ListCargaMovimiento == null)
                DataStatic.ListCargaMovimiento = new List<MovimientoCarga>();

            getTotalEntregaQuito();

            getDetalleEntregaQuito();

            txtmovimiento.Focus();
        }

        /// <summary>
        /// Loads server totals for the zone into the labels and DataStatic, resets all processed
        /// counters to 0 and shows pending equal to total.
        /// </summary>
        private void getTotalEntregaQuito()
        {
            // Only the first element is read; an empty result would make the [0] index throw.
            List<TotalesCargaQuito> totalcargaquito = DataProxy.getTotalesCargaQuito(DataStatic.IdZona);

            lblcajatotal.Text = totalcargaquito[0].Cajas.ToString();
            lblfundatotal.Text = totalcargaquito[0].Fundas.ToString();
            lblpacatotal.Text = totalcargaquito[0].Pacas.ToString();
            lblvalijatotal.Text = totalcargaquito[0].Valijas.ToString();

            DataStatic.Cajas = totalcargaquito[0].Cajas;
            DataStatic.Fundas = totalcargaquito[0].Fundas;
            DataStatic.Pacas = totalcargaquito[0].Pacas;
            DataStatic.Valijas = totalcargaquito[0].Valijas;

            DataStatic.CajasProcesada = 0;
            DataStatic.FundasProcesada = 0;
            DataStatic.PacasProcesada = 0;
            DataStatic.ValijaProcesada = 0;

            lblcajapendiente.Text = totalcargaquito[0].Cajas.ToString();
            lblfundapendiente.Text = totalcargaquito[0].Fundas.ToString();
            lblpacapendiente.Text = totalcargaquito[0].Pacas.ToString();
            lblvalijapendiente.Text = totalcargaquito[0].Valijas.ToString();

            lblcertificadocaja.Text = totalcargaquito[0].CertificadoCajas.ToString();
            lblcertificadofunda.Text = totalcargaquito[0].CertificadoFundas.ToString();
            lblcertificadopaca.Text = totalcargaquito[0].CertificadoPacas.ToString();

            // The parentheses make Impreso + NoImpreso evaluate before being joined to the
            // caption.
            btnpicking.Text = "Pendientes Picking: " + (totalcargaquito[0].Impreso + totalcargaquito[0].NoImpreso);
        }

        /// <summary>
        /// Replaces DataStatic.ListCargaMovimiento with the server detail, but when reads are in
        /// progress under a known route number it first posts the fully read movements and reloads
        /// only if that save answers "OK". When nothing is fully read yet it refuses to reload
        /// while any movement is partly read, so scanned progress is not lost.
        /// </summary>
        private void getDetalleEntregaQuito()
        {
            if (DataStatic.ListCargaMovimiento.Count > 0 && !NumeroHojaRuta.Equals("") && !EsFinalizado)
            {
                // Built before the check below, so the XML holds every movement whose
                // EstadoLectura is "T".
                string[] CampoHojaRuta = getHojaRutaDetalle();

                if (ExisteMovimientosGuardar())
                {
                    string respuesta = DataProxy.GuardarControlTransporte(CampoHojaRuta[0]);

                    // A reply other than "OK" leaves the current list in place and shows the
                    // server text.
                    if (respuesta.Equals("OK"))
                        DataStatic.ListCargaMovimiento = DataProxy.getDetalleCargaQuito(DataStatic.IdZona);
                    else
                        MessageBox.Show(respuesta);
                }
                else
                {
                    if (!FaltaCajaFundaPaca())
                        DataStatic.ListCargaMovimiento = DataProxy.getDetalleCargaQuito(DataStatic.IdZona);
                    else
                        MessageBox.Show("No se puede actualizar, existen moviminetos sin leer totalmente...");
                }
            }
            else
                DataStatic.ListCargaMovimiento = DataProxy.getDetalleCargaQuito(DataStatic.IdZona);
        }

        /// <summary>
        /// Handles Enter in the scan box. The first two characters are skipped, the movement number
        /// runs up to the first C, F or P found at a position above 0 and the count follows that
        /// letter. Example: "AB00123C7" gives movimiento_ "00123C7", indice 5, movement "123",
        /// cantidad 7 and key "C7,".
        /// </summary>
        private void txtmovimiento_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    // Upper-casing lets lowercase letters in the scan match the C, F and P
                    // searches below.
                    txtmovimiento.Text = txtmovimiento.Text.ToUpper();

                    int indice = 0;
                    string codigobarras = txtmovimiento.Text;

                    // The return skips the clearing and refocusing at the end of the handler, but
                    // the box is already empty.
                    if (codigobarras.Length == 0)
                        return;

                    // A scan shorter than two characters throws here and ends in the catch below,
                    // which shows the exception message.
                    string movimiento_ = codigobarras.Substring(2);
                    string tipocontenedor_ = "";
                    int cantidad_ = 0;


                    // Requiring indice > 0 means a letter at the very start of the movement part
                    // is not taken as the container type.
                    indice = movimiento_.IndexOf("C");
                    tipocontenedor_ = "";
                    if (indice > 0)
                        tipocontenedor_ = "C";

                    // tipocontenedor_ is set to "F" before knowing F exists; if F is missing too,
                    // the P search overwrites both values. If no letter is found indice stays -1
                    // and the Substring below throws.
                    if (indice <= 0)
                    {
                        indice = movimiento_.IndexOf("F");
                        tipocontenedor_ = "F";
                    }

                    if (indice <= 0)
                    {
                        indice = movimiento_.IndexOf("P");
                        tipocontenedor_ = "P";
                    }

                    // Converting through int drops leading zeros so the text matches
                    // MovimientoCarga.Movimiento; a non-numeric prefix throws FormatException.
                    movimiento_ = (Convert.ToInt32(movimiento_.Substring(0, indice))).ToString();
                    // indice is relative to the text after the two skipped characters, so indice +
                    // 3 is the position just after the type letter in the full barcode.
                    cantidad_ = Convert.ToInt32(codigobarras.Substring(indice + 3));

                    //busqueda a la lista del movimiento
                    MovimientoCarga mc = Existe(movimiento_);
                    if (mc == null)
                    {
                        Alerta();
                        MessageBox.Show("El movimiento que esta procesando no existe, actualice la información....");
                    }
                    else
                    {
                        //elimina la cadena de movimientos cuando ya fue leido                        
                        mc = EliminarMovimientoLectura(mc, tipocontenedor_ + cantidad_ + ",");

                        //Guarda hoja de ruta
                        if (EsGuiaNueva)
                        {
                            // Cleared before the server call, so a failed call does not retry for
                            // this scan; a later fully read movement sets the flag again while
                            // NumeroHojaRuta is empty.
                            EsGuiaNueva = false;
                            string[] CampoHojaRuta = getHojaRuta();

                            //PROXY
                            string respuesta = DataProxy.GuardarHojaRutaInicial(CampoHojaRuta[0]);

                            // The route number is taken from the second '|' field; a reply without
                            // '|' leaves NumeroHojaRuta empty.
                            string[] RespuestaSplit = respuesta.Split(new char[] { '|' });

                            if (RespuestaSplit.Length > 1)
                            {
                                NumeroHojaRuta = RespuestaSplit[1];
                                lbldatoszona.Text = "[" + NumeroHojaRuta + "] - " + lbldatoszona.Text;
                            }
                        }
                    }

                    // Runs even when the scan was rejected; once caja, funda and paca pending
                    // counts all reach 0 the data is saved and reloaded. Valijas are not part of
                    // this check.
                    if (DataStatic.Cajas - DataStatic.CajasProcesada == 0)
                        if (DataStatic.Fundas - DataStatic.FundasProcesada == 0)
                            if (DataStatic.Pacas - DataStatic.PacasProcesada == 0)
                            {
                                RefrescarInformacion();
                            }
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message);
                }

                // Runs after both success and a caught exception, so the box is always ready for
                // the next scan.
                txtmovimiento.Text = "";
                txtmovimiento.Focus();
            }
        }

        /// <summary>
        /// Returns the first movement whose Movimiento text equals the scanned one, or null when
        /// none matches or the list is null.
        /// </summary>
        private MovimientoCarga Existe(string movimiento)
        {
            if (DataStatic.ListCargaMovimiento == null)
                return null;

            List<MovimientoCarga> Leidos = DataStatic.ListCargaMovimiento.Where(t => t.Movimiento == movimiento).ToList();

            if (Leidos.Count > 0)
                return Leidos[0];
            else
                return null;
        }

        /// <summary>
        /// Consumes one container token from the movement and updates the counters and labels,
        /// returning the movement on success and null otherwise. Example: Movimiento "123" with
        /// CadenaMovimientos "123C7,123F2," and key "C7," leaves "123F2," and state "P"; reading
        /// "F2," next empties the chain and sets "T".
        /// </summary>
        private MovimientoCarga EliminarMovimientoLectura(MovimientoCarga hojaruta, string tipocontenedorcantidad)
        {
            Boolean encontro = false;

            // A movement already marked "T" accepts no more scans.
            if (!hojaruta.EstadoLectura.Equals("T"))
            {
                // The key ends with a comma, so "C1," does not match inside "123C12,".
                encontro = hojaruta.CadenaMovimientos.Contains(hojaruta.Movimiento + tipocontenedorcantidad);

                if (encontro)
                {

                    // The key holds a single type letter, so at most one of these counters moves
                    // per scan.
                    if (tipocontenedorcantidad.Contains("C"))
                        DataStatic.CajasProcesada++;
                    if (tipocontenedorcantidad.Contains("F"))
                        DataStatic.FundasProcesada++;
                    if (tipocontenedorcantidad.Contains("P"))
                        DataStatic.PacasProcesada++;
                    if (tipocontenedorcantidad.Contains("VF"))
                        DataStatic.ValijaProcesada++;

                    lblcajaleida.Text = DataStatic.CajasProcesada.ToString();
                    lblfundaleida.Text = DataStatic.FundasProcesada.ToString();
                    lblpacaleida.Text = DataStatic.PacasProcesada.ToString();
                    lblvalijaleida.Text = DataStatic.ValijaProcesada.ToString();

                    // Pending is derived from the DataStatic totals, which RefrescarInformacion
                    // can raise with the counts read in this session.
                    lblcajapendiente.Text = (DataStatic.Cajas - DataStatic.CajasProcesada).ToString();
                    lblfundapendiente.Text = (DataStatic.Fundas - DataStatic.FundasProcesada).ToString();
                    lblpacapendiente.Text = (DataStatic.Pacas - DataStatic.PacasProcesada).ToString();
                    lblvalijapendiente.Text = (DataStatic.Valijas - DataStatic.ValijaProcesada).ToString();

                    lblultimomovimiento.Text = hojaruta.Movimiento + tipocontenedorcantidad;
                    lblcliente.Text = hojaruta.NombreCliente;

                    // Replace removes every occurrence of the token, not just the first.
                    hojaruta.CadenaMovimientos = hojaruta.CadenaMovimientos.Replace(hojaruta.Movimiento + tipocontenedorcantidad, "");

                    // Trim lets a chain left with only spaces count as fully read.
                    if (hojaruta.CadenaMovimientos.Trim().Equals(""))
                    {
                        hojaruta.EstadoLectura = "T";

                        if (NumeroHojaRuta.Equals(""))
                            EsGuiaNueva = true;
                    }
                    else
                    {
                        hojaruta.EstadoLectura = "P";
                    }

                    return hojaruta;
                }
                else
                {
                    Alerta();
                    MessageBox.Show("El movimiento que esta procesando no es el correcto o ya fue leido....");

                    // A wrong or repeated scan opens the authorization dialog; the error is
                    // recorded only when a logistics user name comes back.
                    frm_autorizacionentregaerror frmautorizacion = new frm_autorizacionentregaerror();
                    frmautorizacion.Usuario = DataStatic.Usuario;
                    frmautorizacion.Movimiento = hojaruta.Movimiento + tipocontenedorcantidad;
                    frmautorizacion.EsLogin = false;
                    frmautorizacion.ShowDialog();

                    if (!frmautorizacion.UsuarioLogistica.Equals(""))
                    {
                        // Duplicate check on movement, movement type and container key, so the
                        // same wrong scan is stored once.
                        PLGuiaCamionErrores encontrado = guiaerror.Find(t => t.gce_movimiento == hojaruta.Movimiento && t.gce_tipo == hojaruta.TipoMovimiento && t.gce_contenedor == tipocontenedorcantidad);

                        if (encontrado == null)
                        {
                            guiaerror.Add(new PLGuiaCamionErrores
                                {
                                    gce_cedula_chofer = DataStatic.CedulaChofer,
                                    gce_codigo_guia = -1,
                                    gce_fecha = DateTime.Now,
                                    gce_id_chofer = DataStatic.IdChofer,
                                    gce_id_zona = DataStatic.IdZona,
                                    gce_movimiento = hojaruta.Movimiento,
                                    gce_tipo = hojaruta.TipoMovimiento,
                                    gce_contenedor = tipocontenedorcantidad,
                                    gce_usuario_logistica = frmautorizacion.UsuarioLogistica
                                });
                        }
                    }
                    frmautorizacion.Dispose();
                }
            }
            else
            {
                Alerta();
                MessageBox.Show("El movimiento ya fue leido en su totalidad....");
            }

            // Reached for every rejected scan, including authorized ones, so no counter changes
            // for them.
            return null;
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            RefrescarInformacion();
        }

        /// <summary>
        /// Serializes a single TrstGuia header for the current driver, vehicle and plate as XML and
        /// returns it as a one-element array for GuardarHojaRutaInicial.
        /// </summary>
        private string[] getHojaRuta()
        {
            string CampoHojaRutaXML = "";

            int numeroguia = -1;
            // g_cod is -1 unless a route sheet is already held in DataStatic.HojaRuta.
            if (DataStatic.HojaRuta != null)
                numeroguia = DataStatic.HojaRuta.g_cod;

            List<TrstGuia> lista = new List<TrstGuia>();
            TrstGuia hojaruta = new TrstGuia
            {
                chf_cod = Convert.ToInt32(DataStatic.IdChofer),
                g_cod = numeroguia,
                g_estado = "E",
                g_fecha = DateTime.Now,
                g_kmfinal = 0,
                g_kminicial = 0,
                g_obs = "",
                g_placa = DataStatic.Placa,

                salida_camion = new DateTime(2000, 1, 1),
                tg_acepta_devoluciones = "",
                tg_estado_apertura = "C",
                tg_fecha_apertura_cierre = DateTime.Now,
                tg_ip_maquina_uso = "PDA",
                tg_usuario_apertura_cierre = DataStatic.Usuario,
                v_cod = Convert.ToInt32(DataStatic.IdVehiculo),

                tg_estado_pda = "A"
            };



            lista.Add(hojaruta);

            // Usar XML serializador    
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(typeof(List<TrstGuia>));
            serializer.Serialize(writer, lista);
            CampoHojaRutaXML = writer.ToString();

            return new string[] { CampoHojaRutaXML };
        }

        /// <summary>
        /// Serializes one TrstGuiaDet per movement in state "T" as XML for
        /// GuardarControlTransporte.
        /// </summary>
        private string[] getHojaRutaDetalle()
        {
            string CampoHojaRutaDetalleXML = "";

            // The guide number comes from NumeroHojaRuta (0 when empty) unless DataStatic.HojaRuta
            // provides one.
            int numeroguia = Convert.ToInt32(NumeroHojaRuta.Equals("") ? "0" : NumeroHojaRuta);
            if (DataStatic.HojaRuta != null)
                numeroguia = DataStatic.HojaRuta.g_cod;

            List<TrstGuiaDet> listadetalle = new List<TrstGuiaDet>();
            int totalmovimientos = 0;
            totalmovimientos = DataStatic.ListCargaMovimiento.FindAll(t => t.IdCliente == "").Count;
            // gd_cod numbering starts after the count of movements whose CadenaMovimientos is
            // exactly empty, as this assignment replaces the one above.
            totalmovimientos = DataStatic.ListCargaMovimiento.FindAll(t => t.CadenaMovimientos == "").Count;


            int detalle = 0;

            foreach (MovimientoCarga mc in DataStatic.ListCargaMovimiento)
            {
                if (mc.EstadoLectura.Equals("T"))
                {
                    // Example: with 3 empty-chain movements, the first "T" movement gets gd_cod 4
                    // and the next gets 5.
                    detalle = totalmovimientos + listadetalle.Count + 1;

                    listadetalle.Add(new TrstGuiaDet
                    {
                        fecha_hora_ingreso = new DateTime(2000, 1, 1),
                        fecha_hora_salida = new DateTime(2000, 1, 1),
                        g_cod = numeroguia,
                        gd_cod = detalle,
                        gd_valija = 0,
                        impreso = false,
                        impreso_guia = false,
                        motivo = "",
                        observacion = "",
                        trst_mov = mc.Movimiento,
                        trst_transaccion = mc.TipoMovimiento,
                        tgd_id_cliente = mc.IdCliente,
                        tgd_nombre_cliente = mc.NombreCliente,
                        tgd_estado_movimiento = "P"
                    });
                }
            }

            // Usar XML serializador    
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(typeof(List<TrstGuiaDet>));
            serializer.Serialize(writer, listadetalle);
            CampoHojaRutaDetalleXML = writer.ToString();

            return new string[] { CampoHojaRutaDetalleXML };
        }

        /// <summary>
        /// Saves and reloads via getDetalleEntregaQuito and, only if the list was replaced,
        /// rebuilds the counters so the scans of this session stay counted.
        /// </summary>
        private void RefrescarInformacion()
        {
            List<MovimientoCarga> listaanterior = DataStatic.ListCargaMovimiento;
            // A reload assigns a new list object, which the reference comparison below relies on.
            getDetalleEntregaQuito();
            //si no se guardo ni se recargo la lista, los totales del servidor no cambiaron
            if (DataStatic.ListCargaMovimiento == listaanterior)
            {
                txtmovimiento.Focus();
                return;
            }
            // getTotalEntregaQuito resets the processed counters to 0 but leaves the "leido"
            // labels alone, so the next lines take the session counts back from them.
            getTotalEntregaQuito();

            DataStatic.CajasProcesada = Convert.ToInt32(lblcajaleida.Text);
            DataStatic.FundasProcesada = Convert.ToInt32(lblfundaleida.Text);
            DataStatic.PacasProcesada = Convert.ToInt32(lblpacaleida.Text);
            DataStatic.ValijaProcesada = Convert.ToInt32(lblvalijaleida.Text);

            // Totals become server total plus what was read. Example: server returns 10 cajas and
            // the label shows 4 read, so total is 14 and pending 10.
            lblcajatotal.Text = (Convert.ToInt32(lblcajatotal.Text) + DataStatic.CajasProcesada).ToString();
            lblfundatotal.Text = (Convert.ToInt32(lblfundatotal.Text) + DataStatic.FundasProcesada).ToString();
            lblpacatotal.Text = (Convert.ToInt32(lblpacatotal.Text) + DataStatic.PacasProcesada).ToString();
            lblvalijatotal.Text = (Convert.ToInt32(lblvalijatotal.Text) + DataStatic.ValijaProcesada).ToString();

            DataStatic.Cajas = Convert.ToInt32(lblcajatotal.Text);
            DataStatic.Fundas = Convert.ToInt32(lblfundatotal.Text);
            DataStatic.Pacas = Convert.ToInt32(lblpacatotal.Text);
            DataStatic.Valijas = Convert.ToInt32(lblvalijatotal.Text);


            lblcajapendiente.Text = (DataStatic.Cajas - DataStatic.CajasProcesada).ToString();
            lblfundapendiente.Text = (DataStatic.Fundas - DataStatic.FundasProcesada).ToString();
            lblpacapendiente.Text = (DataStatic.Pacas - DataStatic.PacasProcesada).ToString();
            lblvalijapendiente.Text = (DataStatic.Valijas - DataStatic.ValijaProcesada).ToString();


            Guardado = false;

            txtmovimiento.Focus();
        }

        private void btncertificado_Click(object sender, EventArgs e)
        {
            frm_pendientescertificado frmpendientescertificado = new frm_pendientescertificado();
            frmpendientescertificado.IdZona = DataStatic.IdZona;
            frmpendientescertificado.NombreZona = DataStatic.NombreZona;
            frmpendientescertificado.ShowDialog();
        }

        private void btnpicking_Click(object sender, EventArgs e)
        {
            frm_pendientespicking frmpendientespicking = new frm_pendientespicking();
            frmpendientespicking.IdZona = DataStatic.IdZona;
            frmpendientespicking.NombreZona = DataStatic.NombreZona;
            frmpendientespicking.ShowDialog();
        }

        /// <summary>
        /// Receives keys before the focused control because the form sets KeyPreview; no branch
        /// acts and e.Handled is not set, so Enter still reaches txtmovimiento_KeyPress.
        /// </summary>
        private void frm_cargaquito_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
            }

            if (e.KeyCode == Keys.Down)
            {
            }

            if (e.KeyCode == Keys.Left)
            {
            }

            if (e.KeyCode == Keys.Right)
            {
            }

            if (e.KeyCode == Keys.Enter)
            {
            }
        }

        /// <summary>
        /// True when any movement is not in state "T".
        /// </summary>
        private bool FaltaPorProcesar()
        {
            List<MovimientoCarga> movimientos = DataStatic.ListCargaMovimiento.FindAll(t => t.EstadoLectura != "T");
            if (movimientos.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// True when any movement is partly read (state "P").
        /// </summary>
        private bool FaltaCajaFundaPaca()
        {
            List<MovimientoCarga> movimientos = DataStatic.ListCargaMovimiento.FindAll(t => t.EstadoLectura == "P");
            if (movimientos.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// True when at least one movement is fully read (state "T").
        /// </summary>
        private bool ExisteMovimientosGuardar()
        {
            List<MovimientoCarga> movimientos = DataStatic.ListCargaMovimiento.FindAll(t => t.EstadoLectura == "T");
            if (movimientos.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Set from frm_autorizacionfinguia when closing the guide; RefrescarInformacion sets it
        /// back to false.
        /// </summary>
        bool Guardado = false;

        /// <summary>
        /// Closes the guide: partly read movements block it outright. A mix of full and unread ones
        /// needs confirmation. The final step needs a full read and a route number.
        /// </summary>
        private void menuItem2_Click(object sender, EventArgs e)
        {
            frm_pendientesinleer frmpendientessinleer;

            // Shows the list of partly read movements ("PP") after the warning.
            if (FaltaCajaFundaPaca())
            {
                MessageBox.Show("No se puede cerrar la guía por que faltan contenedores por leer...", "Información!!!",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
                frmpendientessinleer = new frm_pendientesinleer();
                frmpendientessinleer.tipoPendiente = "PP";
                frmpendientessinleer.ShowDialog();
            }
            else
            {
                // Shows the unread ones ("PT") and asks to go on; Cancel is the default button.
                if (ExisteMovimientosGuardar() && FaltaPorProcesar())
                {
                    frmpendientessinleer = new frm_pendientesinleer();
                    frmpendientessinleer.tipoPendiente = "PT";
                    frmpendientessinleer.ShowDialog();

                    DialogResult respuesta = MessageBox.Show("No se puede cerrar la guía por que existen movimientos por terminar de leer, desea continuar...???", "Información!!!", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    // DialogResult.OK converts to the text "OK", so only that choice continues.
                    if (!respuesta.ToString().ToUpper().Equals("OK"))
                        return;
                }

                // With fully read movements but an empty NumeroHojaRuta this also falls to the "no
                // processed movements" message.
                if (ExisteMovimientosGuardar() && DataStatic.ListCargaMovimiento.Count > 0 && !NumeroHojaRuta.Equals(""))
                {
                    frm_autorizacionfinguia frmfinguia = new frm_autorizacionfinguia();
                    frmfinguia.Idzona = DataStatic.IdZona;
                    frmfinguia.NombreZona = DataStatic.NombreZona;
                    frmfinguia.GuiaError = guiaerror;
                    frmfinguia.NumeroHojaRuta = NumeroHojaRuta;
                    frmfinguia.ShowDialog();

                    // The form closes only when the authorization dialog reports it saved.
                    Guardado = frmfinguia.Guardado;

                    if (Guardado)                    
                        this.Close();                    
                }
                else
                {
                    Alerta();
                    MessageBox.Show("No se puede cerrar la guía por que no existen movimientos procesados...");
                }
            }
        }

        /// <summary>
        /// Opens the same "PT" pending list used by Finalizar, without any checks.
        /// </summary>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            frm_pendientesinleer frmpendientessinleer = new frm_pendientesinleer();
            frmpendientessinleer.tipoPendiente = "PT";
            frmpendientessinleer.ShowDialog();
        }
    }
}
