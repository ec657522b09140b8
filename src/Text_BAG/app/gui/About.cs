/*
 * Fills an about dialog with details of the loaded game and of the application, and re-enables the
 * owner form when the dialog closes. nastavMain must be called before the dialog closes, because
 * the closed handler uses the stored form. nastavAboutGame fills the game section only for
 * non-null info, then always fills the application section. Each link label stores its target in a
 * Link's LinkData. The click handlers pass that target to Process.Start; the game-author handlers
 * ignore the "---" placeholder, and the web handler accepts only http or https targets.
 */
#region Class import  
using System;
using System.Diagnostics;
using System.Windows.Forms;

using Text_BAG.app.data;
#endregion

namespace Text_BAG.app.gui
{
    /// <summary>
    /// Třída zobrazující informace o programu a načtené hře
    /// </summary>
    public partial class About : Form
    {
        #region Properties
        /// <summary>
        /// Informace o načtené hře
        /// </summary>
        private GameInfo gameInfo;

        /// <summary>
        /// Odkaz na MainForm
        /// </summary>
        private System.Windows.Forms.Form mainForm;
        #endregion

        /// <summary>
        /// Konstruktor - nastaví vzhled formuláře
        /// </summary>
        public About()
        {
            InitializeComponent();
        }

        private void butClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Metoda nastaví načtená data hry
        /// </summary>
        /// <param name="gameInfo">Odkaz na GameInfo</param>
        internal void nastavAboutGame(GameInfo gameInfo)
        {
            // With null, the game labels keep their "---" placeholder text, which the game link
            // click handlers check before opening anything.
            if (gameInfo != null)
            {
                this.gameInfo = gameInfo;

                this.labNH_GameNameValue.Text = gameInfo.getGameInfo_GameName();
                this.labNH_VersionValue.Text = gameInfo.getGameInfo_gameVersion();
                this.labNH_CompVersionValue.Text = gameInfo.getGameInfo_gameCompVersion();
                this.labNH_DatumValue.Text = gameInfo.getGameInfo_dateCreate();
                this.labNH_UpdateValue.Text = gameInfo.getGameInfo_dateUpdate();
                this.labNH_AutorNameValue.Text = gameInfo.getAutorName();

                this.linkLabNH_AutorEmailValue.Text = gameInfo.getAutorEmail();
                // The link spans the whole text, from index 0 for the full length of the address,
                // and its LinkData carries a mailto: target for the click handler.
                this.linkLabNH_AutorEmailValue.Links.Add(0, gameInfo.getAutorEmail().Length, "mailto:" + gameInfo.getAutorEmail());

                this.linkLabNH_AutorWebValue.Text = gameInfo.getAutorWeb();
                this.linkLabNH_AutorWebValue.Links.Add(0, gameInfo.getAutorWeb().Length, gameInfo.getAutorWeb());
            }

            // The application section is filled whether or not game info was given.
            nastavAboutTextBAG();
        }

        private void nastavAboutTextBAG()
        {
            labTextBAG_VersionValue.Text = GameInfo.APP_VERSION;
            labTextBAG_CompVersionValue.Text = GameInfo.APP_COMP_VERSION;
            labTextBAG_DateValue.Text = GameInfo.APP_DATE_UPDATE;
            labTextBAG_AutorValue.Text = "Zenlazo";

            linkLabTextBAG_EmailValue.Text = "zenlazo@seznam.cz";
            // Same whole-text link pattern as the game author's e-mail, with a mailto: target
            // stored in LinkData.
            linkLabTextBAG_EmailValue.Links.Add(0, "zenlazo@seznam.cz".Length, "mailto:zenlazo@seznam.cz");

            linkLabTextBAG_WebValue.Text = "http://www.zenlazo.net";
            linkLabTextBAG_WebValue.Links.Add(0, "http://www.zenlazo.net".Length, "http://www.zenlazo.net");
        }

        /// <summary>
        /// Nastavuje formulář MainForm
        /// </summary>
        /// <param name="mainForm">Zadaný formulář</param>
        internal void nastavMain(Form mainForm)
        {
            this.mainForm = mainForm;
        }

        private void About_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Relies on nastavMain having stored the owner form; the owner is re-enabled here once
            // the dialog closes.
            mainForm.Enabled = true;
        }

        private void linkLabTextBAG_WebValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The stored LinkData string is handed to the system shell, which opens it with its
            // default handler.
            Process.Start(e.Link.LinkData.ToString());
        }

        private void linkLabTextBAG_EmailValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(e.Link.LinkData.ToString());
        }

        private void linkLabNH_AutorEmailValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Skips opening while the label still shows the placeholder, meaning no game info was
            // set.
            if (this.linkLabNH_AutorEmailValue.Text != "---")
            {
                Process.Start(e.Link.LinkData.ToString());
            }
        }

        private void linkLabNH_AutorWebValue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.linkLabNH_AutorWebValue.Text != "---")
            {
                string adresa = e.Link.LinkData.ToString();
                Uri uri;
                if (!Uri.TryCreate(adresa, UriKind.Absolute, out uri))
                {
                    Uri.TryCreate("http://" + adresa, UriKind.Absolute, out uri);
                }

                // Only http and https targets are launched, so any other scheme accepted by the
                // first parse is ignored.
                if (uri != null && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                {
                    Process.Start(uri.AbsoluteUri);
                }
            }
        }
    }
}
