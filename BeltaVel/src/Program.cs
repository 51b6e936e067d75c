/*
 * Starts the Windows Forms message loop on a form chosen by the first command-line argument.
 */
using System;
using System.Windows.Forms;
using ValneLor;

namespace BeltaVel
{
    public static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateForm(args));
        }

        /// <summary>
        /// The plug-in form to run: AdvForm, or the one the first argument names.
        /// </summary>
        public static Form CreateForm(string[] args)
        {
            // With no arguments, AdvForm runs. A first argument matching none of these cases
            // throws ArgumentException before Application.Run, so no window opens. Only args[0] is
            // read.
            switch (args.Length == 0 ? "AdvForm" : args[0])
            {
                case "AdvForm":
                    return new AdvForm();
                case "LorneVan":
                    return new LorneVan.frmMain();
                case "NormeVel":
                    return new NormeVel.frmMain();
                case "FullScrOper":
                    return new FullScrOper_54_V3.Form1();
                case "FullScrOperOption":
                    return new FullScrOper_54_V3.OptionForm();
                case "MellaVel":
                    return new MellaVel.frmMain();
                case "CyveLio":
                    return new CyveLio.Form1();
                default:
                    throw new ArgumentException("Unknown form: " + args[0]);
            }
        }
    }
}
