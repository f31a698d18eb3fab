/*
 * A ticket screen docked over the main form, hidden until Mostrar fills in the product, the info
 * line and a three-line menu; its exit and issue labels call frmMain.CancelarSessao and
 * EmitirSenha, so Init must run before any click.
 */
using MicroIO.Strings;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Atendimento
{
    public partial class ucSenha : UserControl
    {
        private frmMain _frmMain;

        public ucSenha()
        {
            InitializeComponent();
            BackColor = Color.FromArgb(51, 102, 255);
            lemitir.Text = MioResources.EmitirSenha;
            lsair.Text = MioResources.Sair;
        }

        internal void Init(frmMain frmMain)
        {
            _frmMain = frmMain;
            frmMain.Controls.Add(this);
            this.Dock = DockStyle.Fill;
            Visible = false;
        }

        private void lsair_Click(object sender, EventArgs e)
        {
            _frmMain.CancelarSessao();
        }

        private void lemitir_Click(object sender, EventArgs e)
        {
            _frmMain.EmitirSenha();
        }

        internal void Mostrar(bool emitir, string produto, string info, string sopa, string prato, string sobremesa)
        {
            lproduto.Text = produto;
            linfo.Text = info;
            // A null dish gives an empty line, as string concatenation treats null as empty.
            lmenu.Text = sopa + "\n" + prato + "\n" + sobremesa;
            // With emitir false, only the exit label is left to click.
            lemitir.Visible = emitir;
            Visible = true;
        }
    }
}
