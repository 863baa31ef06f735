namespace PL_CargaEntregaCamion.Carga
{
    partial class frm_datoscarga
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.miaceptar = new System.Windows.Forms.MenuItem();
            this.mivolver = new System.Windows.Forms.MenuItem();
            this.lblchofer = new System.Windows.Forms.Label();
            this.lbltipocarga = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbpropietario = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbvehiculo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbzona = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblhojaruta = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.miaceptar);
            this.mainMenu1.MenuItems.Add(this.mivolver);
            // 
            // miaceptar
            // 
            this.miaceptar.Text = "Aceptar";
            this.miaceptar.Click += new System.EventHandler(this.miaceptar_Click);
            // 
            // mivolver
            // 
            this.mivolver.Text = "Volver";
            this.mivolver.Click += new System.EventHandler(this.mivolver_Click);
            // 
            // lblchofer
            // 
            this.lblchofer.BackColor = System.Drawing.Color.Black;
            this.lblchofer.ForeColor = System.Drawing.Color.White;
            this.lblchofer.Location = new System.Drawing.Point(0, 2);
            this.lblchofer.Name = "lblchofer";
            this.lblchofer.Size = new System.Drawing.Size(240, 17);
            this.lblchofer.Text = "CHOFER";
            // 
            // lbltipocarga
            // 
            this.lbltipocarga.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lbltipocarga.Location = new System.Drawing.Point(0, 21);
            this.lbltipocarga.Name = "lbltipocarga";
            this.lbltipocarga.Size = new System.Drawing.Size(240, 20);
            this.lbltipocarga.Text = "CARGA";
            this.lbltipocarga.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 20);
            this.label1.Text = "Propietario:";
            // 
            // cbpropietario
            // 
            this.cbpropietario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbpropietario.Location = new System.Drawing.Point(84, 52);
            this.cbpropietario.Name = "cbpropietario";
            this.cbpropietario.Size = new System.Drawing.Size(150, 22);
            this.cbpropietario.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 20);
            this.label2.Text = "Vehículo:";
            // 
            // cbvehiculo
            // 
            this.cbvehiculo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbvehiculo.Location = new System.Drawing.Point(84, 84);
            this.cbvehiculo.Name = "cbvehiculo";
            this.cbvehiculo.Size = new System.Drawing.Size(150, 22);
            this.cbvehiculo.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 20);
            this.label3.Text = "Zona:";
            // 
            // cbzona
            // 
            this.cbzona.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbzona.Location = new System.Drawing.Point(84, 116);
            this.cbzona.Name = "cbzona";
            this.cbzona.Size = new System.Drawing.Size(150, 22);
            this.cbzona.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 151);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 20);
            this.label4.Text = "Hoja de ruta:";
            // 
            // lblhojaruta
            // 
            this.lblhojaruta.Location = new System.Drawing.Point(84, 151);
            this.lblhojaruta.Name = "lblhojaruta";
            this.lblhojaruta.Size = new System.Drawing.Size(150, 20);
            this.lblhojaruta.Text = "Nueva";
            // 
            // frm_datoscarga
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lblhojaruta);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbzona);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbvehiculo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbpropietario);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbltipocarga);
            this.Controls.Add(this.lblchofer);
            this.Menu = this.mainMenu1;
            this.Name = "frm_datoscarga";
            this.Text = "Datos Carga";
            this.Load += new System.EventHandler(this.frm_datoscarga_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem miaceptar;
        private System.Windows.Forms.MenuItem mivolver;
        private System.Windows.Forms.Label lblchofer;
        private System.Windows.Forms.Label lbltipocarga;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbpropietario;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbvehiculo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbzona;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblhojaruta;
    }
}
