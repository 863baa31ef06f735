/*
 * Asks for a supervisor's user and password when the truck load is closed before all bulk reading
 * is done. On Finalizar it checks them with DataProxy.Autenticate before saving the route sheet.
 * Only after an OK authentication does it build four XML strings from DataStatic and the
 * caller-set GuiaError list: the header, detail rows for movements with EstadoLectura "T", the
 * transport data and the errors. DataStatic.EsModificar decides whether the sheet is created with
 * all four strings or modified with the header and detail only. Guardado becomes true and the form
 * closes only when both the authentication and the save reply OK; Volver closes without saving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml.Serialization;
using PL.Entities;
using PL_CargaEntregaCamion.Estaticas;
using PL_CargaEntregaCamion.Proxy;
using System.IO;

namespace PL_CargaEntregaCamion.Carga.Quito
{
    public class frm_autorizacionfinguia : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtusuario;
        private System.Windows.Forms.TextBox txtclave;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblzona;
        private System.Windows.Forms.MenuItem mivolver;
        private System.Windows.Forms.MenuItem mifinalizar;

        private string idzona;
        private string nombrezona;
        /// <summary>
        /// Read by the caller after the form closes. It stays false when the user leaves with
        /// Volver or when authentication or saving fails.
        /// </summary>
        private bool guardado;
        /// <summary>
        /// Used as the guide number only when DataStatic.HojaRuta is null. A non-numeric value
        /// makes Convert.ToInt32 throw a FormatException.
        /// </summary>
        private string numHojaRuta;
        /// <summary>
        /// The caller must assign this list, because getHojaRuta reads its Count and serializes it
        /// only when it is not empty.
        /// </summary>
        private List<PLGuiaCamionErrores> guiaError;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtusuario = new System.Windows.Forms.TextBox();
            this.txtclave = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblzona = new System.Windows.Forms.Label();
            this.mivolver = new System.Windows.Forms.MenuItem();
            this.mifinalizar = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();

            this.mainMenu1.MenuItems.Add(this.mivolver);
            this.mainMenu1.MenuItems.Add(this.mifinalizar);

            this.label1.BackColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(1, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(239, 47);
            this.label1.Text = "¿ Desea finalizar el proceso sin completar la lectura de bultos de PEDIDOS, TRASPASOS, CONSUMO y VALIJA ?";

            this.label2.BackColor = System.Drawing.Color.Red;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(240, 33);
            this.label2.Text = "Para continuar solicite autorización al Jefe de Logística.";

            this.txtusuario.Location = new System.Drawing.Point(101, 115);
            this.txtusuario.Name = "txtusuario";
            this.txtusuario.Size = new System.Drawing.Size(121, 21);
            this.txtusuario.TabIndex = 2;

            this.txtclave.Location = new System.Drawing.Point(101, 142);
            this.txtclave.Name = "txtclave";
            this.txtclave.PasswordChar = '*';
            this.txtclave.Size = new System.Drawing.Size(121, 21);
            this.txtclave.TabIndex = 3;

            this.label3.Location = new System.Drawing.Point(11, 117);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 19);
            this.label3.Text = "Usuario:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.label4.Location = new System.Drawing.Point(11, 145);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 18);
            this.label4.Text = "Clave:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.lblzona.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.lblzona.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblzona.Location = new System.Drawing.Point(0, 183);
            this.lblzona.Name = "lblzona";
            this.lblzona.Size = new System.Drawing.Size(240, 68);
            this.lblzona.Text = "\r\nC_PAIS 1  (AMBATO)";
            this.lblzona.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.mivolver.Text = "Volver";
            this.mivolver.Click += new System.EventHandler(this.mivolver_Click);

            this.mifinalizar.Text = "Finalizar";
            this.mifinalizar.Click += new System.EventHandler(this.mifinalizar_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lblzona);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtclave);
            this.Controls.Add(this.txtusuario);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.Name = "frm_autorizacionfinguia";
            this.Text = "Autorización Fin Guía";
            this.Load += new System.EventHandler(this.frm_autorizacionfinguia_Load);
            this.ResumeLayout(false);
        }

        public string Idzona
        {
            get { return this.idzona; }
            set { this.idzona = value; }
        }

        public string NombreZona
        {
            get { return this.nombrezona; }
            set { this.nombrezona = value; }
        }

        public bool Guardado
        {
            get { return this.guardado; }
            set { this.guardado = value; }
        }

        public string NumeroHojaRuta
        {
            get { return this.numHojaRuta; }
            set { this.numHojaRuta = value; }
        }

        public List<PLGuiaCamionErrores> GuiaError
        {
            get { return this.guiaError; }
            set { this.guiaError = value; }
        }

        public frm_autorizacionfinguia()
        {
            InitializeComponent();
        }

        private void mivolver_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The authentication reply and the save reply share one variable, so either failure text
        /// reaches the same MessageBox.
        /// </summary>
        private void mifinalizar_Click(object sender, EventArgs e)
        {
            string usuario = this.txtusuario.Text;
            string clave = this.txtclave.Text;

            // Only the exact string "OK" lets the save go ahead; any other reply is shown as the
            // reason and the form stays open.
            string responseAutenticacion = DataProxy.Autenticate(usuario, clave);

            if (responseAutenticacion.Equals("OK"))
            {
                responseAutenticacion = GuardarHojaRuta();

                if (responseAutenticacion.Equals("OK"))
                {
                    Guardado = true;
                    this.Close();
                }
                else
                    MessageBox.Show(responseAutenticacion);
            }
            else
                MessageBox.Show(responseAutenticacion);
        }

        /// <summary>
        /// Returns "OK" on success; otherwise it returns the server's reply unchanged, and
        /// mifinalizar_Click shows that reply to the user.
        /// </summary>
        private string GuardarHojaRuta()
        {
            string[] parametros = getHojaRuta();
            string HojaRuta = "";

            // A new sheet sends all four XML strings. When EsModificar is set, only the header and
            // detail are sent, so the transport data and errors do not go out on a modify.
            if (!DataStatic.EsModificar)
            {
                HojaRuta = DataProxy.GuardarHojaRuta(parametros[0], parametros[1], parametros[2], parametros[3]);
                // A reply such as "OK|1234" shows 1234 as the assigned number and returns "OK",
                // the text before the first pipe.
                if (HojaRuta.Contains("OK|"))
                {
                    MessageBox.Show("La guía se ha guardado correctamente, el número asignado es [" + HojaRuta.Split('|')[1] + "]...");
                    return HojaRuta.Split('|')[0];
                }
                else
                    return HojaRuta;

            }
            else
            {
                HojaRuta = DataProxy.ModificarHojaRuta(parametros[0], parametros[1]);
                if (HojaRuta.Contains("OK|"))
                {
                    MessageBox.Show("La guía se ha guardado correctamente, el número asignado es [" + HojaRuta.Split('|')[1] + "]...");
                    return HojaRuta.Split('|')[0];
                }
                else
                    return HojaRuta;
            }
        }

        private bool FaltaPorProcesar()
        {            
            //trstmovimiento                
            List<MovimientoCarga> lstCargaMov = DataStatic.ListCargaMovimiento.FindAll(x => x.EstadoLectura != "T");

            if (lstCargaMov.Count > 0)
                return true;
            else
                return false;        
        }

        /// <summary>
        /// Returns the header, detail, transport and error XML in that order; GuardarHojaRuta reads
        /// them by these indexes.
        /// </summary>
        private string[] getHojaRuta()
        {
            string guia = "";
            string guiaDet = "";
            string guiaTransp = "";
            string erroresGuia = "";

            int g_cod = Convert.ToInt32(NumeroHojaRuta);    //OBTIENE EL NÚMERO DE LA GUÍA DESDE LA VARIABLE GUARDADA
            if (DataStatic.HojaRuta != null)
                g_cod = DataStatic.HojaRuta.g_cod;          //OBTIENE EL NÚMERO DE LA GUÍA CONSULTADA 

            //Codificando Xml TrstGuia
            TrstGuia gui = new TrstGuia()
            {
                chf_cod = Convert.ToInt32(DataStatic.IdChofer),
                g_cod = g_cod,
                g_estado = "E",
                g_fecha = System.DateTime.Now,
                g_kmfinal = 0,
                g_kminicial = 0,
                g_obs = "",
                g_placa = DataStatic.Placa,
                salida_camion = new DateTime(2000, 1, 1),
                tg_acepta_devoluciones = "",
                tg_estado_apertura = "C",
                tg_fecha_apertura_cierre = System.DateTime.Now,
                tg_ip_maquina_uso = "PDA",
                tg_usuario_apertura_cierre = DataStatic.Usuario,
                v_cod = Convert.ToInt32(DataStatic.IdVehiculo),

                tg_estado_pda = "C"
            };
            // The single header sent here has g_estado "E", tg_estado_apertura and tg_estado_pda
            // "C", and the current time in both g_fecha and tg_fecha_apertura_cierre.
            List<TrstGuia> lstGuias = new List<TrstGuia>();
            lstGuias.Add(gui);


            List<TrstGuiaDet> gdet = new List<TrstGuiaDet>();

            // This stays 0 here, so detail numbers run 1, 2, 3 over the "T" rows in list order.
            // For example, movements read as T, P, T get gd_cod 1 and 2.
            int vTotalEnHojaRuta = 0;
            int i = 0;
            foreach (MovimientoCarga mov in DataStatic.ListCargaMovimiento)
            {
                // Only movements with EstadoLectura "T" are sent, and each one is marked with
                // tgd_estado_movimiento "P".
                if (mov.EstadoLectura == "T")
                {
                    i = vTotalEnHojaRuta + gdet.Count + 1;

                    gdet.Add(new TrstGuiaDet()
                    {
                        fecha_hora_ingreso = new DateTime(2000, 1, 1),
                        fecha_hora_salida = new DateTime(2000, 1, 1),
                        g_cod = g_cod,
                        gd_cod = i,
                        gd_valija = 0,
                        impreso = false,
                        impreso_guia = false,
                        motivo = "",
                        observacion = "",
                        trst_mov = mov.Movimiento,
                        trst_transaccion = mov.TipoMovimiento,
                        tgd_id_cliente = mov.IdCliente,
                        tgd_nombre_cliente = mov.NombreCliente,
                        tgd_estado_movimiento = "P"
                    });
                }
            }

            //Codificando Xml TrstGuiaTransporte
            List<TrstGuiaTransporte> lstGuiaTransp = new List<TrstGuiaTransporte>();
            // Exactly one transport record is built, from the driver, owner, plate, vehicle and
            // zone values held in DataStatic.
            lstGuiaTransp.Add(new TrstGuiaTransporte()
            {
                chf_cod = Convert.ToInt32(DataStatic.IdChofer),
                g_cod = g_cod,
                p_cod = DataStatic.IdPropietario,
                tgt_cedula_chofer = DataStatic.CedulaChofer,
                tgt_nombre_propietario = DataStatic.NombrePropietario,
                tgt_placa = DataStatic.Placa,
                tgt_zona = DataStatic.IdZona,
                v_cod = DataStatic.IdVehiculo,
                tgt_nombre_zona = DataStatic.NombreZona
            });


            StringWriter strXmlWrite = new StringWriter();
            XmlSerializer xmlWrite = new XmlSerializer(typeof(List<TrstGuia>));
            xmlWrite.Serialize(strXmlWrite, lstGuias);
            guia = strXmlWrite.ToString();

            strXmlWrite = new StringWriter();
            xmlWrite = new XmlSerializer(typeof(List<TrstGuiaDet>));
            xmlWrite.Serialize(strXmlWrite, gdet);
            guiaDet = strXmlWrite.ToString();

            strXmlWrite = new StringWriter();
            xmlWrite = new XmlSerializer(typeof(List<TrstGuiaTransporte>));
            xmlWrite.Serialize(strXmlWrite, lstGuiaTransp);
            guiaTransp = strXmlWrite.ToString();

            // An empty error list is sent as "" rather than as serialized XML of an empty list.
            if (GuiaError.Count > 0)
            {
                strXmlWrite = new StringWriter();
                xmlWrite = new XmlSerializer(typeof(List<PLGuiaCamionErrores>));
                xmlWrite.Serialize(strXmlWrite, GuiaError);
                erroresGuia = strXmlWrite.ToString();
            }
            else
                erroresGuia = "";

            return new string[] { guia, guiaDet, guiaTransp, erroresGuia };
        }

        private void frm_autorizacionfinguia_Load(object sender, EventArgs e)
        {
            // Shows only the zone name passed in by the caller, replacing the designer's
            // placeholder text.
            this.lblzona.Text = NombreZona;
        }
    }
}
