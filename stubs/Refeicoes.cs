// Stand-in for MicroIO's canteens, periods, meal bookings, menus, meal tickets and the ticket printer.
using MicroIO.Business.MioApplication.SIGE.Atendimento.Periodos;
using MicroIO.Business.MioApplication.SIGE.Produtos;
using MicroIO.Business.MioApplication.SIGE.Refeicoes;
using MicroIO.Business.Produtos;
using MicroIO.Business.Produtos.Refeicoes;
using MicroIO.Business.Refeicoes;
using MicroIO.Business.Refeicoes.NovaProducao.Agenda;
using MicroIO.Business.Utilizadores;
using MicroIO.Data.Sige3;
using MicroIO.Print;
using MicroIO.Sige3.Refeicoes;
using MicroIO.Strings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using static MicroIO.Data.Sige3.Linha;

namespace MicroIO.Business.MioApplication.SIGE.Refeicoes
{
    public class Refeitorio : Linha { }

    public class RefeitorioList : List<Refeitorio>
    {
        public static RefeitorioList GetRefeitorioByPosto(string posto)
        {
            var l = new RefeitorioList();
            l.AddRange(Db.T("refeitorio").Where(r => r.I("posto") == Db.Posto(posto)).Select(De<Refeitorio>));
            return l;
        }
    }
}

namespace MicroIO.Business.MioApplication.SIGE.Atendimento.Periodos
{
    public class Periodo : Linha { }

    public static class ProdPeriodoList
    {
        public static Periodo GetByHora(DateTime hora) =>
            De<Periodo>(Db.T("periodo").FirstOrDefault(x => TimeSpan.Parse(x.S("inicio")) <= hora.TimeOfDay && hora.TimeOfDay < TimeSpan.Parse(x.S("fim"))));
    }
}

namespace MicroIO.Business.MioApplication.SIGE.Produtos
{
    public interface ItblProduto
    {
        int ID { get; }
        string Nome { get; }
    }
}

namespace MicroIO.Business.Produtos
{
    public class Produto : Linha, ItblProduto { }
}

namespace MicroIO.Business.Produtos.Refeicoes
{
    // A booking, with that day's menu.
    public class Refeicao : Linha
    {
        internal bool Em(int refeitorio, Periodo periodo, DateTime data) => X.I("refeitorio") == refeitorio && X.I("periodo") == periodo.ID && X.D("data") == data.Date;
        RefeicaoAgenda Menu => Db.Agenda(X.I("refeitorio"), X.I("periodo"), X.I("produto"), X.D("data"));

        public ItblProduto Produto => De<Produto>(Db.Id("produto", X.I("produto")));
        public string ProdutoNome => Produto.Nome;
        public string Sopa => Menu?.Sopa;
        public string Prato => Menu?.Prato1;
        public string Sobremesa => Menu?.Sobremesa;
    }
}

namespace MicroIO.Business.Refeicoes.NovaProducao.Agenda
{
    public class RefeicaoAgenda : Linha
    {
        public string ProdutoNome => Db.Id("produto", X.I("produto")).S("nome");
        public string Sopa => X.S("sopa");
        public string Prato1 => X.S("prato");
        public string Sobremesa => X.S("sobremesa");
    }
}

namespace MicroIO.Business.Utilizadores.Refeicoes
{
    public class RefeicaoList : List<Refeicao>
    {
        internal RefeicaoList(IEnumerable<Refeicao> refeicoes) : base(refeicoes) { }

        public RefeicaoList GetParaConsumo(DateTime data, Refeitorio refeitorio, Periodo periodo) => new RefeicaoList(this.Where(r => r.Em(refeitorio.ID, periodo, data)));

        public object GetAgenda(Refeitorio refeitorio, Periodo periodo, ItblProduto produto, DateTime data) => Db.Agenda(refeitorio.ID, periodo.ID, produto.ID, data);

