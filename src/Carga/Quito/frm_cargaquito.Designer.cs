namespace PL_CargaEntregaCamion.Carga.Quito
{
    partial class frm_cargaquito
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
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.lbldatoszona = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblvalijapendiente = new System.Windows.Forms.Label();
            this.lblvalijaleida = new System.Windows.Forms.Label();
            this.lblvalijatotal = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblpacapendiente = new System.Windows.Forms.Label();
            this.lblfundapendiente = new System.Windows.Forms.Label();
            this.lblcajapendiente = new System.Windows.Forms.Label();
            this.lblpacaleida = new System.Windows.Forms.Label();
            this.lblfundaleida = new System.Windows.Forms.Label();
            this.lblcajaleida = new System.Windows.Forms.Label();
            this.lblpacatotal = new System.Windows.Forms.Label();
            this.lblfundatotal = new System.Windows.Forms.Label();
            this.lblcajatotal = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblcajas = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblcliente = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtmovimiento = new System.Windows.Forms.TextBox();
            this.lblultimomovimiento = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblcertificadopaca = new System.Windows.Forms.Label();
            this.lblcertificadofunda = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btncertificado = new System.Windows.Forms.Button();
            this.lblcertificadocaja = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.btnpicking = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Actualizar";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Finalizar";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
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
            // panel1
            // 
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.lblvalijapendiente);
            this.panel1.Controls.Add(this.lblvalijaleida);
            this.panel1.Controls.Add(this.lblvalijatotal);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblpacapendiente);
            this.panel1.Controls.Add(this.lblfundapendiente);
            this.panel1.Controls.Add(this.lblcajapendiente);
            this.panel1.Controls.Add(this.lblpacaleida);
            this.panel1.Controls.Add(this.lblfundaleida);
            this.panel1.Controls.Add(this.lblcajaleida);
            this.panel1.Controls.Add(this.lblpacatotal);
            this.panel1.Controls.Add(this.lblfundatotal);
            this.panel1.Controls.Add(this.lblcajatotal);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblcajas);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Location = new System.Drawing.Point(1, 81);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(238, 99);
            // 
            // lblvalijapendiente
            // 
            this.lblvalijapendiente.Location = new System.Drawing.Point(178, 78);
            this.lblvalijapendiente.Name = "lblvalijapendiente";
            this.lblvalijapendiente.Size = new System.Drawing.Size(36, 18);
            this.lblvalijapendiente.Text = "0";
            this.lblvalijapendiente.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblvalijaleida
            // 
            this.lblvalijaleida.Location = new System.Drawing.Point(123, 78);
            this.lblvalijaleida.Name = "lblvalijaleida";
            this.lblvalijaleida.Size = new System.Drawing.Size(36, 18);
            this.lblvalijaleida.Text = "0";
            this.lblvalijaleida.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblvalijatotal
            // 
            this.lblvalijatotal.Location = new System.Drawing.Point(68, 78);
            this.lblvalijatotal.Name = "lblvalijatotal";
            this.lblvalijatotal.Size = new System.Drawing.Size(36, 18);
            this.lblvalijatotal.Text = "0";
            this.lblvalijatotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(11, 79);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(52, 18);
            this.label11.Text = "Valijas";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Yellow;
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label5.Location = new System.Drawing.Point(111, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 18);
            this.label5.Text = "Leido";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Yellow;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(69, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 18);
            this.label1.Text = "Total";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblpacapendiente
            // 
            this.lblpacapendiente.Location = new System.Drawing.Point(178, 61);
            this.lblpacapendiente.Name = "lblpacapendiente";
            this.lblpacapendiente.Size = new System.Drawing.Size(36, 18);
            this.lblpacapendiente.Text = "0";
            this.lblpacapendiente.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblfundapendiente
            // 
            this.lblfundapendiente.Location = new System.Drawing.Point(178, 43);
            this.lblfundapendiente.Name = "lblfundapendiente";
            this.lblfundapendiente.Size = new System.Drawing.Size(36, 18);
            this.lblfundapendiente.Text = "0";
            this.lblfundapendiente.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblcajapendiente
            // 
            this.lblcajapendiente.Location = new System.Drawing.Point(178, 25);
            this.lblcajapendiente.Name = "lblcajapendiente";
            this.lblcajapendiente.Size = new System.Drawing.Size(36, 18);
            this.lblcajapendiente.Text = "0";
            this.lblcajapendiente.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblpacaleida
            // 
            this.lblpacaleida.Location = new System.Drawing.Point(123, 61);
            this.lblpacaleida.Name = "lblpacaleida";
            this.lblpacaleida.Size = new System.Drawing.Size(36, 18);
            this.lblpacaleida.Text = "0";
            this.lblpacaleida.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblfundaleida
            // 
            this.lblfundaleida.Location = new System.Drawing.Point(123, 43);
            this.lblfundaleida.Name = "lblfundaleida";
            this.lblfundaleida.Size = new System.Drawing.Size(36, 18);
            this.lblfundaleida.Text = "0";
            this.lblfundaleida.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblcajaleida
            // 
            this.lblcajaleida.Location = new System.Drawing.Point(123, 25);
            this.lblcajaleida.Name = "lblcajaleida";
            this.lblcajaleida.Size = new System.Drawing.Size(36, 18);
            this.lblcajaleida.Text = "0";
            this.lblcajaleida.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblpacatotal
            // 
            this.lblpacatotal.Location = new System.Drawing.Point(69, 61);
            this.lblpacatotal.Name = "lblpacatotal";
            this.lblpacatotal.Size = new System.Drawing.Size(36, 18);
            this.lblpacatotal.Text = "0";
            this.lblpacatotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblfundatotal
            // 
            this.lblfundatotal.Location = new System.Drawing.Point(69, 43);
            this.lblfundatotal.Name = "lblfundatotal";
            this.lblfundatotal.Size = new System.Drawing.Size(36, 18);
            this.lblfundatotal.Text = "0";
            this.lblfundatotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblcajatotal
            // 
            this.lblcajatotal.Location = new System.Drawing.Point(69, 25);
            this.lblcajatotal.Name = "lblcajatotal";
            this.lblcajatotal.Size = new System.Drawing.Size(36, 18);
            this.lblcajatotal.Text = "0";
            this.lblcajatotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(11, 61);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 18);
            this.label4.Text = "Pacas";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(11, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 18);
            this.label3.Text = "Fundas";
            // 
            // lblcajas
            // 
            this.lblcajas.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblcajas.Location = new System.Drawing.Point(11, 25);
            this.lblcajas.Name = "lblcajas";
            this.lblcajas.Size = new System.Drawing.Size(52, 18);
            this.lblcajas.Text = "Cajas";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Yellow;
            this.label7.ForeColor = System.Drawing.Color.Yellow;
            this.label7.Location = new System.Drawing.Point(1, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(235, 20);
            // 
            // lblcliente
            // 
            this.lblcliente.BackColor = System.Drawing.Color.Black;
            this.lblcliente.ForeColor = System.Drawing.Color.White;
            this.lblcliente.Location = new System.Drawing.Point(0, 43);
            this.lblcliente.Name = "lblcliente";
            this.lblcliente.Size = new System.Drawing.Size(240, 17);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(1, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 16);
            this.label2.Text = "Mov:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtmovimiento
            // 
            this.txtmovimiento.Location = new System.Drawing.Point(74, 20);
            this.txtmovimiento.Name = "txtmovimiento";
            this.txtmovimiento.Size = new System.Drawing.Size(163, 21);
            this.txtmovimiento.TabIndex = 5;
            this.txtmovimiento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtmovimiento_KeyPress);
            // 
            // lblultimomovimiento
            // 
            this.lblultimomovimiento.BackColor = System.Drawing.Color.Black;
            this.lblultimomovimiento.ForeColor = System.Drawing.Color.White;
            this.lblultimomovimiento.Location = new System.Drawing.Point(0, 61);
            this.lblultimomovimiento.Name = "lblultimomovimiento";
            this.lblultimomovimiento.Size = new System.Drawing.Size(240, 17);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblcertificadopaca);
            this.panel2.Controls.Add(this.lblcertificadofunda);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.btncertificado);
            this.panel2.Controls.Add(this.lblcertificadocaja);
            this.panel2.Location = new System.Drawing.Point(1, 189);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(239, 52);
            // 
            // lblcertificadopaca
            // 
            this.lblcertificadopaca.Location = new System.Drawing.Point(178, 28);
            this.lblcertificadopaca.Name = "lblcertificadopaca";
            this.lblcertificadopaca.Size = new System.Drawing.Size(36, 18);
            this.lblcertificadopaca.Text = "0";
            this.lblcertificadopaca.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblcertificadofunda
            // 
            this.lblcertificadofunda.Location = new System.Drawing.Point(123, 28);
            this.lblcertificadofunda.Name = "lblcertificadofunda";
            this.lblcertificadofunda.Size = new System.Drawing.Size(36, 18);
            this.lblcertificadofunda.Text = "0";
            this.lblcertificadofunda.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label10.Location = new System.Drawing.Point(169, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(45, 18);
            this.label10.Text = "Pacas";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(111, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 18);
            this.label9.Text = "Fundas";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(53, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 18);
            this.label8.Text = "Cajas";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btncertificado
            // 
            this.btncertificado.Location = new System.Drawing.Point(3, 24);
            this.btncertificado.Name = "btncertificado";
            this.btncertificado.Size = new System.Drawing.Size(59, 22);
            this.btncertificado.TabIndex = 2;
            this.btncertificado.Text = "Certif.";
            this.btncertificado.Click += new System.EventHandler(this.btncertificado_Click);
            // 
            // lblcertificadocaja
            // 
            this.lblcertificadocaja.Location = new System.Drawing.Point(68, 28);
            this.lblcertificadocaja.Name = "lblcertificadocaja";
            this.lblcertificadocaja.Size = new System.Drawing.Size(36, 18);
            this.lblcertificadocaja.Text = "0";
            this.lblcertificadocaja.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(1, 178);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(238, 11);
            // 
            // btnpicking
            // 
            this.btnpicking.Location = new System.Drawing.Point(4, 244);
            this.btnpicking.Name = "btnpicking";
            this.btnpicking.Size = new System.Drawing.Size(231, 22);
            this.btnpicking.TabIndex = 10;
            this.btnpicking.Text = "Pendientes Picking:";
            this.btnpicking.Click += new System.EventHandler(this.btnpicking_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.BackColor = System.Drawing.Color.Yellow;
            this.linkLabel1.Location = new System.Drawing.Point(165, 4);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(49, 18);
            this.linkLabel1.TabIndex = 20;
            this.linkLabel1.Text = "Pendi.";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // frm_cargaquito
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.btnpicking);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblultimomovimiento);
            this.Controls.Add(this.txtmovimiento);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblcliente);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbldatoszona);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "frm_cargaquito";
            this.Text = "Carga Camión Quito";
            this.Load += new System.EventHandler(this.frm_cargaquito_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm_cargaquito_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lbldatoszona;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblcliente;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtmovimiento;
        private System.Windows.Forms.Label lblultimomovimiento;
        private System.Windows.Forms.Label lblpacapendiente;
        private System.Windows.Forms.Label lblfundapendiente;
        private System.Windows.Forms.Label lblcajapendiente;
        private System.Windows.Forms.Label lblpacaleida;
        private System.Windows.Forms.Label lblfundaleida;
        private System.Windows.Forms.Label lblcajaleida;
        private System.Windows.Forms.Label lblpacatotal;
        private System.Windows.Forms.Label lblfundatotal;
        private System.Windows.Forms.Label lblcajatotal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblcajas;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblcertificadocaja;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblcertificadopaca;
        private System.Windows.Forms.Label lblcertificadofunda;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btncertificado;
        private System.Windows.Forms.Button btnpicking;
        private System.Windows.Forms.Label lblvalijapendiente;
        private System.Windows.Forms.Label lblvalijaleida;
        private System.Windows.Forms.Label lblvalijatotal;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
