// Stand-in for the SIGE3 database, its users and cards: sige3.xml held in memory, and a card reader on standard input.
using MicroIO.Business.Cartoes;
using MicroIO.Business.MioApplication.SIGE.Utilizadores;
using MicroIO.Business.Produtos.Refeicoes;
using MicroIO.Business.Refeicoes.NovaProducao.Agenda;
using MicroIO.Business.Utilizadores;
using MicroIO.Business.Utilizadores.Grupos;
using MicroIO.Business.Utilizadores.Refeicoes;
using MicroIO.Data.Sige3;
using MicroIO.Sige3.Business;
using MicroIO.Types.Enums2;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using static MicroIO.Data.Sige3.Linha;

namespace MicroIO.Data.Sige3
{
    public class Sige3Database
    {
        internal readonly XElement Raiz;
        int inicio = -1;

        internal Sige3Database(string ficheiro) => Raiz = XElement.Load(ficheiro);

        internal IEnumerable<XElement> T(string tabela) => Raiz.Elements(tabela);
        internal XElement Id(string tabela, int id) => T(tabela).FirstOrDefault(x => x.I("id") == id);
        internal int Posto(string nome) => T("posto").FirstOrDefault(p => p.S("nome") == nome)?.I("id") ?? 0;
        internal bool Param(string nome) => Raiz.B(nome);
        internal void Param(string nome, bool valor) => Raiz.SetAttributeValue(nome, valor);

        internal RefeicaoAgenda Agenda(int refeitorio, int periodo, int produto, DateTime data) =>
            De<RefeicaoAgenda>(T("agenda").FirstOrDefault(x => x.I("refeitorio") == refeitorio && x.I("periodo") == periodo && x.I("produto") == produto && x.D("data") == data.Date));

        public void StartTransactionIfStartedByMe()
        {
            if (inicio < 0) inicio = Raiz.Elements().Count();
        }

        public void CommitIfStartedByMe() => inicio = -1;

        public void RollbackIfStartedByMe()
        {
            if (inicio >= 0) Raiz.Elements().Skip(inicio).Remove();
            inicio = -1;
        }
    }

    // A row of sige3.xml.
    public abstract class Linha
    {
        internal XElement X;
        public int ID => X.I("id");
        public string Nome => X.S("nome");

        internal static Sige3Database Db => Sige3AppBase.Database;
        internal static T De<T>(XElement x) where T : Linha, new() => x == null ? null : new T { X = x };
    }

    static class Xml
    {
        internal static int I(this XElement x, string a) => (int?)x.Attribute(a) ?? 0;
        internal static bool B(this XElement x, string a) => (bool?)x.Attribute(a) ?? false;
        internal static string S(this XElement x, string a) => (string)x.Attribute(a);
        internal static DateTime D(this XElement x, string a) => (DateTime)x.Attribute(a);
    }
}

namespace MicroIO.Business.Cartoes
{
    public class Cartao : Linha
    {
        public bool IsActivo => Estado == "Activo";
        public string Estado => X.S("estado") ?? "Activo";
        public bool ValidadeActiva => X.Attribute("validade") != null;
        public DateTime DataValidade => X.D("validade");
    }

    public class ConnectCardResponse
    {
        public Cartao Cartao { get; internal set; }
        public Utilizador Utilizador { get; internal set; }
    }
}

namespace MicroIO.Business
{
    public static class BarcodeAcessos
    {
        static readonly List<Action<ConnectCardResponse>> handlers = new List<Action<ConnectCardResponse>>();
        static Control ui;

        public static void Start(Action<ConnectCardResponse> handler)
        {
            handlers.Add(handler);
            Ligar();
        }

        // The reader: card numbers, one a line, on standard input, each handed once to every handler on the UI thread.
        internal static void Ligar()
        {
            if (ui != null) return;
            ui = new Control();
            _ = ui.Handle;
            new Thread(() =>
            {
                for (string l; (l = Console.In.ReadLine()) != null;)
                    ui.BeginInvoke((Action<string>)Entregar, l.Trim());
            }) { IsBackground = true }.Start();
        }

        static void Entregar(string numero)
        {
            var c = De<Cartao>(Db.T("cartao").FirstOrDefault(x => x.S("numero") == numero));
            var r = new ConnectCardResponse { Cartao = c, Utilizador = c == null ? null : De<Utilizador>(Db.Id("utilizador", c.X.I("utilizador"))) };
            foreach (var h in handlers.Union(Sige3AppBase.Leitores).ToList()) h(r);
        }
    }
}

namespace MicroIO.Business.Utilizadores
{
    public class Utilizador : Linha
    {
        public UtilizadorEstados Estado => (UtilizadorEstados)Enum.Parse(typeof(UtilizadorEstados), X.S("estado") ?? "Activo");
        public bool IsSuspenso(UtilizadorSuspensaoTipos tipo) => X.S("suspenso") == tipo.ToString();
        public UtilizadorAcessos Acessos => new UtilizadorAcessos { dentro = X.B("dentro") };
        public bool PodeUserPOS => X.B("pos");
        public string Pin => X.S("pin");
        public string Salt => X.S("salt");
        public UtilizadorGrupoList Grupos => new UtilizadorGrupoList((X.S("grupos") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse));
        public RefeicaoList Refeicoes => GetRefeicoes(null);

        public RefeicaoList GetRefeicoes(object filtro) => new RefeicaoList(Db.T("marcacao").Where(m => m.I("utilizador") == ID).Select(De<Refeicao>));
    }
}

namespace MicroIO.Business.MioApplication.SIGE.Utilizadores
{
    public class UtilizadorAcessos
    {
        internal bool dentro;
        public bool IsIn() => dentro;
    }
}

namespace MicroIO.Business.Utilizadores.Grupos
{
    public class UtilizadorGrupoList : List<int>
    {
        internal UtilizadorGrupoList(IEnumerable<int> ids) : base(ids) { }
        public int IndexOfID(int id) => IndexOf(id);
    }
}

namespace BusinessLayer
{
    public class RestricaoAcessoAplicacao { public int refUtilizadorGrupo { get; internal set; } }

    public class RestricaoAcessoAplicacaoList : List<RestricaoAcessoAplicacao>
    {
        readonly Sige3Database database;
        public RestricaoAcessoAplicacaoList(Sige3Database database) => this.database = database;

        public void SelectByAplicacaoPosto(int aplicacao, int posto)
        {
            Clear();
            AddRange(database.T("restricao").Where(r => r.I("aplicacao") == aplicacao && r.I("posto") == posto).Select(r => new RestricaoAcessoAplicacao { refUtilizadorGrupo = r.I("grupo") }));
        }
    }
}

namespace MicroIO
{
    public static class Validacao
    {
        public static string CalculateSha256(string text, string salt)
        {
            using (var sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(text + salt)).Select(b => b.ToString("x2")));
        }
    }
}

namespace MicroIO.Utils
{
    public static class MioCompare
    {
        public static int Dates(DateTime a, DateTime b) => b.Date.CompareTo(a.Date);
    }
}
