/*
 * Denial screen that shows the message passed to Mostrar, with a Sair label for leaving. Init
 * attaches it hidden and fill-docked to frmMain, and it must run before the Sair click so that
 * _frmMain is set.
 */
using MicroIO.Strings;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Atendimento
{
    public partial class ucNegado : UserControl
    {
        private frmMain _frmMain;

        public ucNegado()
        {
            InitializeComponent();
            BackColor = Color.FromArgb(51, 102, 255);
            lsair.Text = MioResources.Sair;
        }

        internal void Init(frmMain frmMain)
        {
            _frmMain = frmMain;
            frmMain.Controls.Add(this);
            this.Dock = DockStyle.Fill;
            Visible = false;
        }

        /// <summary>
        /// Ends the session that frmMain kept open during the denial and returns to the card
        /// prompt.
        /// </summary>
        private void lsair_Click(object sender, EventArgs e)
        {
            _frmMain.CancelarSessao();
        }

        internal void Mostrar(string texto)
        {
            lrefeicao.Text = texto;
            Visible = true;
        }
    }
}
