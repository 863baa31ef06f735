namespace PL_CargaEntregaCamion.Carga.Quito
{
    partial class frm_pendientescertificado
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.dgcertificado = new System.Windows.Forms.DataGrid();
            this.lbldatoszona = new System.Windows.Forms.Label();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.c_movimiento = new System.Windows.Forms.DataGridTextBoxColumn();
            this.c_caja = new System.Windows.Forms.DataGridTextBoxColumn();
            this.c_funda = new System.Windows.Forms.DataGridTextBoxColumn();
            this.c_paca = new System.Windows.Forms.DataGridTextBoxColumn();
            this.c_cliente = new System.Windows.Forms.DataGridTextBoxColumn();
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
            // dgcertificado
            // 
            this.dgcertificado.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dgcertificado.Location = new System.Drawing.Point(0, 19);
            this.dgcertificado.Name = "dgcertificado";
            this.dgcertificado.Size = new System.Drawing.Size(240, 246);
            this.dgcertificado.TabIndex = 0;
            this.dgcertificado.TableStyles.Add(this.dataGridTableStyle1);
            // 
            // lbldatoszona
            // 
            this.lbldatoszona.BackColor = System.Drawing.Color.Black;
            this.lbldatoszona.ForeColor = System.Drawing.Color.White;
            this.lbldatoszona.Location = new System.Drawing.Point(0, 1);
            this.lbldatoszona.Name = "lbldatoszona";
            this.lbldatoszona.Size = new System.Drawing.Size(240, 17);
            this.lbldatoszona.Text = "label1";
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.GridColumnStyles.Add(this.c_movimiento);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.c_caja);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.c_funda);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.c_paca);
            this.dataGridTableStyle1.GridColumnStyles.Add(this.c_cliente);
            // 
            // c_movimiento
            // 
            this.c_movimiento.Format = "";
            this.c_movimiento.FormatInfo = null;
            this.c_movimiento.HeaderText = "Movimiento";
            this.c_movimiento.MappingName = "Movimiento";
            // 
            // c_caja
            // 
            this.c_caja.Format = "";
            this.c_caja.FormatInfo = null;
            this.c_caja.HeaderText = "Caja";
            this.c_caja.MappingName = "Caja";
            this.c_caja.Width = 40;
            // 
            // c_funda
            // 
            this.c_funda.Format = "";
            this.c_funda.FormatInfo = null;
            this.c_funda.HeaderText = "Funda";
            this.c_funda.MappingName = "Funda";
            // 
            // c_paca
            // 
            this.c_paca.Format = "";
            this.c_paca.FormatInfo = null;
            this.c_paca.HeaderText = "Paca";
            this.c_paca.MappingName = "Paca";
            this.c_paca.Width = 40;
            // 
            // c_cliente
            // 
            this.c_cliente.Format = "";
            this.c_cliente.FormatInfo = null;
            this.c_cliente.HeaderText = "Cliente";
            this.c_cliente.MappingName = "Cliente";
            // 
            // frm_pendientescertificado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lbldatoszona);
            this.Controls.Add(this.dgcertificado);
            this.Menu = this.mainMenu1;
            this.Name = "frm_pendientescertificado";
            this.Text = "Pendientes Certificado";
            this.Load += new System.EventHandler(this.frm_pendientescertificado_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.DataGrid dgcertificado;
        private System.Windows.Forms.Label lbldatoszona;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private System.Windows.Forms.DataGridTextBoxColumn c_movimiento;
        private System.Windows.Forms.DataGridTextBoxColumn c_caja;
        private System.Windows.Forms.DataGridTextBoxColumn c_funda;
        private System.Windows.Forms.DataGridTextBoxColumn c_paca;
        private System.Windows.Forms.DataGridTextBoxColumn c_cliente;
    }
}
