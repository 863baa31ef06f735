/*
 * Autorizacion de una lectura equivocada: muestra el movimiento y contenedor leido y el usuario
 * del chofer, y pide usuario y clave de logistica. Autorizar los valida con DataProxy.Autenticate;
 * con "OK" deja UsuarioLogistica con ese usuario y se cierra. Volver cierra con UsuarioLogistica "".
 */
using System;
using System.Windows.Forms;
using PL_CargaEntregaCamion.Proxy;

namespace PL_CargaEntregaCamion.Carga.Quito
{
    /// <summary>
    /// A modal credential check: the caller sets Movimiento and Usuario, shows the form, and after
    /// it closes reads UsuarioLogistica, which is non-empty only when the logistics credentials
    /// passed. Load copies Movimiento and Usuario into the labels once, so they must be set before
    /// ShowDialog. After any answer other than "OK", Autorizar leaves the form open so the user can
    /// retry.
    /// </summary>
    public class frm_autorizacionentregaerror : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblmovimiento;
        private System.Windows.Forms.Label lblusuario;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtusuario;
        private System.Windows.Forms.TextBox txtclave;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MenuItem mivolver;
        private System.Windows.Forms.MenuItem miautorizar;

        private string usuario;
        private string movimiento;
        private bool esLogin;
        /// <summary>
        /// Starts as "" so that closing through Volver, or in any way other than a successful
        /// Autorizar, leaves callers with the empty value.
        /// </summary>
        private string usuarioLogistica = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Also hooks Load and both menu Click handlers, so the constructor must run it before the
        /// form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.label1 = new System.Windows.Forms.Label();
            this.lblmovimiento = new System.Windows.Forms.Label();
            this.lblusuario = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtusuario = new System.Windows.Forms.TextBox();
            this.txtclave = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.mivolver = new System.Windows.Forms.MenuItem();
            this.miautorizar = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();

            this.mainMenu1.MenuItems.Add(this.mivolver);
            this.mainMenu1.MenuItems.Add(this.miautorizar);

            this.label1.BackColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(1, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(239, 33);
            this.label1.Text = "El movimiento leido no es el correcto o ya fue leido:";

            this.lblmovimiento.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.lblmovimiento.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblmovimiento.Location = new System.Drawing.Point(0, 42);
            this.lblmovimiento.Name = "lblmovimiento";
            this.lblmovimiento.Size = new System.Drawing.Size(240, 28);
            this.lblmovimiento.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.lblusuario.Location = new System.Drawing.Point(0, 72);
            this.lblusuario.Name = "lblusuario";
            this.lblusuario.Size = new System.Drawing.Size(240, 18);
            this.lblusuario.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.label2.BackColor = System.Drawing.Color.Red;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(240, 33);
            this.label2.Text = "Para continuar solicite autorización al Jefe de Logística.";

            this.txtusuario.Location = new System.Drawing.Point(101, 140);
            this.txtusuario.Name = "txtusuario";
            this.txtusuario.Size = new System.Drawing.Size(121, 21);
            this.txtusuario.TabIndex = 2;

            this.txtclave.Location = new System.Drawing.Point(101, 167);
            this.txtclave.Name = "txtclave";
            this.txtclave.PasswordChar = '*';
            this.txtclave.Size = new System.Drawing.Size(121, 21);
            this.txtclave.TabIndex = 3;

            this.label3.Location = new System.Drawing.Point(11, 142);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 19);
            this.label3.Text = "Usuario:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.label4.Location = new System.Drawing.Point(11, 170);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 18);
            this.label4.Text = "Clave:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.mivolver.Text = "Volver";
            this.mivolver.Click += new System.EventHandler(this.mivolver_Click);

            this.miautorizar.Text = "Autorizar";
            this.miautorizar.Click += new System.EventHandler(this.miautorizar_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtclave);
            this.Controls.Add(this.txtusuario);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblusuario);
            this.Controls.Add(this.lblmovimiento);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.Name = "frm_autorizacionentregaerror";
            this.Text = "Autorización Error";
            this.Load += new System.EventHandler(this.frm_autorizacionentregaerror_Load);
            this.ResumeLayout(false);
        }

        public string Usuario
        {
            get { return this.usuario; }
            set { this.usuario = value; }
        }

        public string Movimiento
        {
            get { return this.movimiento; }
            set { this.movimiento = value; }
        }

        public bool EsLogin
        {
            get { return this.esLogin; }
            set { this.esLogin = value; }
        }

        public string UsuarioLogistica
        {
            get { return this.usuarioLogistica; }
            set { this.usuarioLogistica = value; }
        }

        public frm_autorizacionentregaerror()
        {
            InitializeComponent();
        }

        private void mivolver_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void miautorizar_Click(object sender, EventArgs e)
        {
            string usuario = this.txtusuario.Text;
            string clave = this.txtclave.Text;

            // Sends the text box contents as typed, untrimmed and even when empty; the service's
            // answer alone decides.
            string responseAutenticacion = DataProxy.Autenticate(usuario, clave);

            // Equals is an exact, case-sensitive match, so "ok" or "OK " counts as a failure and
            // is shown in the message box like any error text.
            if (responseAutenticacion.Equals("OK"))
            {
                UsuarioLogistica = usuario;
                this.Close();
            }
            else
                MessageBox.Show(responseAutenticacion);
        }

        private void frm_autorizacionentregaerror_Load(object sender, EventArgs e)
        {
            this.lblmovimiento.Text = Movimiento;
            this.lblusuario.Text = "Usuario: " + Usuario;
        }
    }
}
