/*
 * Runs a full-screen card kiosk that takes a user from a card read, through an optional PIN, to
 * viewing or emitting a senha. A card read arrives at lercartao, which validates the card and the
 * user and stores the user in _sessionuser. SetStatus then hides all four overlay controls and
 * shows one of them. ConfirmarSessao checks the PIN, the InfoSenha state looks up an existing
 * registo or the consumption rights, and EmitirSenha registers and prints a senha inside a
 * transaction. CancelarSessao clears _sessionuser, and no new card read is accepted until that
 * happens.
 */
using MicroIO;
using MicroIO.Applications;
using MicroIO.Business;
using MicroIO.Business.Cartoes;
using MicroIO.Business.MioApplication;
using MicroIO.Business.MioApplication.SIGE.Atendimento;
using MicroIO.Business.MioApplication.SIGE.POS;
using MicroIO.Business.MioApplication.SIGE.Refeicoes;
using MicroIO.Business.Produtos.Refeicoes;
using MicroIO.Business.Refeicoes;
using MicroIO.Business.Refeicoes.NovaProducao.Agenda;
using MicroIO.Business.Utilizadores;
using MicroIO.Business.Utilizadores.Grupos;
using MicroIO.Business.Utilizadores.Refeicoes;
using MicroIO.Data.Sige3;
using MicroIO.Forms;
using MicroIO.MioObjects;
using MicroIO.Print;
using MicroIO.SIGE3.Reports.Financeiros.Documentos;
using MicroIO.Sige3.Business;
using MicroIO.Sige3.Refeicoes;
using MicroIO.Strings;
using MicroIO.Types.Enums2;
using MicroIO.Utils;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BusinessLayer;
using MicroIO.Business.MioApplication.SIGE.Atendimento.Periodos;
using MicroIO.Business.MioApplication.SIGE.Commons;
using MicroIO.Business.MioApplication.SIGE.Produtos;
using MicroIO.Business.MioApplication.SIGE.Utilizadores;
using MicroIO.Business.Produtos;
using AtendimentoParams = MicroIO.Business.MioApplication.SIGE.Atendimento.Params;
using POSParams = MicroIO.Business.MioApplication.SIGE.POS.Params;

