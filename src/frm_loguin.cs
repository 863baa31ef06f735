/*
 * Logs a driver in with the text typed as user, which is looked up as the driver's id number. The
 * driver must exist and have at least one zone. On success, the first driver and first zone are
 * stored in DataStatic and the menu opens modally. On any failure, including an exception from the
 * proxy, an alert sound plays and a message box explains why.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PL_CargaEntregaCamion.Sonidos;
using PL_CargaEntregaCamion.Proxy;
using PL_CargaEntregaCamion.Estaticas;
using System.Runtime.InteropServices;
using PL.Entities;

namespace PL_CargaEntregaCamion
{
    public partial class frm_loguin : Form
    {
        public frm_loguin()
        {
            InitializeComponent();
        }

        private void btncancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnaceptar_Click(object sender, EventArgs e)
        {
            try
            {
                string usuario = txtusuario.Text;

                List<Choferes> choferes = DataProxy.getChoferes(usuario);
                if (choferes.Count > 0)
                {
                    List<Zonas> zonas = DataProxy.getZonasChofer(choferes[0].chf_cod.ToString());
                    if (zonas.Count > 0)
                    {
                        DataStatic.Usuario = usuario;
                        DataStatic.IdChofer = choferes[0].chf_cod.ToString();
                        DataStatic.NombreChofer = choferes[0].chf_nombre;
                        DataStatic.IdZona = zonas[0].ID_ZONA.ToString();
                        DataStatic.NombreZona = zonas[0].Z_DESC;
                        DataStatic.CedulaChofer = usuario;
                        // ShowDialog blocks until the menu closes. The login form stays open
                        // underneath and is active again afterwards.
                        frm_menu frm = new frm_menu();
                        frm.ShowDialog();
                    }
                    else
                    {
                        Alerta();                        
                        MessageBox.Show("No existe una zona asignada al chofer [" + usuario + "]");
                    }
                }
                else
                {
                    Alerta();                    
                    MessageBox.Show("No existe el chofer seleccionado");
                }
            }
            catch (Exception ex)
            {
                Alerta();                
                MessageBox.Show(ex.Message);
            }
        }

        [DllImport("coredll.dll")]
        public static extern bool sndPlaySound(string lpszSoundName, uint fuSound);

        /// <summary>
        /// The sound plays on its own thread because sndPlaySound with flag 0 returns only when the
        /// sound ends. This way the message box appears at once.
        /// </summary>
        private void Alerta()
        {
            System.Threading.ThreadStart s = new System.Threading.ThreadStart(this.Sonido);
            System.Threading.Thread t = new System.Threading.Thread(s);
            t.Start();
        }

        void Sonido()
        {
            sndPlaySound(TSonidos.Alert, 0);
        }

        /// <summary>
        /// Enter submits the login by calling the accept handler directly, so both paths run the
        /// same checks.
        /// </summary>
        private void txtusuario_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btnaceptar_Click(btnaceptar, new EventArgs());
            }
        }
    }
}
