/*
 * Starts the Atendimento application by handing a Program instance to MioApplicationBase.Run,
 * which then asks it for the splash, main and login forms, the application id and name, and the
 * security name. The main form is built only in the explicit IMioAppForms.DuringSplash, so
 * GetFormMain returns null until that has run.
 */
using MicroIO.Applications;
using MicroIO.Forms.SIGE3;
using MicroIO.Sige3.Business.Applications;
using MicroIO.Strings;
using MicroIO.Types.Enums2;
using System;
using System.Windows.Forms;
using MicroIO.Forms;

namespace Atendimento
{
    class Program : Sige3App, IMioAppForms, ISige3Hardware
    {
        [STAThread]
        static void Main(string[] Args)
        {

            MioApplicationBase.Run(new Program());
        }

        /// <summary>
        /// Stays null until IMioAppForms.DuringSplash assigns it, and GetFormMain returns whatever
        /// it holds at the time of the call.
        /// </summary>
        static frmMain _frmMain;

        public Form GetFormSplash()
        {
            return new frmSplash(AplicacaoTipos.Atendimento, true);
        }

        public Form GetFormMain()
        {
            return _frmMain;
        }

        /// <summary>
        /// Left empty. Calls made through an IMioAppForms reference reach the explicit
        /// implementation further down, not this one, and that implementation is what creates
        /// frmMain.
        /// </summary>
        public void DuringSplash()
        {
           
        }

        public Form GetFormLogin()
        {
            return null;
        }

        public override int Aplicacao
        {
            get
            {
                return (int)AplicacaoTipos.Atendimento;
            }
        }

        public override string Name
        {
            get
            {
                return MioResources.Atendimento;
            }
        }

        /// <summary>
        /// Explicit interface implementation. It takes precedence over the public DuringSplash for
        /// interface calls and fills _frmMain for GetFormMain.
        /// </summary>
        void IMioAppForms.DuringSplash()
        {
            _frmMain = new frmMain();
        }

        public bool ShowError(string Message, bool Continue)
        {
            return MsgBox.ShowError(Message, Continue);
        }

        public string SecurityName
        {
            get
            {
                return "AppAtendimento";
            }
        }
    }
}