        // OK with the bookings of that produto, date and period in one of the canteens, unless the user is refused entry.
        public RefeicaoConsumoResult GetCanConsumir(RefeitorioList refeitorios, Periodo periodo, DateTime data, int quantidade, bool semEntrada,
            object _6, bool _7, bool _8, ItblProduto produto, object _10)
        {
            var l = new RefeicaoList(this.Where(r => r.Produto.ID == produto.ID && refeitorios.Any(f => r.Em(f.ID, periodo, data))));
            return new RefeicaoConsumoResult { URB = semEntrada || l.Count < quantidade ? null : l };
        }
    }
}

namespace MicroIO.Business.Refeicoes
{
    public class RefeicaoConsumoResult
    {
        public object URB { get; internal set; }
        public bool IsOk() => URB != null;

        public static RefeicaoConsumoResult RefeitorioNull(Utilizador ut, int refeitorio) => new RefeicaoConsumoResult();
        public static RefeicaoConsumoResult UtilizadorNull(int refeitorio) => new RefeicaoConsumoResult();
        public static RefeicaoConsumoResult PeridoNull(Utilizador ut, int refeitorio) => new RefeicaoConsumoResult();
        public static RefeicaoConsumoResult NaoTemRefeicaoMarcada(Utilizador ut, int refeitorio) => new RefeicaoConsumoResult();
    }
}

namespace MicroIO.Sige3.Refeicoes
{
    public class RegistoAtendimento : Linha
    {
        public Refeitorio Refeitorio => De<Refeitorio>(Db.Id("refeitorio", X.I("refeitorio")));
        public Periodo Periodo => De<Periodo>(Db.Id("periodo", X.I("periodo")));
        public DateTime DataRegisto => X.D("data");
        public int Numero => X.I("numero");

        internal static IEnumerable<XElement> Senhas(DateTime data, Periodo periodo) => Db.T("senha").Where(s => s.D("data").Date == data.Date && s.I("periodo") == periodo.ID);

        // The next number for that canteen, date and period; null when the user already has a ticket for that date and period.
        public static RegistoAtendimento RegistarSenha(int utilizador, DateTime agora, Periodo periodo, Refeitorio refeitorio)
        {
            var senhas = Senhas(agora, periodo).ToList();
            if (senhas.Any(s => s.I("utilizador") == utilizador)) return null;
            var x = new XElement("senha", new XAttribute("utilizador", utilizador), new XAttribute("refeitorio", refeitorio.ID), new XAttribute("periodo", periodo.ID),
                new XAttribute("data", agora), new XAttribute("numero", senhas.Count(s => s.I("refeitorio") == refeitorio.ID) + 1));
            Db.Raiz.Add(x);
            return De<RegistoAtendimento>(x);
        }
    }

    public static class RegistoAtendimentoList
    {
        public static RegistoAtendimento GetSenha(Utilizador ut, DateTime data, Periodo periodo, RefeitorioList refeitorios) =>
            periodo == null ? null : De<RegistoAtendimento>(RegistoAtendimento.Senhas(data, periodo).FirstOrDefault(s => s.I("utilizador") == ut.ID && refeitorios.Any(r => r.ID == s.I("refeitorio"))));
    }
}

namespace MicroIO.Print
{
    public class ReportSettings { }
}

namespace MicroIO.SIGE3.Reports.Financeiros.Documentos
{
    // The ticket printer is a device: this one writes the ticket to standard output.
    public static class PrintSenhaAtendimento
    {
        public static void Print(RegistoAtendimento senha, ReportSettings settings) =>
            Console.WriteLine($"{MioResources.Senha} Nº {senha.Numero}\n{senha.Refeitorio.Nome} - {senha.Periodo.Nome}\n{senha.DataRegisto:dd/MM/yyyy HH:mm}\n{Db.Id("utilizador", senha.X.I("utilizador")).S("nome")}");
    }
}
