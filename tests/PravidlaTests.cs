/*
 * Checks the rules behind the jobs: the XML checks report unknown or missing attributes, a broken
 * game is left out of the list and named in the error console, the speak counter expires, the
 * special action needs a met point, use ignores wrong pairs, and the save dialog filters saves by
 * game id. Tests that change game files work on copies under game/, and the finally blocks delete
 * them and restore Program.debugMode.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Text_BAG.app.data;
using Text_BAG.app.game;
using Text_BAG.app.gui;
using Text_BAG.app.pack;
using TextBAG.app.gui;
using TextBAG.app.pack.kontrolaChybXmlElementu;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
[Collection("hra")]
public class PravidlaTests
{
    [Fact]
    public void ChybnaHra_neniNabidnutaAKonzoleJiJmenuje()
    {
        string kopie = Hra.kopieUkazky("test_chybna");
        // The test sets the static Program.debugMode, so the old value is kept and put back in
        // finally for the other tests.
        bool debugMode = Text_BAG.Program.debugMode;
        try
        {
            // An attribute placed before id is enough for exactly one message, while the unchanged
            // sample gives none.
            File.WriteAllText(kopie + "/list_moveableThings.xml", File.ReadAllText(kopie + "/list_moveableThings.xml").Replace("<thing id=\"klic\"", "<thing barva=\"rezava\" id=\"klic\""));
            List<string> chyby = new XmlKontrola_list_moveableThings().kontrola_list_moveableThings("test_chybna");
            Assert.Equal(new List<string> { "Element 'thing' obsahuje neznámé atributy v list_moveableThings.xml" }, chyby);
            Assert.Empty(new XmlKontrola_list_moveableThings().kontrola_list_moveableThings("ukazka"));
            // Removing id from one thing in the details file gives the missing-attribute message.
            File.WriteAllText(kopie + "/details_moveableThings.xml", File.ReadAllText(kopie + "/details_moveableThings.xml").Replace("<thing id=\"sirky\">", "<thing>"));
            Assert.Equal(new List<string> { "Nenalezen atribut 'id' elementu 'thing' v details_moveableThings.xml" }, new XmlKontrola_details_moveableThings().kontrola_details_moveableThings("test_chybna"));

            Text_BAG.Program.debugMode = true;
            KonzoleChybXMLSouboru konzole = new KonzoleChybXMLSouboru();
            string vypis = null;
            // The Shown handler copies the console text and closes the console as soon as it
            // appears.
            konzole.Shown += (s, e) => { vypis = Hra.prvek<TextBox>(konzole, "tebVypisChyb").Text; konzole.Close(); };
            List<Games> hry = new PackXmlFiles().getDostupneGames(konzole);
            // Only the sample is offered; the console names test_chybna and repeats the checker's
            // message.
            Assert.Equal(new List<string> { "ukazka" }, hry.ConvertAll(h => h.getGameFile()));
            Assert.Contains("Hru test_chybna se nepodařlo načíst", vypis);
            Assert.Contains(chyby[0], vypis);
        }
        finally
        {
            Text_BAG.Program.debugMode = debugMode;
            Directory.Delete(kopie, true);
        }
    }

    [Fact]
    public void Counter_pripominaJenDokudNevyprsi()
    {
        Game game = Hra.novaHra();
        game.provedMove(Hra.najdi(game.getMoves(), "zahrada"));
        // After each talk the counter is advanced; the reminder answers the next two talks, and
        // the fourth falls back to the plain request.
        mluvSeZahradnikem(game, "Zahradník: Ztratil jsem klíč od sklepa. Nechal jsem ho v síni.");
        mluvSeZahradnikem(game, "Zahradník: Vždyť jsem ti to právě říkal.");
        mluvSeZahradnikem(game, "Zahradník: Vždyť jsem ti to právě říkal.");
        mluvSeZahradnikem(game, "Zahradník: Najdi můj klíč, prosím.");
    }

    private static void mluvSeZahradnikem(Game game, string ocekavanyText)
    {
        Assert.Equal(ocekavanyText, game.provedSpeak(Hra.najdi(game.getSpeaks(), "zahradnik")));
        game.nastavCounterAction();
    }

    [Fact]
    public void SpecialniAkce_jenSNutnymPredmetemASplnenymBodem()
    {
        Game game = Hra.novaHra();
        game.provedTake(Hra.najdi(game.getTakes(), "klic"));
        game.provedMove(Hra.najdi(game.getMoves(), "zahrada"));
        game.pripravPrvniPredmetProGive(Hra.najdi(game.getGives(1), "klic"));
        game.provedGive(Hra.najdi(game.getGives(2), "zahradnik"));
        game.provedMove(Hra.najdi(game.getMoves(), "sklep"));
        // The action is not offered with only the key given, nor after the matches are carried; it
        // appears once the lamp point is set.
        Assert.Empty(game.getSpecialActions());

        game.provedMove(Hra.najdi(game.getMoves(), "zahrada"));
        game.provedMove(Hra.najdi(game.getMoves(), "sin"));
        game.provedTake(Hra.najdi(game.getTakes(), "sirky"));
        game.provedMove(Hra.najdi(game.getMoves(), "zahrada"));
        game.provedMove(Hra.najdi(game.getMoves(), "sklep"));
        Assert.Empty(game.getSpecialActions());

        game.provedMove(Hra.najdi(game.getMoves(), "zahrada"));
        game.provedMove(Hra.najdi(game.getMoves(), "sin"));
        game.pripravPrvniPredmetProUse(Hra.najdi(game.getUses(1), "sirky"));
        game.provedUse(Hra.najdi(game.getUses(2), "lampa"));
        game.provedMove(Hra.najdi(game.getMoves(), "zahrada"));
        game.provedMove(Hra.najdi(game.getMoves(), "sklep"));
        Assert.Equal(new List<string> { "otevrit" }, Hra.idcka(game.getSpecialActions()));
    }

    [Fact]
    public void Pouziti_bezPrvnihoPredmetuNeboBezAkceNicNedela()
    {
        Game game = Hra.novaHra();
        game.provedTake(Hra.najdi(game.getTakes(), "sirky"));
        game.provedTake(Hra.najdi(game.getTakes(), "klic"));
        // provedUse returns null without a first item and for pairs with no action, and leaves the
        // hall description unchanged.
        Assert.Null(game.provedUse(Hra.najdi(game.getUses(2), "lampa")));
        game.pripravPrvniPredmetProUse(Hra.najdi(game.getUses(1), "klic"));
        Assert.Null(game.provedUse(Hra.najdi(game.getUses(2), "lampa")));
        game.pripravPrvniPredmetProUse(Hra.najdi(game.getUses(1), "sirky"));
        Assert.Null(game.provedUse(Hra.najdi(game.getUses(2), "klic")));
        Assert.Equal("V síni je šero. Na stole stojí zhasnutá lampa.", game.getAktualniLokaceDescription());
    }

    [Fact]
    public void SaveAndLoadDialog_nabiziJenUlozeneHryZvoleneHry()
    {
        string kopie = Hra.kopieUkazky("test_jina");
        try
        {
            // The copy gets a different gameId, so its save must be hidden in a dialog opened for
            // the sample's game info, even though both saves sit in save/.
            File.WriteAllText(kopie + "/details_game.xml", File.ReadAllText(kopie + "/details_game.xml").Replace("<gameId>ukazka</gameId>", "<gameId>jina</gameId>"));
            new Game("test_jina", Games.GAME_SAVED_AS_MANY_FILES, null).provedSaveGame("test_jina_hra");
            Game game = Hra.novaHra();
            game.provedSaveGame("test_ukazka");

            SaveAndLoadDialog dialog = new SaveAndLoadDialog();
            dialog.nastaveMainForm(new MainForm(false));
            dialog.nastavAktualniGame(null, game.getGameInfo());
            ListBox ulozene = Hra.prvek<ListBox>(dialog, "libUlozeneHry");
            Assert.Contains("test_ukazka", ulozene.Items.Cast<object>());
            Assert.DoesNotContain("test_jina_hra", ulozene.Items.Cast<object>());
            dialog.Dispose();
        }
        finally
        {
            Directory.Delete(kopie, true);
            File.Delete(Hra.AppPath + "save/test_jina_hra.tsv");
            File.Delete(Hra.AppPath + "save/test_ukazka.tsv");
        }
    }
}
