namespace Atendimento
{
    partial class ucNegado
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
            this.panel3 = new System.Windows.Forms.Panel();
            this.lrefeicao = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lsair = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.lsair);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(639, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(181, 159);
            this.panel2.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lrefeicao);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(639, 159);
            this.panel3.TabIndex = 4;
            // 
            // lrefeicao
            // 
            this.lrefeicao.BackColor = System.Drawing.Color.Transparent;
            this.lrefeicao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lrefeicao.Font = new System.Drawing.Font("Open Sans", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lrefeicao.ForeColor = System.Drawing.Color.White;
            this.lrefeicao.Location = new System.Drawing.Point(0, 0);
            this.lrefeicao.Name = "lrefeicao";
            this.lrefeicao.Size = new System.Drawing.Size(639, 159);
            this.lrefeicao.TabIndex = 2;
            this.lrefeicao.Text = "Não tem Refeições";
            this.lrefeicao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::Atendimento.Properties.Resources.cruz_atendimento_SIGE3;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 159);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(820, 335);
            this.panel1.TabIndex = 1;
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
            // ucNegado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ucNegado";
            this.Size = new System.Drawing.Size(820, 494);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lrefeicao;
        private System.Windows.Forms.Label lsair;
    }
}
