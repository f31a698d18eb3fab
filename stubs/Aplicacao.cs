// Stand-in for MicroIO's application runner, application records, params and card readers.
using MicroIO.Business;
using MicroIO.Business.Cartoes;
using MicroIO.Business.MioApplication;
using MicroIO.Business.MioApplication.SIGE.Commons;
using MicroIO.Data.Sige3;
using MicroIO.MioObjects;
using MicroIO.Sige3.Business;
using MicroIO.Sige3.Business.Applications;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace MicroIO.Applications
{
    public interface IMioAppForms
    {
        Form GetFormSplash();
        Form GetFormMain();
        void DuringSplash();
        Form GetFormLogin();
        bool ShowError(string Message, bool Continue);
    }

    public static class MioApplicationBase
    {
        public static MioParams Params { get; } = new MioParams();
        public static object Aplicacao => new corAplicacao { AplicacaoID = ((Sige3App)Sige3AppBase.Instance).Aplicacao };
        public static object PostoPC => new corPosto { PostoID = Sige3AppBase.Database.Posto(Sige3AppBase.Info.Computer) };

        public static void Run(IMioAppForms app)
        {
            Application.ThreadException += (s, e) => app.ShowError(e.Exception.Message, false);
            var splash = app.GetFormSplash();
            splash.Show();
            Application.DoEvents();
            app.DuringSplash();
            splash.Close();
            app.GetFormLogin()?.ShowDialog();
            Application.Run(app.GetFormMain());
        }
    }
}

namespace MicroIO.MioObjects
{
    public class corAplicacao { public int AplicacaoID { get; internal set; } }
    public class corPosto { public int PostoID { get; internal set; } }
}

namespace MicroIO.Business.MioApplication
{
    public class MioParams { public bool LDAPUsa => Sige3AppBase.Database.Param(nameof(LDAPUsa)); }
}

namespace MicroIO.Business.MioApplication.SIGE.Atendimento
{
    public static class Params
    {
        public static bool IgnorarPin { get => Sige3AppBase.Database.Param(nameof(IgnorarPin)); set => Sige3AppBase.Database.Param(nameof(IgnorarPin), value); }
    }
}

namespace MicroIO.Business.MioApplication.SIGE.POS
{
    public static class Params
    {
        public static bool VerificaAcesso { get => Sige3AppBase.Database.Param(nameof(VerificaAcesso)); set => Sige3AppBase.Database.Param(nameof(VerificaAcesso), value); }
    }
}

namespace MicroIO.Business.MioApplication.SIGE.Commons
{
    public class InfoPC { public string Computer { get; } = Environment.GetEnvironmentVariable("SIGE3_POSTO") ?? Environment.MachineName; }
}

namespace MicroIO.Sige3.Business
{
    public abstract class Sige3AppBase
    {
        static readonly string agora = Environment.GetEnvironmentVariable("SIGE3_AGORA");
        static readonly TimeSpan desvio = agora == null ? TimeSpan.Zero : DateTime.Parse(agora) - DateTime.Now;
        internal static readonly List<Action<ConnectCardResponse>> Leitores = new List<Action<ConnectCardResponse>>();

        protected Sige3AppBase() => Instance = this;

        public static Sige3AppBase Instance { get; private set; }
        public static Sige3Database Database { get; } = new Sige3Database(Environment.GetEnvironmentVariable("SIGE3_DADOS") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sige3.xml"));
        public static InfoPC Info { get; } = new InfoPC();
        public static DateTime Now => DateTime.Now + desvio;

        public void CardReadersConnect(Action<ConnectCardResponse> handler)
        {
            Leitores.Add(handler);
            BarcodeAcessos.Ligar();
        }

        public void CardReadersDisConnect(Action<ConnectCardResponse> handler) => Leitores.Remove(handler);
    }
}

namespace MicroIO.Sige3.Business.Applications
{
    public abstract class Sige3App : Sige3AppBase
    {
        public abstract int Aplicacao { get; }
        public abstract string Name { get; }
    }

    public interface ISige3Hardware { }
}
