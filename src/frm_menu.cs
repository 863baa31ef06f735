/*
 * Shows the start menu. The QUITO and PROVINCIA buttons each open a modal frm_datoscarga with
 * TipoCarga set to the button's text, and the handler returns only when that dialog closes. The
 * ENTREGA FARMACIA button is wired to a handler whose body is empty. The RECUPERAR HOJA RUTA
 * button opens frm_recuperarhojaruta, and the CARGA button opens frm_datoscarga without TipoCarga.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PL_CargaEntregaCamion.Carga;

namespace PL_CargaEntregaCamion
{
	public class frm_menu : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Button btnEntrega;
        private System.Windows.Forms.Button btnQuito;
        private System.Windows.Forms.Button btnProvincia;
        private System.Windows.Forms.Button btncargahojaruta;
        private System.Windows.Forms.Button btnCarga;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

               
        public frm_menu()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        #region Evento

        /// <summary>
        /// Opens frm_datoscarga without setting TipoCarga, unlike the two handlers below.
        /// </summary>
        private void btnCarga_Click(object sender, EventArgs e)
        {
            frm_datoscarga frm = new frm_datoscarga();
            frm.ShowDialog();
        }

        private void btnEntrega_Click(object sender, EventArgs e)
        {
        }

        #endregion

        private void btncargahojaruta_Click(object sender, EventArgs e)
        {
            PL_CargaEntregaCamion.Carga.frm_recuperarhojaruta frm = new PL_CargaEntregaCamion.Carga.frm_recuperarhojaruta();
            frm.ShowDialog();
            
        }

        private void btnQuito_Click(object sender, EventArgs e)
        {
            frm_datoscarga frm = new frm_datoscarga();
            // TipoCarga is a plain string, so a misspelling here is not caught at compile time. It
            // is set before ShowDialog so the form already holds it when it loads.
            frm.TipoCarga = "QUITO";
            frm.ShowDialog();
        }

        private void btnProvincia_Click(object sender, EventArgs e)
        {
            frm_datoscarga frm = new frm_datoscarga();
            // Same flow as btnQuito_Click; only the TipoCarga value differs.
            frm.TipoCarga = "PROVINCIA";
            frm.ShowDialog();
        }

         

        /// <summary>
        /// Designer components are released only on explicit disposal, and then the base form
        /// releases its own controls.
        /// </summary>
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
            this.btnEntrega = new System.Windows.Forms.Button();
            this.btnQuito = new System.Windows.Forms.Button();
            this.btnProvincia = new System.Windows.Forms.Button();
            this.btncargahojaruta = new System.Windows.Forms.Button();
            this.btnCarga = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnEntrega
            // 
            this.btnEntrega.Location = new System.Drawing.Point(52, 152);
            this.btnEntrega.Name = "btnEntrega";
            this.btnEntrega.Size = new System.Drawing.Size(145, 41);
            this.btnEntrega.TabIndex = 1;
            this.btnEntrega.Text = "ENTREGA FARMACIA";
            this.btnEntrega.Click += new System.EventHandler(this.btnEntrega_Click);
            // 
            // btnQuito
            // 
            this.btnQuito.Location = new System.Drawing.Point(52, 58);
            this.btnQuito.Name = "btnQuito";
            this.btnQuito.Size = new System.Drawing.Size(145, 41);
            this.btnQuito.TabIndex = 3;
            this.btnQuito.Text = "QUITO";
            this.btnQuito.Click += new System.EventHandler(this.btnQuito_Click);
            // 
            // btnProvincia
            // 
            this.btnProvincia.Location = new System.Drawing.Point(52, 105);
            this.btnProvincia.Name = "btnProvincia";
            this.btnProvincia.Size = new System.Drawing.Size(145, 41);
            this.btnProvincia.TabIndex = 4;
            this.btnProvincia.Text = "PROVINCIA";
            this.btnProvincia.Click += new System.EventHandler(this.btnProvincia_Click);
            // 
            // btncargahojaruta
            // 
            this.btncargahojaruta.Location = new System.Drawing.Point(52, 199);
            this.btncargahojaruta.Name = "btncargahojaruta";
            this.btncargahojaruta.Size = new System.Drawing.Size(145, 41);
            this.btncargahojaruta.TabIndex = 2;
            this.btncargahojaruta.Text = "RECUPERAR HOJA RUTA";
            this.btncargahojaruta.Click += new System.EventHandler(this.btncargahojaruta_Click);
            // 
            // btnCarga
            // 
            this.btnCarga.Location = new System.Drawing.Point(52, 11);
            this.btnCarga.Name = "btnCarga";
            this.btnCarga.Size = new System.Drawing.Size(145, 41);
            this.btnCarga.TabIndex = 0;
            this.btnCarga.Text = "CARGA";
            this.btnCarga.Click += new System.EventHandler(this.btnCarga_Click);
            // 
            // frm_menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.btncargahojaruta);
            this.Controls.Add(this.btnProvincia);
            this.Controls.Add(this.btnQuito);
            this.Controls.Add(this.btnEntrega);
            this.Controls.Add(this.btnCarga);
            this.Menu = this.mainMenu1;
            this.Name = "frm_menu";
            this.Text = "Carga Camión";
            this.ResumeLayout(false);

		}
		#endregion



	}
}
