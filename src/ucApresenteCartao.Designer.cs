namespace Atendimento
{
    partial class ucApresenteCartao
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lapresente = new System.Windows.Forms.Label();
            this.pcartao = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lapresente);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(764, 229);
            this.panel1.TabIndex = 1;
            // 
            // lapresente
            // 
            this.lapresente.BackColor = System.Drawing.Color.Transparent;
            this.lapresente.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lapresente.Font = new System.Drawing.Font("Open Sans", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lapresente.ForeColor = System.Drawing.Color.White;
            this.lapresente.Location = new System.Drawing.Point(0, 0);
            this.lapresente.Name = "lapresente";
            this.lapresente.Size = new System.Drawing.Size(764, 229);
            this.lapresente.TabIndex = 0;
            this.lapresente.Text = "Apresente o seu cartão";
            this.lapresente.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pcartao
            // 
            this.pcartao.BackColor = System.Drawing.Color.Transparent;
            this.pcartao.BackgroundImage = global::Atendimento.Properties.Resources.cartao_atendimento_SIGE3;
            this.pcartao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pcartao.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pcartao.Location = new System.Drawing.Point(0, 229);
            this.pcartao.Name = "pcartao";
            this.pcartao.Size = new System.Drawing.Size(764, 326);
            this.pcartao.TabIndex = 0;
            // 
            // ucApresenteCartao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pcartao);
            this.Name = "ucApresenteCartao";
            this.Size = new System.Drawing.Size(764, 555);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pcartao;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lapresente;

    }
}
