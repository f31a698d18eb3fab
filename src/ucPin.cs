/*
 * A PIN entry screen docked over the whole main form and kept hidden until Mostrar; pressing Enter
 * hands the typed text to frmMain.ConfirmarSessao and the exit label calls CancelarSessao, so Init
 * must run before any input.
 */
using MicroIO.Strings;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Atendimento
{
    public partial class ucPin : UserControl
    {
        private frmMain _frmMain;

        public ucPin()
        {
            InitializeComponent();
            BackColor = Color.FromArgb(51, 102, 255);
            lpin.Text = MioResources.IntroduzaPin;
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

        private void tpin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                _frmMain.ConfirmarSessao(tpin.Text);
        }

        internal void Mostrar()
        {
            tpin.Text = "";
            Visible = true;
            // Runs after Visible is set, since a hidden control cannot take focus.
            tpin.Focus();
        }
    }
}
