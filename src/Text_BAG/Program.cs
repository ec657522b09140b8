/*
 * Starts the Windows Forms application with MainForm, turning on debug mode only when the first
 * argument is exactly "-debug".
 */
using System;
using System.Windows.Forms;
using Text_BAG.app.gui;

namespace Text_BAG
{
    static class Program
    {
        //tato promněnná způsobuje zobrazování informací do konzole
        public static bool debugMode = false;
        
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The match is exact and case-sensitive, so "-Debug", or "-debug" given as the second
            // argument, starts normal mode.
            if (args.Length == 0 || args[0] != "-debug")
            {
                Application.Run(new MainForm(false));
            }
            else
            {
                debugMode = true;
                Application.Run(new MainForm(true));
            }
            
        }
    }
}
