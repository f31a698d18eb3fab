namespace Atendimento
{
    partial class ucSenha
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.lsair = new System.Windows.Forms.Label();
            this.lproduto = new System.Windows.Forms.Label();
            this.linfo = new System.Windows.Forms.Label();
            this.lmenu = new System.Windows.Forms.Label();
            this.lemitir = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.lsair);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(639, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(181, 354);
            this.panel2.TabIndex = 3;
            // 
            // lsair
            // 
            this.lsair.Font = new System.Drawing.Font("Open Sans", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lsair.ForeColor = System.Drawing.Color.White;
            this.lsair.Image = global::Atendimento.Properties.Resources.sair_atendimento_SIGE3;
            this.lsair.Location = new System.Drawing.Point(25, 28);
            this.lsair.Name = "lsair";
            this.lsair.Size = new System.Drawing.Size(133, 65);
            this.lsair.TabIndex = 0;
            this.lsair.Text = "Sair";
            this.lsair.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lsair.Click += new System.EventHandler(this.lsair_Click);
            // 
            // lproduto
            // 
            this.lproduto.Dock = System.Windows.Forms.DockStyle.Top;
            this.lproduto.Font = new System.Drawing.Font("Open Sans", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lproduto.ForeColor = System.Drawing.Color.White;
            this.lproduto.Location = new System.Drawing.Point(0, 0);
            this.lproduto.Name = "lproduto";
            this.lproduto.Size = new System.Drawing.Size(639, 90);
            this.lproduto.TabIndex = 0;
            this.lproduto.Text = "Refeição";
            this.lproduto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linfo
            // 
            this.linfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.linfo.Font = new System.Drawing.Font("Open Sans", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linfo.ForeColor = System.Drawing.Color.White;
            this.linfo.Location = new System.Drawing.Point(0, 90);
            this.linfo.Name = "linfo";
            this.linfo.Size = new System.Drawing.Size(639, 70);
            this.linfo.TabIndex = 1;
            this.linfo.Text = "Senha";
            this.linfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lmenu
            // 
            this.lmenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lmenu.Font = new System.Drawing.Font("Open Sans", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lmenu.ForeColor = System.Drawing.Color.White;
            this.lmenu.Location = new System.Drawing.Point(0, 160);
            this.lmenu.Name = "lmenu";
            this.lmenu.Size = new System.Drawing.Size(639, 194);
            this.lmenu.TabIndex = 2;
            this.lmenu.Text = "Ementa";
            this.lmenu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lemitir
            // 
            this.lemitir.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lemitir.Font = new System.Drawing.Font("Open Sans", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lemitir.ForeColor = System.Drawing.Color.White;
            this.lemitir.Location = new System.Drawing.Point(0, 354);
            this.lemitir.Name = "lemitir";
            this.lemitir.Size = new System.Drawing.Size(820, 140);
            this.lemitir.TabIndex = 4;
            this.lemitir.Text = "Emitir senha";
            this.lemitir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lemitir.Click += new System.EventHandler(this.lemitir_Click);
            // 
            // ucSenha
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lmenu);
            this.Controls.Add(this.linfo);
            this.Controls.Add(this.lproduto);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lemitir);
            this.Name = "ucSenha";
            this.Size = new System.Drawing.Size(820, 494);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lsair;
        private System.Windows.Forms.Label lproduto;
        private System.Windows.Forms.Label linfo;
        private System.Windows.Forms.Label lmenu;
        private System.Windows.Forms.Label lemitir;
    }
}
