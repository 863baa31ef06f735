/*
 * Lists load orders from the shared DataStatic.ListCargaMovimiento whose scan state matches the
 * filter in tipoPendiente. The caller sets tipoPendiente before the form loads. Load builds a
 * fresh table from the shared list each time and binds it to the single grid, so the form shows
 * the list as it stood when the form opened.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using PL.Entities;
using PL_CargaEntregaCamion.Estaticas;

namespace PL_CargaEntregaCamion.Carga
{
	public class frm_pendientesinleer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.DataGrid dgmovimientos;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private System.Windows.Forms.DataGridTextBoxColumn c_nombrecliente;
        private System.Windows.Forms.DataGridTextBoxColumn c_movimiento;
        private System.Windows.Forms.DataGridTextBoxColumn c_cadenamovimiento;
        private System.Windows.Forms.DataGridTextBoxColumn c_tipomovimiento;

        

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public frm_pendientesinleer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        #region Evento

        private void frm_pendientesinleer_Load(object sender, EventArgs e)
        {
            // A null filter becomes an empty string so the Equals calls below do not throw. An
            // empty or unrecognised filter adds no rows and binds an empty grid.
            if (tipoPendiente == null) tipoPendiente = "";
            dgmovimientos.DataSource = null;
            DataTable dt = new DataTable();
            dt.Columns.Add("NombreCliente");
            dt.Columns.Add("TipoMovimiento");
            dt.Columns.Add("Movimiento");
            dt.Columns.Add("CadenaMovimiento");

            // If the shared list is null, the grid stays unbound and shows nothing.
            if (DataStatic.ListCargaMovimiento != null)
            {
                foreach (MovimientoCarga movcarga in DataStatic.ListCargaMovimiento)
                {
                    // PP keeps only orders whose EstadoLectura is exactly "P". PT keeps every
                    // order whose state is anything but "T". States P, T and X give one row under
                    // PP and two under PT. EstadoLectura must not be null.
                    if (tipoPendiente.Equals("PP"))
                    {
                        if (movcarga.EstadoLectura.Equals("P"))
                            dt.Rows.Add(new object[] { movcarga.NombreCliente, movcarga.TipoMovimiento, movcarga.Movimiento, movcarga.CadenaMovimientos });
                    }
                    else if (tipoPendiente.Equals("PT"))
                    {
                        if (!movcarga.EstadoLectura.Equals("T"))
                            dt.Rows.Add(new object[] { movcarga.NombreCliente, movcarga.TipoMovimiento, movcarga.Movimiento, movcarga.CadenaMovimientos });
                    }
                }
                // The table columns match the MappingName values of the grid's column styles; the
                // Tipo column has no width set and uses the default.
                dgmovimientos.DataSource = dt.DefaultView;
                dgmovimientos.Refresh();

            }
                
        }

	
        #endregion

       

        /// <summary>
        /// The filter code read by Load is PP or PT, compared case-sensitively. It must be set
        /// before the form is shown.
        /// </summary>
        public string tipoPendiente { get; set; }

        
        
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
            this.dgmovimientos = new System.Windows.Forms.DataGrid();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.c_nombrecliente = new System.Windows.Forms.DataGridTextBoxColumn();
            this.c_movimiento = new System.Windows.Forms.DataGridTextBoxColumn();
            this.c_cadenamovimiento = new System.Windows.Forms.DataGridTextBoxColumn();
            this.c_tipomovimiento = new System.Windows.Forms.DataGridTextBoxColumn();
            this.SuspendLayout();
            // 
            // dgmovimientos
            // 
            this.dgmovimientos.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dgmovimientos.Location = new System.Drawing.Point(3, 3);
            this.dgmovimientos.Name = "dgmovimientos";
            this.dgmovimientos.Size = new System.Drawing.Size(234, 262);
            this.dgmovimientos.TabIndex = 0;
            this.dgmovimientos.TableStyles.Add(this.dataGridTableStyle1);
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.GridColumnStyles.Add(this.c_nombrecliente);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.c_tipomovimiento);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.c_movimiento);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.c_cadenamovimiento);
            // 
            // c_nombrecliente
            // 
            this.c_nombrecliente.Format = "";
            this.c_nombrecliente.FormatInfo = null;
            this.c_nombrecliente.HeaderText = "Cliente";
            this.c_nombrecliente.MappingName = "NombreCliente";
            this.c_nombrecliente.Width = 80;
            // 
            // c_movimiento
            // 
            this.c_movimiento.Format = "";
            this.c_movimiento.FormatInfo = null;
            this.c_movimiento.HeaderText = "Movimiento";
            this.c_movimiento.MappingName = "Movimiento";
            this.c_movimiento.Width = 55;
            // 
            // c_cadenamovimiento
            // 
            this.c_cadenamovimiento.Format = "";
            this.c_cadenamovimiento.FormatInfo = null;
            this.c_cadenamovimiento.HeaderText = "Pendientes";
            this.c_cadenamovimiento.MappingName = "CadenaMovimiento";
            this.c_cadenamovimiento.Width = 120;
            // 
            // c_tipomovimiento
            // 
            this.c_tipomovimiento.Format = "";
            this.c_tipomovimiento.FormatInfo = null;
            this.c_tipomovimiento.HeaderText = "Tipo";
            this.c_tipomovimiento.MappingName = "TipoMovimiento";
            // 
            // frm_pendientesinleer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.dgmovimientos);
            this.Menu = this.mainMenu1;
            this.Name = "frm_pendientesinleer";
            this.Text = "Pendientes Sin Leer...";
            this.Load += new System.EventHandler(this.frm_pendientesinleer_Load);
            this.ResumeLayout(false);

		}
		#endregion

        
    }
}
