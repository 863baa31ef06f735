/*
 * Retrieves a driver's route sheets and uploads them. Pressing Enter in the driver box looks the
 * driver up by id number and stores the driver in DataStatic. It then loads the route guides and,
 * by their codes, the detail and transport rows into three lists held as fields. Cargar serializes
 * the three lists to XML and sends them with the comma list of guide codes. On an "OK" reply, the
 * first transport row fills DataStatic and the load form opens.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using PL.Entities;
using PL_CargaEntregaCamion.Proxy;
using PL_CargaEntregaCamion.Estaticas;
using System.IO;
using System.Xml.Serialization;

namespace PL_CargaEntregaCamion.Carga
{
    public partial class frm_recuperarhojaruta : Form
    {
        List<TrstGuia> HojaRuta = new List<TrstGuia>();
        List<TrstGuiaDet> HojaRutaDetalle = new List<TrstGuiaDet>();
        List<TrstGuiaTransporte> HojaRutaTransporte = new List<TrstGuiaTransporte>();
        /// <summary>
        /// Comma list of guide codes. getHojaRuta rebuilds it, and btnProcesar_Click reads it after
        /// that call.
        /// </summary>
        StringBuilder InMovimientos = new StringBuilder();
        string cedulachofer;

        public frm_recuperarhojaruta()
        {
            InitializeComponent();
        }
             

        private void btnsiguiente_Click(object sender, EventArgs e)
        {
            
        }

        private void txtmovimiento_KeyPress(object sender, KeyPressEventArgs e)
        {
                       
        }

        private void txtchofer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cedulachofer = txtchofer.Text;
                CargarInformacion();
            }
        }

        void CargarInformacion()
        {
            CargarChofer(cedulachofer);            
        }

        /// <summary>
        /// Only the first matching driver is used. With no match, the grid is cleared and the box
        /// is emptied and refocused for a new entry.
        /// </summary>
        void CargarChofer(string cedula)
        {
            List<Choferes> choferes = DataProxy.getChoferes(cedula);
            if (choferes.Count > 0)
            {
                DataStatic.IdChofer = choferes[0].chf_cod.ToString();
                DataStatic.NombreChofer = choferes[0].chf_nombre;
                getDatosGuia(cedula);
            }
            else
            {
                HojaRuta = new List<TrstGuia>();
                dgmovimientos.DataSource = HojaRuta;
                txtchofer.Text = "";
                txtchofer.Focus();
            }
        }

        /// <summary>
        /// The guide codes are joined with commas and closed with -1, so codes 5 and 7 give
        /// "5,7,-1"; the -1 keeps the list from ending in a comma. If no guides come back, the
        /// detail and transport lists are not requested and keep their earlier contents.
        /// </summary>
        void getDatosGuia(string cedula)
        {
            StringBuilder sbmovimientos = new StringBuilder();
            HojaRuta = DataProxy.getHojaRutaCarga(cedula);
            foreach (TrstGuia Hoja in HojaRuta)
            {
                sbmovimientos.Append(Hoja.g_cod + ",");
            }
            if (sbmovimientos.ToString().Length > 0)
            {
                sbmovimientos.Append(-1);
                HojaRutaDetalle = DataProxy.getHojaRutaDetalle(sbmovimientos.ToString());
                HojaRutaTransporte = DataProxy.getHojaRutaTransporte(sbmovimientos.ToString());

            }
            dgmovimientos.DataSource = HojaRuta;
            dgmovimientos.Refresh();
           
        }

        /// <summary>
        /// Besides returning the guides as XML, this rebuilds InMovimientos the same way
        /// getDatosGuia builds its list. It must run before InMovimientos is read.
        /// </summary>
        string getHojaRuta()
        {
            InMovimientos.Remove(0, InMovimientos.Length);
            foreach (TrstGuia Hoja in HojaRuta)
            {
                InMovimientos.Append(Hoja.g_cod + ",");
            }
            InMovimientos.Append("-1");
            StringWriter sw = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(typeof(List<TrstGuia>));
            serializer.Serialize(sw, HojaRuta);
            return sw.ToString();
        }

        string getHojaRutaDetalle()
        {
            StringWriter sw = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(typeof(List<TrstGuiaDet>));
            serializer.Serialize(sw, HojaRutaDetalle);
            return sw.ToString();
        }

        string getHojaRutaTransporte()
        {
            StringWriter sw = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(typeof(List<TrstGuiaTransporte>));
            serializer.Serialize(sw, HojaRutaTransporte);
            return sw.ToString();
        }

        private void btnProcesar_Click(object sender, EventArgs e)
        {
            if (HojaRuta.Count > 0)
            {
                string xmlhojaruta = getHojaRuta();
                // XmlSerializer writes an unset DateTime as 0001-01-01T00:00:00. Each such value
                // is replaced with 2000-01-01T00:00:00 in all three documents before they are
                // sent.
                xmlhojaruta = xmlhojaruta.Replace("0001-01-01T00:00:00", "2000-01-01T00:00:00");
                string xmlhojarutadetalle = getHojaRutaDetalle();
                xmlhojarutadetalle = xmlhojarutadetalle.Replace("0001-01-01T00:00:00", "2000-01-01T00:00:00");
                string xmlhojarutatransporte = getHojaRutaTransporte();
                xmlhojarutatransporte = xmlhojarutatransporte.Replace("0001-01-01T00:00:00", "2000-01-01T00:00:00");                

                string respuesta = DataProxy.GuardarGuiaPDA(xmlhojaruta, xmlhojarutadetalle, xmlhojarutatransporte, InMovimientos.ToString());                

                // Any reply other than exactly "OK" is shown to the user as the message text.
                if (respuesta.Equals("OK"))
                {
                    MessageBox.Show("Los datos se han importado correctamente, esta listo para entregar...");
                    CargaMovimientos();
                }
                else
                    MessageBox.Show(respuesta);


            }
            else
                MessageBox.Show("No existen datos por procesar, verifique e intente nuevamente...");
        }

        /// <summary>
        /// Zone, owner and vehicle come from the first transport row only. An empty transport list
        /// throws on the index, and the catch shows that message instead of opening the load form.
        /// This form closes only after the load form has been closed.
        /// </summary>
        void CargaMovimientos()
        {
            try
            {               

                TrstGuiaTransporte hojarutatransporte = HojaRutaTransporte[0];
                DataStatic.IdZona = hojarutatransporte.tgt_zona;
                DataStatic.NombreZona = hojarutatransporte.tgt_nombre_zona;
                DataStatic.IdPropietario = hojarutatransporte.p_cod;
                DataStatic.NombrePropietario = hojarutatransporte.tgt_nombre_propietario;
                DataStatic.IdVehiculo = hojarutatransporte.v_cod;
                DataStatic.Placa = hojarutatransporte.tgt_placa;
                DataStatic.CedulaChofer = txtchofer.Text;
                DataStatic.EsModificar = false;
                frm_carga frm = new frm_carga();
                frm.ShowDialog();               
                frm.Dispose();
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
