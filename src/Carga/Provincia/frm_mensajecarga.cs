/*
 * Shows a confirmation screen when bulk reading for the selected zone ends, and on Continuar sends
 * the route sheet status to the server through DataProxy. The caller sets Completo and GuiaErrores
 * before showing the form. Load picks the message from Completo, and the click picks the complete
 * or the incomplete save call. Both save paths build the header XML first, which stores the route
 * sheet number in NumeroHojaRuta, and then the detail XML, which reads that number back. Guardado
 * tells the caller afterwards whether the server answered OK, and the form closes only on success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using PL.Entities;
using PL_CargaEntregaCamion.Estaticas;
using PL_CargaEntregaCamion.Proxy;
using System.IO;
using System.Xml.Serialization;

namespace PL_CargaEntregaCamion.Carga.Provincia
{
    public class frm_mensajecarga : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label lblmensaje;
        private System.Windows.Forms.Button btncontinuar;
        private System.Windows.Forms.Label lblzona;

        /// <summary>
        /// Decides both the message text on Load and which save call Continuar makes, so the caller
        /// must set it before the form is shown.
        /// </summary>
        private bool completo;
        /// <summary>
        /// Becomes true only after the server replies OK. A failed save leaves the form open with
        /// this false, so Continuar can be pressed again.
        /// </summary>
        private bool guardado;
        private string numHojaRuta;
        /// <summary>
        /// The caller must assign this list, because getHojaRutaDetalle reads its Count. It is
        /// serialized into the second detail string only when it has at least one entry.
        /// </summary>
        private List<PLGuiaCamionErrores> guiaErrores;

        public frm_mensajecarga()
        {
            InitializeComponent();
        }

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
            this.lblmensaje = new System.Windows.Forms.Label();
            this.btncontinuar = new System.Windows.Forms.Button();
            this.lblzona = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.lblmensaje.BackColor = System.Drawing.Color.Yellow;
            this.lblmensaje.ForeColor = System.Drawing.Color.Black;
            this.lblmensaje.Location = new System.Drawing.Point(0, 1);
            this.lblmensaje.Name = "lblmensaje";
            this.lblmensaje.Size = new System.Drawing.Size(239, 51);
            this.lblmensaje.Text = "Se ha completado la lectura de bultos de PEDIDOS, TRASPASOS, CONSUMO y VALIJA de la zona seleccionada.";
            this.lblmensaje.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.btncontinuar.Location = new System.Drawing.Point(71, 102);
            this.btncontinuar.Name = "btncontinuar";
            this.btncontinuar.Size = new System.Drawing.Size(97, 37);
            this.btncontinuar.TabIndex = 1;
            this.btncontinuar.Text = "Continuar";
            this.btncontinuar.Click += new System.EventHandler(this.btncontinuar_Click);

            this.lblzona.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.lblzona.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblzona.Location = new System.Drawing.Point(0, 199);
            this.lblzona.Name = "lblzona";
            this.lblzona.Size = new System.Drawing.Size(240, 68);
            this.lblzona.Text = "\r\nC_PAIS 1  (AMBATO)";
            this.lblzona.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lblzona);
            this.Controls.Add(this.btncontinuar);
            this.Controls.Add(this.lblmensaje);
            this.Menu = this.mainMenu1;
            this.Name = "frm_mensajecarga";
            this.Text = "Mensaje Carga";
            this.Load += new System.EventHandler(this.frm_mensajecarga_Load);
            this.ResumeLayout(false);
        }

        public bool Completo
        {
            get { return this.completo; }
            set { this.completo = value; }
        }

        public bool Guardado
        {
            get { return this.guardado; }
            set { this.guardado = value; }
        }

        private string NumeroHojaRuta
        {
            get { return this.numHojaRuta; }
            set { this.numHojaRuta = value; }
        }

        public List<PLGuiaCamionErrores> GuiaErrores
        {
            get { return this.guiaErrores; }
            set { this.guiaErrores = value; }
        }

        private void btncontinuar_Click(object sender, EventArgs e)
        {
            if (Completo)
            {
                GuardadoCompleto();
            }
            else
            {
                GuardadoIncompleto();
            }
        }

        private void frm_mensajecarga_Load(object sender, EventArgs e)
        {
            // Replaces the designer's placeholder zone text with the id and name stored in
            // DataStatic, for example "3 - NORTE".
            this.lblzona.Text = DataStatic.IdZona + " - " + DataStatic.NombreZona;
            if (Completo)
                this.lblmensaje.Text = "Se ha completado la lectura de bultos de PEDIDOS, TRASPASOS, CONSUMO y VALIJA de la zona seleccionada.";
            else
                this.lblmensaje.Text = "Se ha finalizado sin completar la lectura de bultos de PEDIDOS, TRASPASOS, CONSUMO y VALIJA.";
        }

        private void GuardadoCompleto()
        {
            // getHojaRuta must run first: it stores the route sheet number that getHojaRutaDetalle
            // uses when DataStatic.HojaRuta is null.
            string[] parametros = getHojaRuta();
            string[] detalle = getHojaRutaDetalle();
            // Only the exact reply "OK" counts as success; any other text is shown to the user as
            // the error.
            string res = DataProxy.ModificarHojaRutaEstado(parametros[0], detalle[0]);
            if (res.Equals("OK"))
            {
                Guardado = true;
                MessageBox.Show("Los datos se han guardado correctamente...");
                this.Close();
            }
            else
            {
                Guardado = false;
                MessageBox.Show(res);
            }
        }

        private void GuardadoIncompleto()
        {
            string[] parametros = getHojaRuta();
            string[] detalle = getHojaRutaDetalle();
            // Unlike the complete path, this also sends the serialized error list, which is an
            // empty string when GuiaErrores has no entries.
            string res = DataProxy.ModificarHojaRutaIncompleto(parametros[0], detalle[0], detalle[1]);
            if (res.Equals("OK"))
            {
                Guardado = true;
                MessageBox.Show("Los datos se han guardado correctamente...");
                this.Close();                
            }
            else
            {
                Guardado = false;
                MessageBox.Show(res);
            }
        }

        /// <summary>
        /// Builds one TrstGuia header from the driver, plate, vehicle and user in DataStatic. It
        /// serializes the header as a one-item XML list and returns it as the only array element.
        /// The guide number is DataStatic.HojaRuta.g_cod, or -1 when no route sheet is loaded.
        /// </summary>
        private string[] getHojaRuta()
        {
            string guia = "";
            int g_cod = -1;
            if (DataStatic.HojaRuta != null)
                g_cod = DataStatic.HojaRuta.g_cod;

            // Kept for getHojaRutaDetalle, which converts it back to int; with no route sheet
            // loaded it holds "-1".
            NumeroHojaRuta = g_cod.ToString();

            TrstGuia gui = new TrstGuia()
            {
                chf_cod = Convert.ToInt32(DataStatic.IdChofer),
                g_cod = g_cod,
                g_estado = "C",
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

            List<TrstGuia> lstGuias = new List<TrstGuia>();
            lstGuias.Add(gui);

            StringWriter strGu = new StringWriter();
            XmlSerializer xmlGu = new XmlSerializer(typeof(List<TrstGuia>));
            xmlGu.Serialize(strGu, lstGuias);
            guia = strGu.ToString();


            return new string[] { guia };
        }

        /// <summary>
        /// Returns the detail XML at index 0 and the error XML at index 1; the error XML is "" when
        /// there are no errors.
        /// </summary>
        private string[] getHojaRutaDetalle()
        {
            string guia = "";
            string erroresGuia = "";
            int num = Convert.ToInt32(NumeroHojaRuta);
            if (DataStatic.HojaRuta != null)
                num = DataStatic.HojaRuta.g_cod;

            //trstmovimiento                
            List<MovimientoCarga> lstCargaMov = DataStatic.ListCargaMovimiento.Where(x => x.EstadoLectura == "P").ToList();
            List<TrstGuiaDet> gdet = new List<TrstGuiaDet>();

            int vTotalEnHojaRuta = 0;
            // Movements with an empty IdCliente are counted over the whole list, not only the "P"
            // rows, and the new detail numbers start after that count.
            vTotalEnHojaRuta = DataStatic.ListCargaMovimiento.FindAll(x => x.IdCliente == "").Count;

            int i = 0;
            foreach (MovimientoCarga mov in lstCargaMov)
            {
                // For example, with 3 empty-client movements the first "P" row gets 3 + 0 + 1 = 4,
                // the next one 5, and so on.
                i = vTotalEnHojaRuta + gdet.Count + 1;

                gdet.Add(new TrstGuiaDet()
                {
                    fecha_hora_ingreso = new DateTime(2000, 1, 1),
                    fecha_hora_salida = new DateTime(2000, 1, 1),
                    g_cod = num,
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
                    tgd_estado_movimiento = "F"
                });
            }

            StringWriter strXmlWrite = new StringWriter();
            XmlSerializer xmlWrite = new XmlSerializer(typeof(List<TrstGuiaDet>));
            xmlWrite.Serialize(strXmlWrite, gdet);
            guia = strXmlWrite.ToString();


            if (GuiaErrores.Count > 0)
            {
                strXmlWrite = new StringWriter();
                xmlWrite = new XmlSerializer(typeof(List<PLGuiaCamionErrores>));
                xmlWrite.Serialize(strXmlWrite, GuiaErrores);
                erroresGuia = strXmlWrite.ToString();
            }
            else
                erroresGuia = "";


            return new string[] { guia, erroresGuia };
        }
    }
}
