namespace Atendimento
{
    partial class ucPin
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
            this.lpin = new System.Windows.Forms.Label();
            this.tpin = new System.Windows.Forms.TextBox();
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
            this.panel2.Size = new System.Drawing.Size(181, 494);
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
            // lpin
            // 
            this.lpin.Dock = System.Windows.Forms.DockStyle.Top;
            this.lpin.Font = new System.Drawing.Font("Open Sans", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lpin.ForeColor = System.Drawing.Color.White;
            this.lpin.Location = new System.Drawing.Point(0, 0);
            this.lpin.Name = "lpin";
            this.lpin.Size = new System.Drawing.Size(639, 159);
            this.lpin.TabIndex = 0;
            this.lpin.Text = "Introduza o seu PIN";
            this.lpin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tpin
            // 
            this.tpin.Dock = System.Windows.Forms.DockStyle.Top;
            this.tpin.Font = new System.Drawing.Font("Open Sans", 54.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tpin.Location = new System.Drawing.Point(0, 159);
            this.tpin.Name = "tpin";
            this.tpin.Size = new System.Drawing.Size(639, 107);
            this.tpin.TabIndex = 1;
            this.tpin.PasswordChar = '*';
            this.tpin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tpin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tpin_KeyDown);
            // 
            // ucPin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tpin);
            this.Controls.Add(this.lpin);
            this.Controls.Add(this.panel2);
            this.Name = "ucPin";
            this.Size = new System.Drawing.Size(820, 494);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lsair;
        private System.Windows.Forms.Label lpin;
        private System.Windows.Forms.TextBox tpin;
    }
}
