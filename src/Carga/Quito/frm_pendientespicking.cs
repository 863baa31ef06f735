/*
 * Shows a zone's open picking orders in two grids, printed ones on top and not yet printed ones
 * below. The caller sets IdZona and NombreZona before showing the form. Load writes them to the
 * header label and calls getPendientesPicking, which fetches the zone's orders through DataProxy,
 * sorts each into one of two DataTables and binds both grids. The data is fetched once per load
 * and is not refreshed while the form stays open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using PL.Entities;
using PL_CargaEntregaCamion.Estaticas;
using PL_CargaEntregaCamion.Proxy;
using System.Collections.Generic;

namespace PL_CargaEntregaCamion.Carga.Quito
{
	public class frm_pendientespicking : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label lbldatoszona;
        private System.Windows.Forms.DataGrid dgImpresos;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.DataGrid dgNoimpresos;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private System.Windows.Forms.DataGridTextBoxColumn c_movimiento;
        private System.Windows.Forms.DataGridTextBoxColumn c_usuario;
        private System.Windows.Forms.DataGridTextBoxColumn c_cliente;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle2;
        private System.Windows.Forms.DataGridTextBoxColumn c_movimiento1;
        private System.Windows.Forms.DataGridTextBoxColumn c_usuario1;
        private System.Windows.Forms.DataGridTextBoxColumn c_cliente1;

        /// <summary>
        /// The zone id passed to DataProxy.getPickingCargaQuito; it is null if the caller never
        /// sets IdZona.
        /// </summary>
        string _idzona;

        public string IdZona
        {
            get { return _idzona; }
            set { _idzona = value; }
        }

        string _nombrezona;

        public string NombreZona
        {
            get { return _nombrezona; }
            set { _nombrezona = value; }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public frm_pendientespicking()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        #region Evento

        private void frm_pendientespicking_Load(object sender, EventArgs e)
        {
            // With id 5 and name NORTE the label reads "5-NORTE"; if either value is unset, that
            // side of the dash is blank.
            lbldatoszona.Text = this.IdZona + "-" + this.NombreZona;
            getPendientesPicking();
        }

        #endregion

        #region Metodo

        private void getPendientesPicking()
        {
            List<MovimientoCarga> ListPendientes = DataProxy.getPickingCargaQuito(this.IdZona);
            DataTable dtimpreso = new DataTable("");
            dtimpreso.Columns.Add("Movimiento");
            dtimpreso.Columns.Add("Usuario");
            dtimpreso.Columns.Add("Cliente");

            DataTable dtnoimpreso = new DataTable("");
            dtnoimpreso.Columns.Add("Movimiento");
            dtnoimpreso.Columns.Add("Usuario");
            dtnoimpreso.Columns.Add("Cliente");

            foreach (MovimientoCarga movcarga in ListPendientes)
            {
                // IdCliente carries the printed flag here. Exactly "I", compared case-sensitively,
                // goes to the printed grid, and any other value goes to the not-printed grid.
                // IdCliente must not be null, because Equals is called on it.
                if (movcarga.IdCliente.Equals("I"))
                {
                    // The Movimiento column joins type and number with no separator, so type FA
                    // and number 120 give "FA120". The Usuario column is filled from
                    // CadenaMovimientos.
                    dtimpreso.Rows.Add(new object[] { movcarga.TipoMovimiento + movcarga.Movimiento, movcarga.CadenaMovimientos, movcarga.NombreCliente });
                }
                else
                {
                    dtnoimpreso.Rows.Add(new object[] { movcarga.TipoMovimiento + movcarga.Movimiento, movcarga.CadenaMovimientos , movcarga.NombreCliente});
                }
            }
            // The DataTable column names must equal the MappingName of the grid column styles for
            // the styled columns to bind, so rename both sides together.
            dgImpresos.DataSource = dtimpreso;
            dgNoimpresos.DataSource = dtnoimpreso;
            
        }

        #endregion

        private void menuItem1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.lbldatoszona = new System.Windows.Forms.Label();
            this.dgImpresos = new System.Windows.Forms.DataGrid();
            this.dgNoimpresos = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.c_movimiento = new System.Windows.Forms.DataGridTextBoxColumn();
            this.c_usuario = new System.Windows.Forms.DataGridTextBoxColumn();
            this.c_cliente = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTableStyle2 = new System.Windows.Forms.DataGridTableStyle();
            this.c_movimiento1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.c_usuario1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.c_cliente1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Cerrar";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // lbldatoszona
            // 
            this.lbldatoszona.BackColor = System.Drawing.Color.Black;
            this.lbldatoszona.ForeColor = System.Drawing.Color.White;
            this.lbldatoszona.Location = new System.Drawing.Point(0, 2);
            this.lbldatoszona.Name = "lbldatoszona";
            this.lbldatoszona.Size = new System.Drawing.Size(240, 17);
            this.lbldatoszona.Text = "label1";
            // 
            // dgImpresos
            // 
            this.dgImpresos.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dgImpresos.Location = new System.Drawing.Point(0, 20);
            this.dgImpresos.Name = "dgImpresos";
            this.dgImpresos.Size = new System.Drawing.Size(240, 117);
            this.dgImpresos.TabIndex = 1;
            this.dgImpresos.TableStyles.Add(this.dataGridTableStyle1);
            // 
            // dgNoimpresos
            // 
            this.dgNoimpresos.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dgNoimpresos.Location = new System.Drawing.Point(0, 151);
            this.dgNoimpresos.Name = "dgNoimpresos";
            this.dgNoimpresos.Size = new System.Drawing.Size(240, 117);
            this.dgNoimpresos.TabIndex = 3;
            this.dgNoimpresos.TableStyles.Add(this.dataGridTableStyle2);
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.GridColumnStyles.Add(this.c_movimiento);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.c_usuario);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.c_cliente);
            // 
            // c_movimiento
            // 
            this.c_movimiento.Format = "";
            this.c_movimiento.FormatInfo = null;
            this.c_movimiento.HeaderText = "Movimiento";
            this.c_movimiento.MappingName = "Movimiento";
            this.c_movimiento.Width = 60;
            // 
            // c_usuario
            // 
            this.c_usuario.Format = "";
            this.c_usuario.FormatInfo = null;
            this.c_usuario.HeaderText = "Usuario";
            this.c_usuario.MappingName = "Usuario";
            this.c_usuario.Width = 70;
            // 
            // c_cliente
            // 
            this.c_cliente.Format = "";
            this.c_cliente.FormatInfo = null;
            this.c_cliente.HeaderText = "Cliente";
            this.c_cliente.MappingName = "Cliente";
            this.c_cliente.Width = 80;
            // 
            // dataGridTableStyle2
            // 
            this.dataGridTableStyle2.GridColumnStyles.Add(this.c_movimiento1);
            this.dataGridTableStyle2.GridColumnStyles.Add(this.c_usuario1);
            this.dataGridTableStyle2.GridColumnStyles.Add(this.c_cliente1);
            // 
            // c_movimiento1
            // 
            this.c_movimiento1.Format = "";
            this.c_movimiento1.FormatInfo = null;
            this.c_movimiento1.HeaderText = "Movimiento";
            this.c_movimiento1.MappingName = "Movimiento";
            this.c_movimiento1.Width = 60;
            // 
            // c_usuario1
            // 
            this.c_usuario1.Format = "";
            this.c_usuario1.FormatInfo = null;
            this.c_usuario1.HeaderText = "Usuario";
            this.c_usuario1.MappingName = "Usuario";
            this.c_usuario1.Width = 70;
            // 
            // c_cliente1
            // 
            this.c_cliente1.Format = "";
            this.c_cliente1.FormatInfo = null;
            this.c_cliente1.HeaderText = "Cliente";
            this.c_cliente1.MappingName = "Cliente";
            this.c_cliente1.Width = 80;
            // 
            // frm_pendientespicking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.dgNoimpresos);
            this.Controls.Add(this.lbldatoszona);
            this.Controls.Add(this.dgImpresos);
            this.Menu = this.mainMenu1;
            this.Name = "frm_pendientespicking";
            this.Text = "Pendiente Picking";
            this.Load += new System.EventHandler(this.frm_pendientespicking_Load);
            this.ResumeLayout(false);

		}
		#endregion

        
    }
}
