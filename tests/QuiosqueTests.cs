/*
 * Drives the kiosk's main form end to end from xUnit tests. The static constructor sets
 * environment variables, replaces console input with a reader that blocks on a queue, and starts
 * one STA background thread that runs queued actions. Na posts each test body to that thread,
 * waits for it, and rethrows any captured exception on the test thread. Helpers feed card numbers
 * into the queue, set the PIN field, raise protected events by reflection and pump messages until
 * the visible screen changes. One form is created lazily and shared by all tests.
 */
using Atendimento;
using MicroIO.Applications;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using AtendimentoParams = MicroIO.Business.MioApplication.SIGE.Atendimento.Params;
using POSParams = MicroIO.Business.MioApplication.SIGE.POS.Params;

// The kiosk as a user meets it, on the sample data: cards on the card reader's standard input, the PIN typed, labels clicked.
public class QuiosqueTests
{
    /// <summary>
    /// Work for the single UI thread; every form access goes through it, so controls are only
    /// touched from the thread that created them.
    /// </summary>
    static readonly BlockingCollection<Action> ui = new BlockingCollection<Action>();
    /// <summary>
    /// Lines waiting to be read from console input; Take blocks the reader until a test adds a card
    /// number.
    /// </summary>
    static readonly BlockingCollection<string> leitor = new BlockingCollection<string>();
    static frmMain form;

    /// <summary>
    /// Each ReadLine call hands over exactly one number added to leitor, in order, blocking while
    /// none is queued.
    /// </summary>
    class Entrada : TextReader { public override string ReadLine() => leitor.Take(); }

    static QuiosqueTests()
    {
        Environment.SetEnvironmentVariable("SIGE3_POSTO", "ATENDIMENTO");
        Environment.SetEnvironmentVariable("SIGE3_AGORA", "2026-12-14 12:30");
        Console.SetIn(new Entrada());
        var t = new Thread(() => { foreach (var a in ui.GetConsumingEnumerable()) a(); }) { IsBackground = true };
        // The apartment state must be set before Start, and Windows Forms needs STA.
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
    }

    static void Abrir()
    {
        IMioAppForms app = new Program();
        app.DuringSplash();
        form = (frmMain)app.GetFormMain();
        form.Show();
    }

    // Runs a test on the UI thread, starting from the card screen.
    static void Na(Action teste)
    {
        ExceptionDispatchInfo erro = null;
        using (var feito = new ManualResetEventSlim())
        {
            // The session is cancelled before every test so each starts on the card screen;
            // feito.Set sits outside the try so the waiting thread is released even when the test
            // throws.
            ui.Add(() => { try { if (form == null) Abrir(); form.CancelarSessao(); teste(); } catch (Exception e) { erro = ExceptionDispatchInfo.Capture(e); } feito.Set(); });
            feito.Wait();
        }
        // Rethrows with the original stack so xUnit reports the real failure.
        erro?.Throw();
    }

    static void Esperar(Func<bool> feito)
    {
        // Polls every 10 ms for up to 5 s, pumping messages so the form can react; on timeout it
        // returns quietly and the assertions that follow fail instead.
        for (var fim = DateTime.Now.AddSeconds(5); !feito() && DateTime.Now < fim; Thread.Sleep(10))
            Application.DoEvents();
    }

    /// <summary>
    /// Exactly one top-level child of the form is expected to be visible; Single throws on none or
    /// several.
    /// </summary>
    static Control Ecra => form.Controls.Cast<Control>().Single(c => c.Visible);

    /// <summary>
    /// Flattens visible labels depth first, e.g. a panel holding labels "A" and "B" followed by
    /// label "C" gives "A|B|C".
    /// </summary>
    static string Texto(Control c) => string.Join("|", c.Controls.Cast<Control>().Where(x => x.Visible).Select(x => x is Label ? x.Text : Texto(x)));

    static void Cartao(string numero)
    {
        leitor.Add(numero);
        // If the screen is already something other than the card screen, this returns at once.
        Esperar(() => !(Ecra is ucApresenteCartao));
    }

    static void Pin(string pin)
    {
        // Find searches nested controls; indexing throws if no control is named "tpin".
        var campo = Ecra.Controls.Find("tpin", true)[0];
        campo.Text = pin;
        Disparar(campo, "OnKeyDown", new KeyEventArgs(Keys.Enter));
    }

    static void Clicar(string nome) => Disparar(Ecra.Controls.Find(nome, true)[0], "OnClick", EventArgs.Empty);

