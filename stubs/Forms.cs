// Stand-in for MicroIO's splash, message boxes, strings and enums.
using MicroIO.Types.Enums2;
using System.Drawing;
using System.Windows.Forms;

namespace MicroIO.Forms.SIGE3
{
    public class frmSplash : Form
    {
        public frmSplash(AplicacaoTipos aplicacao, bool topMost)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(480, 240);
            BackColor = Color.FromArgb(51, 102, 255);
            TopMost = topMost;
            Controls.Add(new Label { Text = aplicacao.ToString(), Dock = DockStyle.Fill, ForeColor = Color.White, Font = new Font("Open Sans", 36F), TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}

namespace MicroIO.Forms
{
    public static class MsgBox
    {
        public static DialogResult GoPOS(MsgTipo tipo, string texto, MsgBots botoes) => Mostrar(tipo, texto);

        public static bool ShowError(string message, bool Continue) => Mostrar(MsgTipo.Erro, message) == DialogResult.OK && Continue;

        static DialogResult Mostrar(MsgTipo tipo, string texto)
        {
            using (var f = new Form { Text = tipo.ToString(), Size = new Size(600, 250), StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.FixedDialog, TopMost = true })
            {
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom, Height = 60 };
                f.Controls.Add(new Label { Text = texto, Dock = DockStyle.Fill, Font = new Font("Open Sans", 20F), TextAlign = ContentAlignment.MiddleCenter });
                f.Controls.Add(ok);
                f.AcceptButton = ok;
                return f.ShowDialog();
            }
        }
    }
}

namespace MicroIO.Strings
{
    public static class MioResources
    {
        public const string Atendimento = "Atendimento", ApresentarCartao = "Apresente o seu cartão", Sair = "Sair",
            CartaoBloquear = "Cartão bloqueado: ", Leitura_invalida = "Leitura inválida.", TenteNovamente = "Tente novamente.",
            UtilizadorInvalido = "Utilizador inválido.", CartaoValidadeExpirada = "A validade do cartão expirou.",
            UtilizadorSuspenso = "Utilizador suspenso.", UtilizadorSemPermissao = "Utilizador sem permissão.",
            Nao_tem_refeicao_marcada = "Não tem refeição marcada", PINErrado = "PIN errado", AindanaoTirouSenha = "Ainda não tirou senha",
            Senha = "Senha", IntroduzaPin = "Introduza o seu PIN", EmitirSenha = "Emitir senha";
    }
}

namespace MicroIO.Types.Enums2
{
    public enum AplicacaoTipos { Atendimento = 1 }
    public enum MsgTipo { Erro }
    public enum MsgBots { Ok }
    public enum UtilizadorEstados { Activo, Expirado }
    public enum UtilizadorSuspensaoTipos { Refeicoes }
}