namespace Atendimento
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Set by lercartao after every check passes. It is cleared only by CancelarSessao or by an
        /// exception in the InfoSenha step, and while it is non-null lercartao ignores every card
        /// read.
        /// </summary>
        Utilizador _sessionuser = null;

        private ucApresenteCartao _apresentecartao;
        private ucPin _Pin;
        private ucNegado _Negado;
        private ucSenha _Senha;

        /// <summary>
        /// Filled in frmMain_Load from this computer's posto. GetSenha and CanConsumir receive the
        /// whole list, while registering senhas, building agendas and GetProduto use only the first
        /// entry.
        /// </summary>
        RefeitorioList refeitorios;

        public frmMain()
        {
            InitializeComponent();
            FormClosing += frmMain_FormClosing;

            // Passes lercartao to BarcodeAcessos.Start already in the constructor, before Load
            // creates the overlays. The _apresentecartao null check in lercartao covers any read
            // that arrives before then.
            BarcodeAcessos.Start(lercartao);
        }

        void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            Sige3AppBase.Instance.CardReadersDisConnect(lercartao);
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Paired with CardReadersDisConnect in frmMain_FormClosing, so both calls must always
            // be given the same lercartao delegate.
            Sige3AppBase.Instance.CardReadersConnect(lercartao);

            WindowState = FormWindowState.Maximized;
            this.Text = MioResources.Atendimento;
            this.BackColor = Color.FromArgb(51, 102, 255);

            // Each Init adds its control to this form, docked to fill and hidden. SetStatus relies
            // on all four existing, because HideAll touches every one of them.
            _apresentecartao = new ucApresenteCartao();
            _apresentecartao.Init(this);

            _Pin = new ucPin();
            _Pin.Init(this);

            _Negado = new ucNegado();
            _Negado.Init(this);

            _Senha = new ucSenha();
            _Senha.Init(this);

            // An empty list makes GetProduto return null and CanConsumir return a RefeitorioNull
            // result.
            refeitorios = RefeitorioList.GetRefeitorioByPosto(Sige3AppBase.Info.Computer);

            SetStatus(Status.ApresenteCartao);
        }

        /// <summary>
        /// Runs the checks in a fixed order and shows only the first failure: inactive card, no
        /// user, expired user, card validity date, suspension from Refeicoes while Acessos.IsIn()
        /// is false, and lack of PodeUserPOS. Each failure returns without setting _sessionuser, so
        /// the next read is processed normally.
        /// </summary>
        private void lercartao(ConnectCardResponse resp)
        {
            if (resp == null) return;
            if (_apresentecartao == null) return;
            if (_sessionuser != null) return;

            if (resp.Cartao != null && !resp.Cartao.IsActivo)
            {
                MsgBox.GoPOS(MsgTipo.Erro, MioResources.CartaoBloquear + resp.Cartao.Estado, MsgBots.Ok);
                return;
            }


            if (resp.Utilizador == null)
            {
                // When LDAPUsa is on, an unmatched read returns silently with no message.
                if (!MioApplicationBase.Params.LDAPUsa)
                    MsgBox.GoPOS(MsgTipo.Erro, MioResources.Leitura_invalida + " " + MioResources.TenteNovamente, MsgBots.Ok);

                return;
            }
            else if (resp.Utilizador != null && resp.Utilizador.Estado == UtilizadorEstados.Expirado)
            {
                MsgBox.GoPOS(MsgTipo.Erro, MioResources.UtilizadorInvalido, MsgBots.Ok);
                return;
            }
            else if (resp.Cartao != null && resp.Cartao.ValidadeActiva && MioCompare.Dates(resp.Cartao.DataValidade, Sige3AppBase.Now) > 0)
            {
                MsgBox.GoPOS(MsgTipo.Erro, MioResources.CartaoValidadeExpirada, MsgBots.Ok);
                return;
            }
            else if (resp.Utilizador != null && resp.Utilizador.IsSuspenso(UtilizadorSuspensaoTipos.Refeicoes) && !resp.Utilizador.Acessos.IsIn())
            {
                MsgBox.GoPOS(MsgTipo.Erro, MioResources.UtilizadorSuspenso, MsgBots.Ok);
                return;
            }
            else if (resp.Utilizador != null && !resp.Utilizador.PodeUserPOS)
            {
                MsgBox.GoPOS(MsgTipo.Erro, MioResources.UtilizadorSemPermissao, MsgBots.Ok);
                return;
            }

            _sessionuser = resp.Utilizador;

            // With IgnorarPin set, the PIN screen is skipped and the user goes straight to the
            // senha information.
            if (AtendimentoParams.IgnorarPin)
                SetStatus(Status.InfoSenha);
            else
                SetStatus(Status.IntroduzirPin);
        }

        /// <summary>
        /// Always calls HideAll first, so exactly one overlay ends up visible. In the Negado and
        /// Negado_PIN states _sessionuser stays set, so the ucNegado Sair button (CancelarSessao)
        /// is what ends the session.
        /// </summary>
        private void SetStatus(Status status)
        {
            HideAll();

            switch (status)
            {
                case Status.ApresenteCartao:
                    _apresentecartao.Mostrar();
                    break;
                case Status.IntroduzirPin:
                    _Pin.Mostrar();
                    break;
                case Status.Negado:
                    _Negado.Mostrar(MioResources.Nao_tem_refeicao_marcada);
                    break;
                case Status.Negado_PIN:
                    _Negado.Mostrar(MioResources.PINErrado);
                    break;
                case Status.InfoSenha:
                    try
                    {
                        // The period is resolved from the current time. A null period makes
                        // GetProduto return null and CanConsumir return PeridoNull.
                        var periodo = ProdPeriodoList.GetByHora(Sige3AppBase.Now);
                        var registo = RegistoAtendimentoList.GetSenha(_sessionuser, Sige3AppBase.Now, periodo, refeitorios);
                        if (registo == null)
                        {
                            // No registo exists yet, so the code asks CanConsumir whether the user
                            // may consume now, using the product GetProduto finds for the first
                            // refeitorio.
                            var consumo = CanConsumir(_sessionuser, refeitorios, ProdPeriodoList.GetByHora(Sige3AppBase.Now), GetProduto(_sessionuser, refeitorios, periodo));
                            if (consumo.IsOk())
                            {
                                // When URB is set, it is cast to RefeicaoList and the menu comes
                                // from its first item. Otherwise the menu comes from the user's
                                // agenda for the first refeitorio and the current period.
                                if (consumo.URB != null)
                                {
                                    var refeicao = (consumo.URB as RefeicaoList).FirstOrDefault();
                                    _Senha.Mostrar(true, refeicao.ProdutoNome, MioResources.AindanaoTirouSenha, refeicao.Sopa, refeicao.Prato, refeicao.Sobremesa);
                                }
                                else
                                {
                                    var evtagendario = _sessionuser.Refeicoes.GetAgenda(refeitorios[0], periodo, GetProduto(_sessionuser, refeitorios, periodo), Sige3AppBase.Now) as RefeicaoAgenda;
                                    _Senha.Mostrar(true, evtagendario.ProdutoNome, MioResources.AindanaoTirouSenha, evtagendario.Sopa, evtagendario.Prato1, evtagendario.Sobremesa);
                                }
                            }
                            else
                                _Negado.Mostrar(MioResources.Nao_tem_refeicao_marcada);
                        }
                        else
                        {
                            // A registo already exists, so the agenda is read for the registo's
                            // own refeitorio, period and date, and the existing number is shown
                            // with false as the first argument.
                            var evtagendario = _sessionuser.Refeicoes.GetAgenda(registo.Refeitorio, registo.Periodo, GetProduto(_sessionuser, refeitorios, periodo), registo.DataRegisto) as RefeicaoAgenda;

                            _Senha.Mostrar(false, evtagendario.ProdutoNome, MioResources.Senha + " Nº " + registo.Numero, evtagendario.Sopa, evtagendario.Prato1, evtagendario.Sobremesa);
                        }
                    }
                    catch
                    {
                        // Any exception in this state drops the session and returns to the card
                        // prompt without a message.
                        _sessionuser = null;
                        _apresentecartao.Mostrar();
                    }
                    break;
                default:
                    _apresentecartao.Mostrar();
                    break;
            }

        }

        private void HideAll()
        {
            _apresentecartao.Visible = false;
            _Negado.Visible = false;
            _Senha.Visible = false;
            _Pin.Visible = false;
        }

        /// <summary>
        /// Internal so that the overlays can call it. Commit comes before Print, so a registered
        /// senha stays committed whatever happens while printing. A null result from RegistarSenha
        /// rolls back and prints nothing. Every path ends in CancelarSessao.
        /// </summary>
        internal void EmitirSenha()
        {
            var periodo = ProdPeriodoList.GetByHora(Sige3AppBase.Now);
            Sige3AppBase.Database.StartTransactionIfStartedByMe();
            try
            {
                var senha = RegistoAtendimento.RegistarSenha(_sessionuser.ID, Sige3AppBase.Now, periodo, refeitorios[0]);
                if (senha == null)
                    Sige3AppBase.Database.RollbackIfStartedByMe();
                else
                {
                    Sige3AppBase.Database.CommitIfStartedByMe();
                    PrintSenhaAtendimento.Print(senha, new ReportSettings());
                }
                CancelarSessao();
            }
            catch
            {
                Sige3AppBase.Database.RollbackIfStartedByMe();
                CancelarSessao();
            }
        }

        /// <summary>
        /// Clears the session user, which lets lercartao accept new reads, and shows the card
        /// prompt.
        /// </summary>
        internal void CancelarSessao()
        {
            _sessionuser = null;
            SetStatus(Status.ApresenteCartao);
        }

        /// <summary>
        /// With no session user it simply returns to the card prompt.
        /// </summary>
        internal void ConfirmarSessao(string pass)
        {
            if (_sessionuser == null)
                SetStatus(Status.ApresenteCartao);
            else
            {
                // A PIN is accepted when it equals the stored Pin directly or when its SHA-256
                // with the user's Salt equals it. A wrong PIN shows Negado_PIN and keeps the
                // session user.
                if (_sessionuser.Pin != pass && Validacao.CalculateSha256(pass, _sessionuser.Salt) != _sessionuser.Pin)
                    SetStatus(Status.Negado_PIN);
                else
                {
                    SetStatus(Status.InfoSenha);
                }
            }
        }

        /// <summary>
        /// Returns null for an empty or null refeitorio list, a null user, a null period, or when
        /// no meal is available for consumption now in the first refeitorio. Otherwise it returns
        /// the product of the first such meal.
        /// </summary>
        public static ItblProduto GetProduto(Utilizador ut, RefeitorioList refeitorios, Periodo periodo)
        {
            if (refeitorios == null || refeitorios.Count == 0)
                return null;

            if (ut == null)
                return null;

            if (periodo == null)
                return null;

            var refeicoes = ut.Refeicoes.GetParaConsumo(Sige3AppBase.Now, refeitorios[0], periodo);
            if (refeicoes.Count == 0)
                return null;

            return refeicoes[0].Produto;
        }

        /// <summary>
        /// The guards are checked in order, so a null user together with an empty list yields
        /// RefeitorioNull. The sixth argument to GetCanConsumir is the negation of
        /// ValidaEntradaUtilizador.
        /// </summary>
        static RefeicaoConsumoResult CanConsumir(Utilizador ut, RefeitorioList refeitorios,
            Periodo periodo, ItblProduto produto)
        {
            if (refeitorios == null || refeitorios.Count == 0)
                return RefeicaoConsumoResult.RefeitorioNull(ut, 0);

            if (ut == null)
                return RefeicaoConsumoResult.UtilizadorNull(refeitorios[0].ID);

            if (periodo == null)
                return RefeicaoConsumoResult.PeridoNull(ut, refeitorios[0].ID);

            if (produto == null)
                return RefeicaoConsumoResult.NaoTemRefeicaoMarcada(ut, refeitorios[0].ID);

            return ut.GetRefeicoes(null).GetCanConsumir(refeitorios, periodo, Sige3AppBase.Now,
                1, !ValidaEntradaUtilizador(ut), null, false, true, produto, null);
        }

        /// <summary>
        /// Returns true when POSParams.VerificaAcesso is off, and false when it is on and the user
        /// is in a restricted group. CanConsumir therefore passes true only in that restricted
        /// case.
        /// </summary>
        private static bool ValidaEntradaUtilizador(Utilizador ut)
        {
            if (ut == null) return false;

            if (POSParams.VerificaAcesso)
                if (VerificaAcesso(ut))
                    return false;
                else
                    return true;
            else
                return true;
        }

        /// <summary>
        /// Loads the restrictions for this application and posto before checking for a null user.
        /// It returns true as soon as any restriction's refUtilizadorGrupo appears in the user's
        /// groups, and false when there are no restrictions or Grupos is null.
        /// </summary>
        private static bool VerificaAcesso(Utilizador ut)
        {
            var restricaoAcessoAplicacaoLstAplic = new RestricaoAcessoAplicacaoList(Sige3AppBase.Database);
            restricaoAcessoAplicacaoLstAplic.SelectByAplicacaoPosto(((corAplicacao)MioApplicationBase.Aplicacao).AplicacaoID, ((corPosto)MioApplicationBase.PostoPC).PostoID);

            if (ut == null) return false;
            if (restricaoAcessoAplicacaoLstAplic.Count == 0) return false;
            if (ut.Grupos == null) return false;

            for (int i = 0; i < restricaoAcessoAplicacaoLstAplic.Count; i++)
            {
                if (ut.Grupos.IndexOfID(restricaoAcessoAplicacaoLstAplic[i].refUtilizadorGrupo) != -1)
                    return true;
            }
            return false;
        }
    }
}
