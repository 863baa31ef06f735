namespace PL_CargaEntregaCamion.Carga.Provincia
{
    partial class frm_cargaprovincia
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;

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
            this.miFinalizar = new System.Windows.Forms.MenuItem();
            this.lblzona = new System.Windows.Forms.Label();
            this.lblcliente = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblcajas = new System.Windows.Forms.Label();
            this.lblfundas = new System.Windows.Forms.Label();
            this.lblpacas = new System.Windows.Forms.Label();
            this.lblpacaleida = new System.Windows.Forms.Label();
            this.lblfundaleida = new System.Windows.Forms.Label();
            this.lblcajaleida = new System.Windows.Forms.Label();
            this.lblpacafaltante = new System.Windows.Forms.Label();
            this.lblfundafaltante = new System.Windows.Forms.Label();
            this.lblcajafaltante = new System.Windows.Forms.Label();
            this.txtmovimiento = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbltotalfaltante = new System.Windows.Forms.Label();
            this.lbltotalleido = new System.Windows.Forms.Label();
            this.lbltotal = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblvalijafaltante = new System.Windows.Forms.Label();
            this.lblvalijaleida = new System.Windows.Forms.Label();
            this.lblvalijas = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lkfaltante = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.miFinalizar);
            // 
            // miFinalizar
            // 
            this.miFinalizar.Text = "FINALIZAR";
            this.miFinalizar.Click += new System.EventHandler(this.miFinalizar_Click);
            // 
            // lblzona
            // 
            this.lblzona.BackColor = System.Drawing.Color.Black;
            this.lblzona.ForeColor = System.Drawing.Color.Yellow;
            this.lblzona.Location = new System.Drawing.Point(3, 4);
            this.lblzona.Name = "lblzona";
            this.lblzona.Size = new System.Drawing.Size(234, 20);
            this.lblzona.Text = "ZONA";
            // 
            // lblcliente
            // 
            this.lblcliente.BackColor = System.Drawing.Color.FromArgb(128, 192, 255);
            this.lblcliente.ForeColor = System.Drawing.Color.Black;
            this.lblcliente.Location = new System.Drawing.Point(3, 27);
            this.lblcliente.Name = "lblcliente";
            this.lblcliente.Size = new System.Drawing.Size(234, 20);
            this.lblcliente.Text = "CLIENTE";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(0, 64, 192);
            this.label2.Location = new System.Drawing.Point(3, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 20);
            this.label2.Text = "Ult. Movimiento:";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(3, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 20);
            this.label3.Text = "Bultos";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(60, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 20);
            this.label4.Text = "Total";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(116, 106);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 20);
            this.label5.Text = "Leido";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(3, 129);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 20);
            this.label7.Text = "Cajas";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(3, 149);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 20);
            this.label8.Text = "Fundas";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(3, 169);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 20);
            this.label9.Text = "Pacas";
            // 
            // lblcajas
            // 
            this.lblcajas.BackColor = System.Drawing.Color.White;
            this.lblcajas.ForeColor = System.Drawing.Color.Black;
            this.lblcajas.Location = new System.Drawing.Point(60, 129);
            this.lblcajas.Name = "lblcajas";
            this.lblcajas.Size = new System.Drawing.Size(51, 20);
            this.lblcajas.Text = "0";
            this.lblcajas.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblfundas
            // 
            this.lblfundas.BackColor = System.Drawing.Color.White;
            this.lblfundas.ForeColor = System.Drawing.Color.Black;
            this.lblfundas.Location = new System.Drawing.Point(60, 149);
            this.lblfundas.Name = "lblfundas";
            this.lblfundas.Size = new System.Drawing.Size(51, 20);
            this.lblfundas.Text = "0";
            this.lblfundas.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblpacas
            // 
            this.lblpacas.BackColor = System.Drawing.Color.White;
            this.lblpacas.ForeColor = System.Drawing.Color.Black;
            this.lblpacas.Location = new System.Drawing.Point(61, 169);
            this.lblpacas.Name = "lblpacas";
            this.lblpacas.Size = new System.Drawing.Size(51, 20);
            this.lblpacas.Text = "0";
            this.lblpacas.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblpacaleida
            // 
            this.lblpacaleida.BackColor = System.Drawing.Color.White;
            this.lblpacaleida.ForeColor = System.Drawing.Color.Black;
            this.lblpacaleida.Location = new System.Drawing.Point(118, 169);
            this.lblpacaleida.Name = "lblpacaleida";
            this.lblpacaleida.Size = new System.Drawing.Size(49, 20);
            this.lblpacaleida.Text = "0";
            this.lblpacaleida.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblfundaleida
            // 
            this.lblfundaleida.BackColor = System.Drawing.Color.White;
            this.lblfundaleida.ForeColor = System.Drawing.Color.Black;
            this.lblfundaleida.Location = new System.Drawing.Point(118, 149);
            this.lblfundaleida.Name = "lblfundaleida";
            this.lblfundaleida.Size = new System.Drawing.Size(49, 20);
            this.lblfundaleida.Text = "0";
            this.lblfundaleida.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblcajaleida
            // 
            this.lblcajaleida.BackColor = System.Drawing.Color.White;
            this.lblcajaleida.ForeColor = System.Drawing.Color.Black;
            this.lblcajaleida.Location = new System.Drawing.Point(118, 129);
            this.lblcajaleida.Name = "lblcajaleida";
            this.lblcajaleida.Size = new System.Drawing.Size(49, 20);
            this.lblcajaleida.Text = "0";
            this.lblcajaleida.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblpacafaltante
            // 
            this.lblpacafaltante.BackColor = System.Drawing.Color.White;
            this.lblpacafaltante.ForeColor = System.Drawing.Color.Black;
            this.lblpacafaltante.Location = new System.Drawing.Point(175, 169);
            this.lblpacafaltante.Name = "lblpacafaltante";
            this.lblpacafaltante.Size = new System.Drawing.Size(51, 20);
            this.lblpacafaltante.Text = "0";
            this.lblpacafaltante.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblfundafaltante
            // 
            this.lblfundafaltante.BackColor = System.Drawing.Color.White;
            this.lblfundafaltante.ForeColor = System.Drawing.Color.Black;
            this.lblfundafaltante.Location = new System.Drawing.Point(175, 149);
            this.lblfundafaltante.Name = "lblfundafaltante";
            this.lblfundafaltante.Size = new System.Drawing.Size(51, 20);
            this.lblfundafaltante.Text = "0";
            this.lblfundafaltante.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblcajafaltante
            // 
            this.lblcajafaltante.BackColor = System.Drawing.Color.White;
            this.lblcajafaltante.ForeColor = System.Drawing.Color.Black;
            this.lblcajafaltante.Location = new System.Drawing.Point(175, 129);
            this.lblcajafaltante.Name = "lblcajafaltante";
            this.lblcajafaltante.Size = new System.Drawing.Size(51, 20);
            this.lblcajafaltante.Text = "0";
            this.lblcajafaltante.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtmovimiento
            // 
            this.txtmovimiento.Location = new System.Drawing.Point(116, 53);
            this.txtmovimiento.Name = "txtmovimiento";
            this.txtmovimiento.Size = new System.Drawing.Size(121, 21);
            this.txtmovimiento.TabIndex = 39;
            this.txtmovimiento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtmovimiento_KeyPress);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Yellow;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(3, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(234, 20);
            this.label1.Text = "TOTAL";
            // 
            // lbltotalfaltante
            // 
            this.lbltotalfaltante.BackColor = System.Drawing.Color.Yellow;
            this.lbltotalfaltante.ForeColor = System.Drawing.Color.Black;
            this.lbltotalfaltante.Location = new System.Drawing.Point(173, 81);
            this.lbltotalfaltante.Name = "lbltotalfaltante";
            this.lbltotalfaltante.Size = new System.Drawing.Size(53, 20);
            this.lbltotalfaltante.Text = "0";
            this.lbltotalfaltante.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbltotalleido
            // 
            this.lbltotalleido.BackColor = System.Drawing.Color.Yellow;
            this.lbltotalleido.ForeColor = System.Drawing.Color.Black;
            this.lbltotalleido.Location = new System.Drawing.Point(116, 81);
            this.lbltotalleido.Name = "lbltotalleido";
            this.lbltotalleido.Size = new System.Drawing.Size(49, 20);
            this.lbltotalleido.Text = "0";
            this.lbltotalleido.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbltotal
            // 
            this.lbltotal.BackColor = System.Drawing.Color.Yellow;
            this.lbltotal.ForeColor = System.Drawing.Color.Black;
            this.lbltotal.Location = new System.Drawing.Point(58, 81);
            this.lbltotal.Name = "lbltotal";
            this.lbltotal.Size = new System.Drawing.Size(51, 20);
            this.lbltotal.Text = "0";
            this.lbltotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Green;
            this.label22.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Location = new System.Drawing.Point(3, 214);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(234, 51);
            this.label22.Text = "Lea el código de barras de cada bulto de la zona seleccionada y ubíquelo en el CAMION.";
            this.label22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblvalijafaltante
            // 
            this.lblvalijafaltante.BackColor = System.Drawing.Color.White;
            this.lblvalijafaltante.ForeColor = System.Drawing.Color.Black;
            this.lblvalijafaltante.Location = new System.Drawing.Point(175, 189);
            this.lblvalijafaltante.Name = "lblvalijafaltante";
            this.lblvalijafaltante.Size = new System.Drawing.Size(51, 20);
            this.lblvalijafaltante.Text = "0";
            this.lblvalijafaltante.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblvalijaleida
            // 
            this.lblvalijaleida.BackColor = System.Drawing.Color.White;
            this.lblvalijaleida.ForeColor = System.Drawing.Color.Black;
            this.lblvalijaleida.Location = new System.Drawing.Point(118, 189);
            this.lblvalijaleida.Name = "lblvalijaleida";
            this.lblvalijaleida.Size = new System.Drawing.Size(49, 20);
            this.lblvalijaleida.Text = "0";
            this.lblvalijaleida.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblvalijas
            // 
            this.lblvalijas.BackColor = System.Drawing.Color.White;
            this.lblvalijas.ForeColor = System.Drawing.Color.Black;
            this.lblvalijas.Location = new System.Drawing.Point(61, 189);
            this.lblvalijas.Name = "lblvalijas";
            this.lblvalijas.Size = new System.Drawing.Size(51, 20);
            this.lblvalijas.Text = "0";
            this.lblvalijas.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(3, 189);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(51, 20);
            this.label13.Text = "Valijas";
            // 
            // lkfaltante
            // 
            this.lkfaltante.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.lkfaltante.ForeColor = System.Drawing.Color.Red;
            this.lkfaltante.Location = new System.Drawing.Point(176, 106);
            this.lkfaltante.Name = "lkfaltante";
            this.lkfaltante.Size = new System.Drawing.Size(50, 20);
            this.lkfaltante.TabIndex = 59;
            this.lkfaltante.Text = "Faltan.";
            this.lkfaltante.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lkfaltante.Click += new System.EventHandler(this.lkfaltante_Click);
            // 
            // frm_cargaprovincia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lkfaltante);
            this.Controls.Add(this.lblvalijafaltante);
            this.Controls.Add(this.lblvalijaleida);
            this.Controls.Add(this.lblvalijas);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.lbltotalfaltante);
            this.Controls.Add(this.lbltotalleido);
            this.Controls.Add(this.lbltotal);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtmovimiento);
            this.Controls.Add(this.lblpacafaltante);
            this.Controls.Add(this.lblfundafaltante);
            this.Controls.Add(this.lblcajafaltante);
            this.Controls.Add(this.lblpacaleida);
            this.Controls.Add(this.lblfundaleida);
            this.Controls.Add(this.lblcajaleida);
            this.Controls.Add(this.lblpacas);
            this.Controls.Add(this.lblfundas);
            this.Controls.Add(this.lblcajas);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblcliente);
            this.Controls.Add(this.lblzona);
            this.Menu = this.mainMenu1;
            this.Name = "frm_cargaprovincia";
            this.Text = "Carga Provincia";
            this.Load += new System.EventHandler(this.frm_cargaprovincia_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblzona;
        private System.Windows.Forms.Label lblcliente;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblcajas;
        private System.Windows.Forms.Label lblfundas;
        private System.Windows.Forms.Label lblpacas;
        private System.Windows.Forms.Label lblpacaleida;
        private System.Windows.Forms.Label lblfundaleida;
        private System.Windows.Forms.Label lblcajaleida;
        private System.Windows.Forms.Label lblpacafaltante;
        private System.Windows.Forms.Label lblfundafaltante;
        private System.Windows.Forms.Label lblcajafaltante;
        private System.Windows.Forms.TextBox txtmovimiento;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbltotalfaltante;
        private System.Windows.Forms.Label lbltotalleido;
        private System.Windows.Forms.Label lbltotal;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblvalijafaltante;
        private System.Windows.Forms.Label lblvalijaleida;
        private System.Windows.Forms.Label lblvalijas;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.LinkLabel lkfaltante;
        private System.Windows.Forms.MenuItem miFinalizar;
    }
}
