/*
 * Runs each main job of the game end to end against the sample game "ukazka": picking a game, the
 * About window, playing through every verb, saving and loading, the debug window with reload, and
 * packing to and from a .tbg file. Every test sits in the "hra" collection, whose fixture appends
 * the missing trailing "/" to the base directory and creates save/, so paths built as AppPath +
 * "game/..." resolve. Tests that write files work on copies or new files and delete them
 * afterwards, so the game listing in other tests still finds only the sample game.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Text_BAG.app.data;
using Text_BAG.app.game;
using Text_BAG.app.gui;
using Text_BAG.app.pack;
using Text_BAG.app.save_and_load;
using TextBAG.app.pack;
using Xunit;

/// <summary>One test for each job of the program, run as the program joins its parts.</summary>
[Collection("hra")]
public class HraTests
{
    [Fact]
    public void VyberHry_zobraziHruVHlavnimMenu()
    {
        MainForm mainForm = new MainForm(false);
        VyberHru vyberHru = new VyberHru(false);
        // The picker writes into this main form when a game is chosen, so it has to be linked
        // before the click below.
        vyberHru.nastaveMainForm(mainForm);
        vyberHru.Show();
        ListBox seznam = Hra.prvek<ListBox>(vyberHru, "libSeznamHer");
        // The list shows the display name from the game info, not the folder name "ukazka"; any
        // extra folder left under game/ would make Assert.Single fail.
        Assert.Equal("Ukázková hra", Assert.Single(seznam.Items).ToString());

        seznam.SelectedIndex = 0;
        // With an item selected, the click disposes the picker and fills the main menu labels and
        // enables the New and Save/Load buttons, as the following asserts check.
        Hra.prvek<Button>(vyberHru, "butVybrat").PerformClick();

        Assert.True(vyberHru.IsDisposed);
        Assert.Equal("Ukázková hra", Hra.prvek<Label>(mainForm, "labGame_SelectedGameValue").Text);
        Assert.StartsWith("Malá hra", Hra.prvek<Label>(mainForm, "labGame_InfoValue").Text);
        Assert.True(Hra.prvek<Button>(mainForm, "butNew").Enabled);
        Assert.True(Hra.prvek<Button>(mainForm, "butSaveAndLoad").Enabled);
        mainForm.Dispose();
    }

    [Fact]
    public void About_ukazeUdajeZvoleneHry()
    {
        About about = new About();
        about.nastavMain(new MainForm(false));
        // The labels are filled from a freshly loaded sample game's info.
        about.nastavAboutGame(Hra.novaHra().getGameInfo());
        Assert.Equal("Ukázková hra", Hra.prvek<Label>(about, "labNH_GameNameValue").Text);
        Assert.Equal("autor@example.org", Hra.prvek<LinkLabel>(about, "linkLabNH_AutorEmailValue").Text);
        about.Dispose();
    }

    [Fact]
    public void Hrani_projdeVsemiSlovesyAzKeKonci()
    {
        Game game = Hra.novaHra();
        Assert.Equal("V síni je šero. Na stole stojí zhasnutá lampa.", game.getAktualniLokaceDescription());
        // The floor list starts with a space and joins display names with ", "; once both items
        // are taken it is the empty string.
        Assert.Equal(" Na zemi tu leží následují předměty: Sirky, Klíč.", game.getPolozenePredmety());

        Assert.Equal("Vzal jsi předmět: Sirky", game.provedTake(Hra.najdi(game.getTakes(), "sirky")));
        game.provedTake(Hra.najdi(game.getTakes(), "klic"));
        Assert.Equal("", game.getPolozenePredmety());
        Assert.Equal("Malý rezavý klíč od sklepa.", game.provedLook(Hra.najdi(game.getLooks(), "klic")));
        Assert.Equal("Stará petrolejová lampa, zhasnutá.", game.provedLook(Hra.najdi(game.getLooks(), "lampa")));

        // Use is two calls: pick the first item from getUses(1), then the target from getUses(2);
        // the matches on the lamp set a point that changes the lamp's look text.
        game.pripravPrvniPredmetProUse(Hra.najdi(game.getUses(1), "sirky"));
        Assert.Equal("Škrtl jsi sirkou a lampa se rozhořela.", game.provedUse(Hra.najdi(game.getUses(2), "lampa")));
        Assert.Equal("Lampa jasně svítí.", game.provedLook(Hra.najdi(game.getLooks(), "lampa")));

        // Before the key is given the hall and garden lead only to each other.
        Assert.Equal(new List<string> { "zahrada" }, Hra.idcka(game.getMoves()));
        game.provedMove(Hra.najdi(game.getMoves(), "zahrada"));
        Assert.Equal(new List<string> { "sin" }, Hra.idcka(game.getMoves()));
        Assert.StartsWith("Zahradník: Ztratil", game.provedSpeak(Hra.najdi(game.getSpeaks(), "zahradnik")));

        // Give is two calls like use; handing over the key removes it from the inventory and opens
        // the exit to the cellar.
        game.pripravPrvniPredmetProGive(Hra.najdi(game.getGives(1), "klic"));
        Assert.Equal("Zahradník: Děkuji! Sklep je teď otevřený.", game.provedGive(Hra.najdi(game.getGives(2), "zahradnik")));
        Assert.Equal(new List<string> { "sirky" }, Hra.idcka(game.getGives(1)));
        Assert.Equal(new List<string> { "sin", "sklep" }, Hra.idcka(game.getMoves()));

        game.provedMove(Hra.najdi(game.getMoves(), "sklep"));
        // Entering the cellar sets neither flag; only the chest action turns on both the movie and
        // the end of the game.
        Assert.False(game.maSeZobrazitMovie());
        Assert.False(game.maSeUkoncitHra());
        Assert.Equal("Otevřel jsi truhlu.", game.provedSpecialAction(Hra.najdi(game.getSpecialActions(), "otevrit")));
        Assert.True(game.maSeZobrazitMovie());
        Assert.StartsWith("Víko truhly se se skřípotem zvedá", game.getMovie());
        Assert.True(game.maSeUkoncitHra());
    }

    [Fact]
    public void SaveALoad_vratiMistoInventarABodyHry()
    {
        Game game = Hra.novaHra();
        // The lamp is lit, and the hall's description after leaving and returning reflects that
        // point.
        Hra.rozsvitLampu(game);
        game.provedMove(Hra.najdi(game.getMoves(), "zahrada"));
        game.provedMove(Hra.najdi(game.getMoves(), "sin"));
        Assert.Equal("Síň je zalitá teplým světlem lampy.", game.getAktualniLokaceDescription());
        // Writes save/test_ulozena.tsv, deleted at the end of the test.
        Assert.Equal("Hra byla uložena...", game.provedSaveGame("test_ulozena"));

        Game nactena = Hra.novaHra();
        // A new game loaded from the save gets back the location, both items in their order, and
        // the empty floor.
        Assert.Equal("Hra byla načtena..", nactena.provedLoad("test_ulozena", false));
        Assert.Equal("Síň je zalitá teplým světlem lampy.", nactena.getAktualniLokaceDescription());
        Assert.Equal(new List<string> { "sirky", "klic" }, Hra.idcka(nactena.getGives(1)));
        Assert.Equal("", nactena.getPolozenePredmety());

        // Loading into a game that has moved on rereads the XML first.
        nactena.provedMove(Hra.najdi(nactena.getMoves(), "zahrada"));
        // The load has to undo the move to the garden, which the next assert checks.
        nactena.provedLoad("test_ulozena", true);
        Assert.Equal("Síň je zalitá teplým světlem lampy.", nactena.getAktualniLokaceDescription());
        File.Delete(Hra.AppPath + "save/test_ulozena.tsv");
    }

    [Fact]
    public void Debug_okniHlasiZmenyUpravaAMazaniMeniHruAReloadCteXml()
    {
        // The debug test edits sin.xml, so it runs on a copy that the finally block removes.
        string kopie = Hra.kopieUkazky("test_reload");
        try
        {
            DebugForm debugForm = new DebugForm();
            debugForm.Show();
            // Passing the debug form makes the game report changes to it; lighting the lamp gives
            // exactly one listed change, and the action log starts with the point once separator
            // lines are removed.
            Game game = new Game("test_reload", Games.GAME_SAVED_AS_MANY_FILES, debugForm);
            Hra.rozsvitLampu(game);
            ListBox zmeny = Hra.prvek<ListBox>(debugForm, "libProvedeneZmeny");
            Assert.Single(zmeny.Items);
            Assert.StartsWith("Condition POINT : lampa = 'rozsviceno'", Hra.prvek<TextBox>(debugForm, "tebVypisAkci").Text.Replace(" - - - - - - - - - - \r\n", ""));

            zmeny.SelectedIndex = 0;
            Hra.prvek<TextBox>(debugForm, "tebHodnotaPromene").Text = "zhasnuto";
            // With the change selected, Nastavit writes the new value into the game, so the lamp
            // looks unlit again.
            Hra.prvek<Button>(debugForm, "butNastavit").PerformClick();
            Assert.Equal("Stará petrolejová lampa, zhasnutá.", game.provedLook(Hra.najdi(game.getLooks(), "lampa")));
            // The look refreshed the list, so the earlier selection is gone and neither button acts.
            Hra.prvek<Button>(debugForm, "butSmazat").PerformClick();
            Hra.prvek<Button>(debugForm, "butNastavit").PerformClick();
            // The id box stays empty and the change is still listed, showing neither click had a
            // selection to act on.
            Assert.Equal("", Hra.prvek<TextBox>(debugForm, "tebIdPromene").Text);
            Assert.Single(zmeny.Items);
            zmeny.SelectedIndex = 0;
            // Deleting the only change empties the list.
            Hra.prvek<Button>(debugForm, "butSmazat").PerformClick();
            Assert.Empty(zmeny.Items);

            // The edited hall text must pass the file and game id checks before reloadGame rereads
            // it; the lamp is unlit because its point was deleted.
            File.WriteAllText(kopie + "/sin.xml", File.ReadAllText(kopie + "/sin.xml").Replace("V síni je šero.", "V síni je tma."));
            KontrolaChybXMLSouboru kontrola = new KontrolaChybXMLSouboru();
            Assert.True(kontrola.zkontrolujExistenceSouboru("test_reload", null));
            Assert.True(kontrola.zkontrolujIdentifikatorHry("test_reload", game.getGameInfo().getGameInfo_GameId(), null));
            game.reloadGame();
            Assert.Equal("V síni je tma. Na stole stojí zhasnutá lampa.", game.getAktualniLokaceDescription());
            debugForm.Dispose();
        }
        finally
        {
            Directory.Delete(kopie, true);
        }
    }

    [Fact]
    public void ZabalenaHra_seHrajeJakoSlozkaARozbaliSeNaStejneSoubory()
    {
        GameInManyFiles slozka = new GameInManyFiles();
        slozka.nactiSouboryDoListu("ukazka");
        // Packing writes ukazka.tbg into the base directory; it is moved into game/ so the listing
        // offers it as a TBG game.
        slozka.ulozNactenouGameJakoTbgFile();
        File.Move(Hra.AppPath + "ukazka.tbg", Hra.AppPath + "game/ukazka.tbg");
        try
        {
            Games zabalena = new PackXmlFiles().getDostupneGames(null).Find(g => g.getSavedAs() == Games.GAME_SAVED_AS_TBG_FILE);
            Assert.Equal("ukazka.tbg", zabalena.getGameFile());
            Game game = new Game(zabalena.getGameFile(), zabalena.getSavedAs(), null);
            Hra.rozsvitLampu(game);
            game.provedMove(Hra.najdi(game.getMoves(), "zahrada"));
            game.provedMove(Hra.najdi(game.getMoves(), "sin"));
            Assert.Equal("Síň je zalitá teplým světlem lampy.", game.getAktualniLokaceDescription());

            // A package that also holds predsin.xml still takes the hall from sin.xml.
            List<OneFile> soubory = slozka.getListOfFiles();
            // The extra file copies sklep.xml's lines and goes first in the list, so this checks
            // that file order does not choose the starting location.
            soubory.Insert(0, new OneFile("predsin.xml", soubory.Find(s => s.getFileName() == "sklep.xml").getDataInLines()));
            new GameFilesCrypt().encrypt(Hra.AppPath + "game/predsin.tbg", soubory);
            Assert.StartsWith("V síni je šero.", new Game("predsin.tbg", Games.GAME_SAVED_AS_TBG_FILE, null).getAktualniLokaceDescription());

            GameInTbgFile tbg = new GameInTbgFile();
            Assert.True(tbg.nactiTbgDoListu("ukazka.tbg"));
            // Unpacking makes a folder named ukazka.tbg in the base directory, which must hold the
            // same number of files, line for line equal to the originals.
            tbg.ulozNactenouGameJakoManyFiles();
            string[] puvodni = Directory.GetFiles(Hra.AppPath + "game/ukazka");
            Assert.Equal(puvodni.Length, Directory.GetFiles(Hra.AppPath + "ukazka.tbg").Length);
            foreach (string soubor in puvodni)
            {
                Assert.Equal(File.ReadAllLines(soubor), File.ReadAllLines(Hra.AppPath + "ukazka.tbg/" + Path.GetFileName(soubor)));
            }
        }
        finally
        {
            // Removes both packages and the unpacked folder even when an assert fails.
            File.Delete(Hra.AppPath + "game/ukazka.tbg");
            File.Delete(Hra.AppPath + "game/predsin.tbg");
            if (Directory.Exists(Hra.AppPath + "ukazka.tbg"))
            {
                Directory.Delete(Hra.AppPath + "ukazka.tbg", true);
            }
        }
    }
}
