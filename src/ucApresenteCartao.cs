/*
 * Full-window card prompt drawn in the same blue as frmMain, with its label text taken from
 * resources. Init attaches it hidden to the main form, and Mostrar only shows it, because
 * SetStatus hides the other overlays first.
 */
using MicroIO.Strings;
using System.Drawing;
using System.Windows.Forms;

namespace Atendimento
{
    public partial class ucApresenteCartao : UserControl
    {
        private frmMain _frmMain;

        public ucApresenteCartao()
        {
            InitializeComponent();
            BackColor = Color.FromArgb(51, 102, 255);
            lapresente.Text = MioResources.ApresentarCartao;
        }

        internal void Init(frmMain frmMain)
        {
            _frmMain = frmMain;
            frmMain.Controls.Add(this);
            this.Dock = DockStyle.Fill;
            Visible = false;
        }

        internal void Mostrar()
        {
            Visible = true;
        }
    }
}
