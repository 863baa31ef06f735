/*
 * Shows the pending certificate movements for one zone in a grid. The caller sets IdZona and
 * NombreZona before the form loads. Load writes them into the header label, then fetches that
 * zone's movements from the proxy, copies them into a DataTable and binds the table to the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using PL.Entities;

namespace PL_CargaEntregaCamion.Carga.Quito
{
    public partial class frm_pendientescertificado : Form
    {
        private string idZona;
        private string nombreZona;        
        public string IdZona
        {
            get { return idZona; }
            set { idZona = value; }
        }
        public string NombreZona
        {
            get { return nombreZona; }
            set { nombreZona = value; }
        }
        public frm_pendientescertificado()
        {
            InitializeComponent();
        }

        private void frm_pendientescertificado_Load(object sender, EventArgs e)
        {
            lbldatoszona.Text = IdZona + "-" + NombreZona;
            getPendientesCertificado();
        }

        /// <summary>
        /// The column names added here must match the MappingName of the grid's column styles, or
        /// those styles do not apply. The first column joins the movement type and number into one
        /// string with no separator.
        /// </summary>
        private void getPendientesCertificado()
        {
            List<MovimientoCarga> movimientos = Proxy.DataProxy.getCertificadoCargaQuito(IdZona);
            DataTable table = new DataTable("");
            table.Columns.Add("Movimiento");
            table.Columns.Add("Caja");
            table.Columns.Add("Funda");
            table.Columns.Add("Paca");
            table.Columns.Add("Cliente");

            foreach (MovimientoCarga movimiento in movimientos)
            {
                table.Rows.Add(
                            movimiento.TipoMovimiento + movimiento.Movimiento,
                            movimiento.Cajas,
                            movimiento.Fundas,
                            movimiento.Pacas,
                            movimiento.NombreCliente);
            }
            dgcertificado.DataSource = table;            
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
