/*
 * Reads load codes typed or scanned into a text box, checks each one against transport movements
 * fetched through DataProxy for the current zone, and tracks how far each has been read in the
 * shared list DataStatic.ListCargaMovimiento. Each Enter parses the code. It then either fetches a
 * new movement or removes one more container token from a movement already in the list, and
 * rebuilds the grid with the movements still open. Closing the guide is allowed only when every
 * listed movement has reached state "T". The header, detail and transport data are then serialized
 * to XML and sent to DataProxy, which creates or modifies the guide depending on
 * DataStatic.EsModificar.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PL.Entities;
using PL_CargaEntregaCamion.Estaticas;
using PL_CargaEntregaCamion.Proxy;

#endregion

namespace PL_CargaEntregaCamion.Carga
{
    public class frm_carga : Form
    {
        private MainMenu mm_menu;
        private TextBox txtmovimiento;
        private Label label1;
        /// <summary>
        /// Shows the movements whose reading is not finished, with client name, movement and
        /// remaining token string as its three columns.
        /// </summary>
        private DataGrid dgmovimientos;
        /// <summary>
        /// Shows the zone id and name taken from DataStatic when the form loads.
        /// </summary>
        private Label lbldatoszona;
        private DataGridTableStyle ts_movimientos;
        private DataGridTextBoxColumn c_cliente;
        private DataGridTextBoxColumn c_movimiento;
        private DataGridTextBoxColumn c_cadenamovimiento;
        private MenuItem mi_cerrarguia;
        private MenuItem mi_cerrar;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (frm_carga));
            mm_menu = new MainMenu();
            mi_cerrarguia = new MenuItem();
            mi_cerrar = new MenuItem();
            txtmovimiento = new TextBox();
            label1 = new Label();
            dgmovimientos = new DataGrid();
            ts_movimientos = new DataGridTableStyle();
            c_cliente = new DataGridTextBoxColumn();
            c_movimiento = new DataGridTextBoxColumn();
            c_cadenamovimiento = new DataGridTextBoxColumn();
            lbldatoszona = new Label();
            SuspendLayout();
            // 
            // mm_menu
            // 
            mm_menu.MenuItems.Add(mi_cerrarguia);
            mm_menu.MenuItems.Add(mi_cerrar);
            // 
            // mi_cerrarguia
            // 
            resources.ApplyResources(mi_cerrarguia, "mi_cerrarguia");
            mi_cerrarguia.Click += mi_cerrarguia_Click;
            // 
            // mi_cerrar
            // 
            resources.ApplyResources(mi_cerrar, "mi_cerrar");
            mi_cerrar.Click += mi_cerrar_Click;
            // 
            // txtmovimiento
            // 
            resources.ApplyResources(txtmovimiento, "txtmovimiento");
            txtmovimiento.Name = "txtmovimiento";
            txtmovimiento.KeyPress += txtmovimiento_KeyPress;
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // dgmovimientos
            // 
            dgmovimientos.BackgroundColor = Color.FromArgb(128, 128, 128);
            resources.ApplyResources(dgmovimientos, "dgmovimientos");
            dgmovimientos.Name = "dgmovimientos";
            dgmovimientos.TableStyles.Add(ts_movimientos);
            // 
            // ts_movimientos
            // 
            ts_movimientos.GridColumnStyles.Add(c_cliente);
            ts_movimientos.GridColumnStyles.Add(c_movimiento);
            ts_movimientos.GridColumnStyles.Add(c_cadenamovimiento);
            // 
            // c_cliente
            // 
            c_cliente.Format = "";
            c_cliente.FormatInfo = null;
            resources.ApplyResources(c_cliente, "c_cliente");
            // 
            // c_movimiento
            // 
            c_movimiento.Format = "";
            c_movimiento.FormatInfo = null;
            resources.ApplyResources(c_movimiento, "c_movimiento");
            // 
            // c_cadenamovimiento
            // 
            c_cadenamovimiento.Format = "";
            c_cadenamovimiento.FormatInfo = null;
            resources.ApplyResources(c_cadenamovimiento, "c_cadenamovimiento");
            // 
            // lbldatoszona
            // 
            lbldatoszona.BackColor = Color.Black;
            lbldatoszona.ForeColor = Color.White;
            resources.ApplyResources(lbldatoszona, "lbldatoszona");
            lbldatoszona.Name = "lbldatoszona";
            // 
            // frm_carga
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            ControlBox = false;
            Controls.Add(lbldatoszona);
            Controls.Add(dgmovimientos);
            Controls.Add(label1);
            Controls.Add(txtmovimiento);
            KeyPreview = true;
            Menu = mm_menu;
            MinimizeBox = false;
            Name = "frm_carga";
            Load += frm_carga_Load;
            KeyDown += frm_carga_KeyDown;
            ResumeLayout(false);
        }

        public frm_carga()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For a new guide the shared list is always replaced with an empty one. In modify mode a
        /// list already held in DataStatic is kept, so earlier readings carry over, and a list is
        /// created only when none exists.
        /// </summary>
        private void frm_carga_Load(object sender, EventArgs e)
        {
            lbldatoszona.Text = DataStatic.IdZona + " - " + DataStatic.NombreZona;

            if (!DataStatic.EsModificar || DataStatic.ListCargaMovimiento == null) DataStatic.ListCargaMovimiento = new List<MovimientoCarga>();
        }

        /// <summary>
        /// Acts only on Enter (carriage return). The code is upper-cased first, so lowercase marker
        /// letters c, f and p are found as well. Whatever the outcome, the box is cleared and
        /// refocused afterwards, ready for the next scan.
        /// </summary>
        private void txtmovimiento_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    txtmovimiento.Text = txtmovimiento.Text.ToUpper();
                    var longitud = 0;

                    var cadena = txtmovimiento.Text;
                    // The first two characters are the transaction type, and the rest holds the
                    // movement number, a marker letter and a count. Example: "AB123C5" gives
                    // transaction "AB" and remainder "123C5".
                    string transaccion = cadena.Substring(0, 2);
                    // separar tipo de movimiento y demas
                    string sobrante = cadena.Substring(2);
                    // buscar la posicion de la C
                    string tipocontperpaq = "";
                    int cont = 0;
                    longitud = sobrante.IndexOf("C");
                    tipocontperpaq = "C";

                    // A marker counts only at index 1 or later of the remainder. A missing C (-1)
                    // or a C at index 0 falls back to F, then to P. If none is found, the
                    // following Substring throws and the catch shows the exception message.
                    if (longitud <= 0)
                    {
                        longitud = sobrante.IndexOf("F");
                        tipocontperpaq = "F";
                    }
                    if (longitud <= 0)
                    {
                        longitud = sobrante.IndexOf("P");
                        tipocontperpaq = "P";
                    }

                    // separar baseta
                    sobrante = sobrante.Substring(0, longitud);
                    // longitud is an index into the remainder, which starts two characters into
                    // the full code, so longitud + 3 is just past the marker letter. For
                    // "AB123C5": longitud is 3, the movement becomes "123", and the count is read
                    // from index 6, giving 5.
                    cont = Convert.ToInt32(cadena.Substring(longitud + 3));

                    // A movement already in the shared list is updated locally. Only an unseen one
                    // is queried through DataProxy, and it is added only if the query accepted it.
                    var val = Existe(sobrante);

                    if (val == null)
                    {
                        // The token passed on is marker, count and a trailing comma, for example
                        // "C5,". It is looked for inside CadenaMovimientos right after the
                        // movement number.
                        val = ConsultarMovimiento(sobrante, transaccion, tipocontperpaq + cont + ",");
                        if (val != null) DataStatic.ListCargaMovimiento.Add(val);
                    }
                    else
                    {
                        val = EliminarMovimientoLectura(val, tipocontperpaq + cont + ",");
                    }

                    // The grid is rebuilt from scratch after every scan. Movements whose
                    // EstadoLectura is "T" are left out, so a fully read movement drops off the
                    // list.
                    dgmovimientos.DataSource = null;
                    var dt = new DataTable();
                    dt.Columns.Add("NombreCliente");
                    dt.Columns.Add("Movimiento");
                    dt.Columns.Add("CadenaMovimiento");
                    if (DataStatic.ListCargaMovimiento != null)
                    {
                        foreach (var mov in DataStatic.ListCargaMovimiento)
                            if (!mov.EstadoLectura.Equals("T"))
                                dt.Rows.Add(mov.NombreCliente, mov.Movimiento, mov.CadenaMovimientos);
                        dgmovimientos.DataSource = dt.DefaultView;
                        dgmovimientos.Refresh();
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
        /// Returns the first listed movement with the same movement number, or null when the list
        /// is missing or holds no match.
        /// </summary>
        private MovimientoCarga Existe(string movimiento)
        {
            if (DataStatic.ListCargaMovimiento == null) return null;

            var hojaRuta = DataStatic.ListCargaMovimiento.Where(mov => mov.Movimiento == movimiento).ToList();
            if (hojaRuta.Count > 0)
                return hojaRuta[0];
            return null;
        }

        /// <summary>
        /// Accepts a fetched movement only when the first result belongs to the current zone and
        /// its CadenaMovimientos contains the scanned token. The token is then removed and the
        /// movement returned, with EstadoLectura set to "T" when only whitespace remains. Every
        /// other outcome shows a message and returns null, so nothing is added to the list.
        /// </summary>
        private MovimientoCarga ConsultarMovimiento(string movimiento, string tipomovimiento,
            string tipocontenedorcantidad)
        {
            var idZona = DataStatic.IdZona;
            var existeCont = false;

            var listMovimiento = DataProxy.getMovimientoTransporte(movimiento, tipomovimiento).ToList();
            if (listMovimiento.Count > 0)
            {
                var hojaRuta = listMovimiento[0];

                if (hojaRuta.IdZona.Equals(idZona))
                {
                    existeCont = hojaRuta.CadenaMovimientos.Contains(hojaRuta.Movimiento + tipocontenedorcantidad);
                    if (existeCont)
                    {
                        hojaRuta.CadenaMovimientos = hojaRuta.CadenaMovimientos.Replace(movimiento + tipocontenedorcantidad, "");
                        if (hojaRuta.CadenaMovimientos.Trim().Equals("")) hojaRuta.EstadoLectura = "T";
                        return hojaRuta;
                    }
                    else
                        MessageBox.Show("El movimiento que esta procesando no es el correcto o ya fue leido....");
                }
                else
                {
                    MessageBox.Show("El movimiento [" + tipomovimiento + movimiento + "] pertenece a otra zona [" +
                                    idZona + "]....");
                }
            }
            else
            {
                MessageBox.Show("No se puede consultar el movimiento [" + tipomovimiento + movimiento + "]....");
            }


            return null;
        }


        /* Eliminar el movimiento que se esta procesando de la cadena de movimientos */
        private MovimientoCarga EliminarMovimientoLectura(MovimientoCarga hojaruta, string tipocontenedorcantidad)
        {
            var existeCont = false;

            if (!hojaruta.EstadoLectura.Equals("T"))
            {
                existeCont = hojaruta.CadenaMovimientos.Contains(hojaruta.Movimiento + tipocontenedorcantidad);
                if (existeCont)
                {
                    hojaruta.CadenaMovimientos = hojaruta.CadenaMovimientos.Replace(
                        hojaruta.Movimiento + tipocontenedorcantidad, "");
                    if (hojaruta.CadenaMovimientos.Trim().Equals(""))
                        hojaruta.EstadoLectura = "T";
                    else
                        hojaruta.EstadoLectura = "P";
                    return hojaruta;
                }
                MessageBox.Show("El movimiento que esta procesando no es el correcto o ya fue leido....");
            }
            else MessageBox.Show("El movimiento ya fue leido en su totalidad....");

            return null;
        }

        private void frm_carga_KeyDown(object sender, KeyEventArgs e)
        {
            //Subir
            if (e.KeyCode == Keys.Up)
            {
            }

            //Bajar
            if (e.KeyCode == Keys.Down)
            {
            }

            //Izquierda
            if (e.KeyCode == Keys.Left)
            {
            }

            //Derecha
            if (e.KeyCode == Keys.Right)
            {
            }

            //Seleccionar
            if (e.KeyCode == Keys.Enter)
            {
            }
        }

        /// <summary>
        /// Closes only when GuardarHojaRuta returns exactly "OK". Any other text is shown as the
        /// reason and the form stays open.
        /// </summary>
        private void mi_cerrarguia_Click(object sender, EventArgs e)
        {
            string retorna = GuardarHojaRuta();
            if (retorna.Equals("OK"))
            {
                Close();
            }
            else
                MessageBox.Show(retorna);
        }

        /// <summary>
        /// Refuses while any listed movement is unfinished. Otherwise it sends the XML from
        /// getHojaRuta: a new guide passes header, detail and transport, while a modification
        /// passes only header and detail. A reply containing "OK|" is split on "|", so "OK|1234"
        /// shows number 1234 and returns "OK". Any other reply is returned unchanged as the error
        /// text.
        /// </summary>
        private string GuardarHojaRuta()
        {
            if (!FaltaPorProcesar())
            {
                var hojaRuta = getHojaRuta();
                if (!DataStatic.EsModificar)
                {
                    var retornoguardar = DataProxy.GuardarHojaRuta(hojaRuta[0], hojaRuta[1], hojaRuta[2], "");
                    if (retornoguardar.Contains("OK|"))
                    {
                        MessageBox.Show("La guía se ha guardado correctamente, el número asignado es [" +
                                        retornoguardar.Split('|')[1] + "]...");
                        return retornoguardar.Split('|')[0];
                    }
                    return retornoguardar;
                }
                var retornomodificar = DataProxy.ModificarHojaRuta(hojaRuta[0], hojaRuta[1]);
                if (retornomodificar.Contains("OK|"))
                {
                    MessageBox.Show("La guía se ha guardado correctamente, el número asignado es [" +
                                    retornomodificar.Split('|')[1] + "]...");
                    return retornomodificar.Split('|')[0];
                }
                return retornomodificar;
            }
            return "No se puede cerrar la guía por que existen movimientos por terminar de leer...";
        }


        private bool FaltaPorProcesar()
        {
            var listaruta = DataStatic.ListCargaMovimiento;
            // Any entry not in state "T", including "P", counts as pending. An empty list gives
            // false, so a guide with no movements can be saved.
            var lresp = listaruta.FindAll(t => t.EstadoLectura != "T");
            if (lresp.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Builds one header, the detail rows and one transport record from DataStatic and the
        /// shared list, then serializes each list to an XML string with XmlSerializer.
        /// GuardarHojaRuta relies on the array order: header, detail, transport.
        /// </summary>
        private string[] getHojaRuta()
        {
            var hojaruta = "";
            var detalleruta = "";
            var transporte = "";
            var cod = -1;
            // The guide code comes from the guide being modified, or is -1 when there is none. The
            // same value is stamped on the header, every detail row and the transport record.
            if (DataStatic.HojaRuta != null) cod = DataStatic.HojaRuta.g_cod;

            var lisHojaRutaCab = new List<TrstGuia>();

            var hojaCab = new TrstGuia
            {
                chf_cod = Convert.ToInt32(DataStatic.IdChofer),
                g_cod = cod,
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
            lisHojaRutaCab.Add(hojaCab);

            var lisHojaRutaDet = new List<TrstGuiaDet>();
            var contDet = 0;
            // Entries with an empty-string client id are skipped below, but their count offsets
            // the detail numbering. With two such entries, the first detail gets gd_cod 3 and the
            // next gets 4.
            contDet = DataStatic.ListCargaMovimiento.FindAll(t => t.IdCliente=="").Count;
            var contRow = 0;
            foreach (var movimiento in DataStatic.ListCargaMovimiento)
                if (!string.IsNullOrEmpty(movimiento.IdCliente))
                {
                    contRow = contDet + lisHojaRutaDet.Count + 1;
                    lisHojaRutaDet.Add(new TrstGuiaDet
                    {
                        fecha_hora_ingreso = new DateTime(2000, 1, 1),
                        fecha_hora_salida = new DateTime(2000, 1, 1),
                        g_cod = cod,
                        gd_cod = contRow,
                        gd_valija = 0,
                        impreso = false,
                        impreso_guia = false,
                        motivo = "",
                        observacion = "",
                        trst_mov = movimiento.Movimiento,
                        trst_transaccion = movimiento.TipoMovimiento,
                        tgd_id_cliente = movimiento.IdCliente,
                        tgd_nombre_cliente = movimiento.NombreCliente,
                        tgd_estado_movimiento = "P"
                    });
                }

            var lisHojaRutaTrans = new List<TrstGuiaTransporte>();
            var hojaTrans = new TrstGuiaTransporte
            {
                chf_cod = Convert.ToInt32(DataStatic.IdChofer),
                g_cod = cod,
                p_cod = DataStatic.IdPropietario,
                tgt_cedula_chofer = DataStatic.CedulaChofer,
                tgt_nombre_propietario = DataStatic.NombrePropietario,
                tgt_placa = DataStatic.Placa,
                tgt_zona = DataStatic.IdZona,
                v_cod = DataStatic.IdVehiculo,
                tgt_nombre_zona = DataStatic.NombreZona
            };
            lisHojaRutaTrans.Add(hojaTrans);

            var stwd = new System.IO.StringWriter();
            var ser = new System.Xml.Serialization.XmlSerializer(typeof (List<TrstGuia>));
            ser.Serialize(stwd, lisHojaRutaCab);
            hojaruta = stwd.ToString();

            stwd = new System.IO.StringWriter();
            ser = new System.Xml.Serialization.XmlSerializer(typeof (List<TrstGuiaDet>));
            ser.Serialize(stwd, lisHojaRutaDet);
            detalleruta = stwd.ToString();

            stwd = new System.IO.StringWriter();
            ser = new System.Xml.Serialization.XmlSerializer(typeof (List<TrstGuiaTransporte>));
            ser.Serialize(stwd, lisHojaRutaTrans);
            transporte = stwd.ToString();

            return new[] {hojaruta, detalleruta, transporte};
        }

        /// <summary>
        /// Asks whether to save. OK follows the same save-and-close path as closing the guide and
        /// stays open with the reason on failure. Cancel closes at once without saving.
        /// </summary>
        private void mi_cerrar_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show("Desea guardar la información procesada..?", "Información!!!",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (result == DialogResult.OK)
            {
                var retorna = GuardarHojaRuta();
                if (retorna.Equals("OK"))
                {
                    Close();
                }
                else
                    MessageBox.Show(retorna);
            }
            else
            {
                Close();
            }
        }
    }
}
