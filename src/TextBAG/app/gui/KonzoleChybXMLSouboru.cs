using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TextBAG.app.gui
{
    /// <summary>
    /// konzole, která bude zobrazena v případě výskytu chyby v XML souborech hry
    /// </summary>
    public partial class KonzoleChybXMLSouboru : Form
    {
        /// <summary>
        /// Builds the controls; messages are added later through addChyboveHlaseni and
        /// vypisListChyb.
        /// </summary>
        public KonzoleChybXMLSouboru()
        {
            InitializeComponent();
        }

        private void butZavrit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// metoda přidá popis chyby v XML souborech hry
        /// </summary>
        /// <param name="idChyby">identifikátor chyby&lt;br&gt;
        /// equals(CHYBA_NENALEZEN_DETAIL_HRY) chyba nastala při nenalezení souboru details_game.xml&lt;br&gt;
        /// equals(CHYBA_NENALEZEN_DETAIL_MOVEABLE_THINGS) chyba nastala při nenalezení souboru details_moveableThings.xml&lt;br&gt;
        /// equals(CHYBA_NENALEZEN_DETAIL_IMMOVEABLE_THINGS) chyba nastala při nenalezení souboru s detaily nepřenosných věcí&lt;br&gt;
        /// equals(CHYBA_NENALEZEN_LIST_LOCATIONS) chyba nastala při nenalezení souboru list_locations.xml&lt;br&gt;
        /// equals(CHYBA_NENALEZEN_LIST_MOVEABLE_THINGS) chyba nastala při nenalezení souboru list_moveableThings.xml&lt;br&gt;
        /// equals(CHYBA_NENALEZEN_LIST_PERSONS) chyba nastala při nenalezení souboru list_persons.xml&lt;br&gt;
        /// equals(CHYBA_NENALEZEN_LIST_SPECIAL_ACTIONS) chyba nastala při nenalezení souboru list_specialActions.xml&lt;br&gt;
        /// equals(CHYBA_NENALEZEN_MOVIES) chyba nastala při nenalezení souboru movies.xml&lt;br&gt;
        /// equals(CHYBA_IDENTIFIKATOR_NACTENE_HRY_NEODPOVIDE_RELOADU) chyba nastala, když identifikátor načtené hry neodpovídá RELOADOVANÉ hře&lt;br&gt;
        /// equals(CHYBA_TBG_SOUBOR_NELZE_DECRYPTOVAT) chyba nastala při pokusu o načtení .tbg souboru, který nám vrátil chybu při decryptování&lt;br&gt;
        /// equals(CHYBA_XML_SYNTAXE) chyba nastala při načtení XML dokumentu s chybnou syntaxí popř. struktura XML neodpovídala normě pro hru&lt;br
        /// &gt;
        /// equals(CHYBA_XML_SYNTAXE_RELOAD) chyba nastala při nahrání RELOADOVANÉ hry s chybou syntaxe v XML souboru popř. struktura XML neodpov
        /// ídala normě pro hru&lt;br&gt;
        /// </param>
        /// <param name="text">text, který je součástí popisu chyby</param>
        internal void addChyboveHlaseni(int idChyby, string text)
        {
            // Each message is put in front of the existing text, so the newest error is always the
            // first line. vypisListChyb relies on this order. An unknown idChyby adds nothing.
            if (idChyby == CHYBA_NENALEZEN_DETAIL_HRY) this.tebVypisChyb.Text = "Chyba : Nenalezen soubor 'details_game.xml' v "
                + text + "\r\n" + this.tebVypisChyb.Text;
            else if (idChyby == CHYBA_NENALEZEN_DETAIL_MOVEABLE_THINGS) this.tebVypisChyb.Text = "Chyba : Nenalezen soubor 'details_moveableThings.xml' v "
                + text + "\r\n" + this.tebVypisChyb.Text;
            else if (idChyby == CHYBA_NENALEZEN_DETAIL_IMMOVEABLE_THINGS) this.tebVypisChyb.Text = "Chyba : Nenalezen soubor 'list_immoveableThings.xml' v "
                + text + "\r\n" + this.tebVypisChyb.Text;
            else if (idChyby == CHYBA_NENALEZEN_LIST_LOCATIONS) this.tebVypisChyb.Text = "Chyba : Nenalezen soubor 'list_locations.xml' v "
                + text + "\r\n" + this.tebVypisChyb.Text;
            else if (idChyby == CHYBA_NENALEZEN_LIST_MOVEABLE_THINGS) this.tebVypisChyb.Text = "Chyba : Nenalezen soubor 'list_moveableThings.xml' v "
                + text + "\r\n" + this.tebVypisChyb.Text;
            else if (idChyby == CHYBA_NENALEZEN_LIST_PERSONS) this.tebVypisChyb.Text = "Chyba : Nenalezen soubor 'list_persons.xml' v "
                + text + "\r\n" + this.tebVypisChyb.Text;
            else if (idChyby == CHYBA_NENALEZEN_LIST_SPECIAL_ACTIONS) this.tebVypisChyb.Text = "Chyba : Nenalezen soubor 'list_specialActions.xml' v "
                + text + "\r\n" + this.tebVypisChyb.Text;
            else if (idChyby == CHYBA_NENALEZEN_MOVIES) this.tebVypisChyb.Text = "Chyba : Nenalezen soubor 'movies.xml' v "
                + text + "\r\n" + this.tebVypisChyb.Text;
            else if (idChyby == CHYBA_IDENTIFIKATOR_NACTENE_HRY_NEODPOVIDE_RELOADU) this.tebVypisChyb.Text = "Chyba : Identifikátor načtené hry neodpovídá RELOADOVANÉ hře v "
                + text + "\r\n" + this.tebVypisChyb.Text;
            else if (idChyby == CHYBA_TBG_SOUBOR_NELZE_DECRYPTOVAT) this.tebVypisChyb.Text = "Chyba : " + text
                + " se nepodařlo načíst (nebude zobrazeno ve výpisu)\r\n" + this.tebVypisChyb.Text;
            else if (idChyby == CHYBA_XML_SYNTAXE) this.tebVypisChyb.Text = "Chyba : Hru " + text
                + " se nepodařlo načíst kvůli chybné syntaxi (nebude zobrazeno ve výpisu)\r\n" + this.tebVypisChyb.Text;
            else if (idChyby == CHYBA_XML_SYNTAXE_RELOAD) this.tebVypisChyb.Text = "Chyba : Hru " + text
                + " se nepodařlo načíst kvůli chybné syntaxi\r\n" + this.tebVypisChyb.Text;
        }

        /// <summary>
        /// metoda přidá popis chyby v XML souborech hry
        /// </summary>
        /// <param name="idChyby">identifikátor chyby&lt;br&gt;
        /// equals(CHYBA_NENALEZEN_SOUBOR_S_DETAILY) chyba nastala při nenalezení souboru s detaily lokace&lt;br&gt;
        /// </param>
        /// <param name="souborSDetaily">soubor, ve kterém došlo k chybě</param>
        /// <param name="text">text, který je součástí popisu chyby</param>
        internal void addChyboveHlaseni(int idChyby, string souborSDetaily, string text)
        {
            // This overload handles only CHYBA_NENALEZEN_SOUBOR_S_DETAILY, because that message
            // also names the location's detail file. Any other id is ignored.
            if (idChyby == CHYBA_NENALEZEN_SOUBOR_S_DETAILY) this.tebVypisChyb.Text = "Chyba : Nenalezen soubor s detaily lokace '" 
                + souborSDetaily + "' v " + text + "\r\n" + this.tebVypisChyb.Text;
        }

        /// <summary>
        /// vypíše zadaný seznam chyb na konzoli
        /// </summary>
        /// <param name="nalezeneChyby">seznam chyb</param>
        public void vypisListChyb(List<string> nalezeneChyby)
        {
            //odstranění první hlášky z aktuálního TextBoxu - poté v průběhu této metody bude na začátek vypsáno ještě před listem chyb získáno hlášení původní
            String aktualniText = this.tebVypisChyb.Text;
            // The box must already hold at least one "\r\n". Otherwise IndexOf returns -1 and
            // Substring throws. addChyboveHlaseni always ends each message with one, so it has to
            // run first. The first line is the newest message added there.
            String prvniRadek = aktualniText.Substring(0, aktualniText.IndexOf("\r\n"));
            // The rest starts with the "\r\n" that followed the first line, so it joins straight
            // after the closing marker. For "A\r\nB\r\n" this gives prvniRadek "A" and
            // ostatniRadky "\r\nB".
            String ostatniRadky = aktualniText.Substring(prvniRadek.Length, aktualniText.Length - prvniRadek.Length - ("\r\n".Length));
            //výpis nalezených chyb
            this.tebVypisChyb.Text = prvniRadek + "\r\n[### VÝPIS NALEZENÝCH CHYB XML SOUBORŮ - POČET CHYB = " + nalezeneChyby.Count +
                " ###]";
            // The header shows the count even when the list is empty. In that case only the
            // opening and closing markers are written.
            for (int i = 0; i < nalezeneChyby.Count; i++)
            {
                this.tebVypisChyb.Text += "\r\n" + nalezeneChyby[i];
            }
            // The earlier messages go back after the block, so the list sits between the newest
            // message and the older ones.
            this.tebVypisChyb.Text += "\r\n[### KONEC VÝPISU NALEZENÝCH CHYB XML SOUBORŮ ###]" + ostatniRadky;
        }
    }
}
