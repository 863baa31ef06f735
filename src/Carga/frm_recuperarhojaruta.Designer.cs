namespace PL_CargaEntregaCamion.Carga
{
    partial class frm_recuperarhojaruta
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
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtchofer = new System.Windows.Forms.TextBox();
            this.dgmovimientos = new System.Windows.Forms.DataGrid();
            this.ts_movimientos = new System.Windows.Forms.DataGridTableStyle();
            this.btnProcesar = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 18);
            this.label2.Text = "Id Chofer:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Ivory;
            this.panel1.Controls.Add(this.txtchofer);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(234, 48);
            this.panel1.TabIndex = 0;
            // 
            // txtchofer
            // 
            this.txtchofer.Location = new System.Drawing.Point(90, 14);
            this.txtchofer.Name = "txtchofer";
            this.txtchofer.Size = new System.Drawing.Size(129, 21);
            this.txtchofer.TabIndex = 3;
            this.txtchofer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtchofer_KeyPress);
            // 
            // dgmovimientos
            // 
            this.dgmovimientos.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dgmovimientos.Location = new System.Drawing.Point(3, 55);
            this.dgmovimientos.Name = "dgmovimientos";
            this.dgmovimientos.Size = new System.Drawing.Size(234, 171);
            this.dgmovimientos.TabIndex = 13;
            this.dgmovimientos.TableStyles.Add(this.ts_movimientos);
            // 
            // btnProcesar
            // 
            this.btnProcesar.Location = new System.Drawing.Point(3, 231);
            this.btnProcesar.Name = "btnProcesar";
            this.btnProcesar.Size = new System.Drawing.Size(84, 33);
            this.btnProcesar.TabIndex = 16;
            this.btnProcesar.Text = "Cargar";
            this.btnProcesar.Click += new System.EventHandler(this.btnProcesar_Click);
            // 
            // frm_recuperarhojaruta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.btnProcesar);
            this.Controls.Add(this.dgmovimientos);
            this.Controls.Add(this.panel1);
            this.Menu = this.mainMenu1;
            this.Name = "frm_recuperarhojaruta";
            this.Text = "Recuperar Hoja de Ruta";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGrid dgmovimientos;
        private System.Windows.Forms.DataGridTableStyle ts_movimientos;
        private System.Windows.Forms.TextBox txtchofer;
        private System.Windows.Forms.Button btnProcesar;
    }
}