    /// <summary>
    /// OnKeyDown and OnClick are protected on Control, so they are reached through reflection.
    /// </summary>
    static void Disparar(Control c, string evento, EventArgs e) =>
        typeof(Control).GetMethod(evento, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });

    // Presents a card that a message box answers; closes the box with its OK and returns its text.
    static string Mensagem(string numero)
    {
        string texto = null;
        using (var relogio = new System.Windows.Forms.Timer { Interval = 20 })
        {
            relogio.Tick += (s, e) =>
            {
                var caixa = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                // The texto check makes the box be read and closed only once, even if the timer
                // ticks again before it disappears.
                if (caixa == null || texto != null) return;
                texto = caixa.Controls.OfType<Label>().Single().Text;
                caixa.AcceptButton.PerformClick();
            };
            relogio.Start();
            // The timer starts before the card is queued because the modal box runs its own
            // message loop, and only a tick inside that loop can reach it.
            leitor.Add(numero);
            Esperar(() => texto != null);
        }
        return texto;
    }

    [Fact]
    public void Inicio_mostra_o_ecra_do_cartao() => Na(() =>
    {
        Assert.IsType<ucApresenteCartao>(Ecra);
        Assert.Contains("Apresente o seu cartão", Texto(Ecra));
    });

    [Fact]
    public void Cartao_com_refeicao_marcada_pede_o_PIN() => Na(() =>
    {
        Cartao("1001");
        Assert.IsType<ucPin>(Ecra);
    });

    [Theory]
    [InlineData("1001", "1234", "Refeição Completa|Ainda não tirou senha|Sopa de legumes\nFrango assado com arroz\nMaçã|Emitir senha")]
    [InlineData("1001", "0000", "PIN errado")]
    [InlineData("1009", "1234", "Não tem refeição marcada")]
    public void PIN_abre_a_refeicao_ou_recusa(string cartao, string pin, string mostra) => Na(() =>
    {
        Cartao(cartao);
        Pin(pin);
        // Each '|' piece must appear somewhere in the screen text; the menu piece keeps its '\n'
        // inside a single label.
        foreach (var texto in mostra.Split('|'))
            Assert.Contains(texto, Texto(Ecra));
    });

    [Fact]
    public void Emitir_senha_imprime_e_a_senha_fica_tirada() => Na(() =>
    {
        var impressora = new StringWriter();
        var antes = Console.Out;
        Console.SetOut(impressora);
        Cartao("1007"); // suspended from meals, but inside
        Pin("1234");
        Clicar("lemitir");
        Console.SetOut(antes);
        Assert.IsType<ucApresenteCartao>(Ecra);
        Assert.StartsWith("Senha Nº 1", impressora.ToString());
        Cartao("1007");
        Pin("1234");
        Assert.Contains("Senha Nº 1", Texto(Ecra));
        Assert.DoesNotContain("Emitir senha", Texto(Ecra));
        Clicar("lsair");
        Cartao("1002"); // PIN stored as SHA-256 with salt; no menu in the agenda
        Pin("4321");
        Clicar("lemitir");
        Cartao("1002");
        Pin("4321");
        Cartao("1001");
        Assert.IsType<ucPin>(Ecra);
    });

    [Theory]
    [InlineData(null)]
    [InlineData("0000")]
    [InlineData("1234")]
    public void Sair_volta_ao_cartao_e_termina_a_sessao(string pin) => Na(() =>
    {
        Cartao("1001");
        // With null the PIN screen is left without entering any PIN.
        if (pin != null) Pin(pin);
        Clicar("lsair");
        Assert.IsType<ucApresenteCartao>(Ecra);
        Cartao("1001");
        Assert.IsType<ucPin>(Ecra);
    });

    [Theory]
    [InlineData("1003", "Cartão bloqueado: Perdido")]
    [InlineData("9999", "Leitura inválida. Tente novamente.")]
    [InlineData("1004", "Utilizador inválido.")]
    [InlineData("1005", "A validade do cartão expirou.")]
    [InlineData("1006", "Utilizador suspenso.")]
    [InlineData("1008", "Utilizador sem permissão.")]
    public void Cartao_recusado_sem_sessao(string cartao, string mensagem) => Na(() =>
    {
        Assert.Equal(mensagem, Mensagem(cartao));
        Assert.IsType<ucApresenteCartao>(Ecra);
        Cartao("1001");
        Assert.IsType<ucPin>(Ecra);
    });

    [Fact]
    public void VerificaAcesso_recusa_o_grupo_restrito() => Na(() =>
    {
        // Static setting shared by all tests; the finally restores it so later tests see it off.
        POSParams.VerificaAcesso = true;
        try
        {
            Cartao("1010");
            Pin("1234");
            Assert.Contains("Não tem refeição marcada", Texto(Ecra));
        }
        finally { POSParams.VerificaAcesso = false; }
    });

    [Fact]
    public void IgnorarPin_vai_direto_a_refeicao() => Na(() =>
    {
        // Same restore-in-finally rule, since a leftover true would skip the PIN screen in other
        // tests.
        AtendimentoParams.IgnorarPin = true;
        try
        {
            Cartao("1001");
            Assert.IsType<ucSenha>(Ecra);
        }
        finally { AtendimentoParams.IgnorarPin = false; }
    });
}
