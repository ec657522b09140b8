/*
 * Checks that a game folder under the application's "game/" directory holds the XML files a game
 * needs, and that its game identifier matches an expected one. zkontrolujExistenceSouboru tests
 * each required file in turn. When list_locations.xml exists, it also parses that list and tests
 * every detail file the locations name. Failures are gathered in two lists, plain error codes and
 * code–file pairs. Only after every check has run are they passed to a KonzoleChybXMLSouboru,
 * which is then shown with ShowDialog. zkontrolujIdentifikatorHry reads details_game.xml through
 * GameInManyFiles and LoadGameFromXML_GAME_DETAILS and compares its gameId.
 */
using System;
using System.Collections.Generic;
using TextBAG.app.gui;
using System.IO;

namespace TextBAG.app.pack
{
    class KontrolaChybXMLSouboru
    {
        /// <summary>
        /// Game folders are looked up relative to the directory the application runs from, not the
        /// current working directory.
        /// </summary>
        private String appPath = AppDomain.CurrentDomain.BaseDirectory;

        public KontrolaChybXMLSouboru() { }

        public Boolean zkontrolujExistenceSouboru(String gameDir, KonzoleChybXMLSouboru konzoleChybXMLSouboru) {

            // Stays true only if no check fails; it is both the return value and the switch that
            // decides whether the console is shown.
            Boolean vse_je_ok = true;
            List<int> chybovaHlaseni = new List<int>();
            // Each entry pairs an error code, stored as text, with the name of a missing location
            // detail file; the code is turned back into a number with Int32.Parse when it is
            // reported.
            List<String[]>  chybneSoubory = new List<String[]>();

            //details_game.xml
            if (!File.Exists(appPath + "game/" + gameDir + "/details_game.xml")) {
                chybovaHlaseni.Add(KonzoleChybXMLSouboru.CHYBA_NENALEZEN_DETAIL_HRY);
                vse_je_ok = false;
            }

            //details_moveableThings.xml
            if (!File.Exists(appPath + "game/" + gameDir + "/details_moveableThings.xml")) {
                chybovaHlaseni.Add(KonzoleChybXMLSouboru.CHYBA_NENALEZEN_DETAIL_MOVEABLE_THINGS);
                vse_je_ok = false;
            }

            //list_immoveableThings.xml
            if (!File.Exists(appPath + "game/" + gameDir + "/list_immoveableThings.xml")) {
                chybovaHlaseni.Add(KonzoleChybXMLSouboru.CHYBA_NENALEZEN_DETAIL_IMMOVEABLE_THINGS);
                vse_je_ok = false;
            }

            //list_locations.xml
            if (!File.Exists(appPath + "game/" + gameDir + "/list_locations.xml"))
            {
                chybovaHlaseni.Add(KonzoleChybXMLSouboru.CHYBA_NENALEZEN_LIST_LOCATIONS);
                vse_je_ok = false;
            }
            else {
                //kontrola existence detailsSouboru v list_locations.xml
                Text_BAG.app.pack.GameInManyFiles gameInManyFiles = new Text_BAG.app.pack.GameInManyFiles();
                // The location list is parsed only when the file exists, so missing location
                // detail files can be reported only in that case.
                Text_BAG.app.pack.OneFile oneFile = gameInManyFiles.zpracujFile(appPath + "game/" + gameDir + "/list_locations.xml");
                Text_BAG.app.game.LoadGameFromXML_LIST loadGameFromXML_LIST = new Text_BAG.app.game.LoadGameFromXML_LIST();
                List<Text_BAG.app.data.GameObject> seznam = loadGameFromXML_LIST.loadList(Text_BAG.app.game.LoadGameFromXML_LIST.LIST_ID_LOCATIONS, oneFile.getTextInFile());

                // A location whose getFile() gives "loc1.xml" is looked up as
                // game/<gameDir>/loc1.xml; each missing file adds its own entry, so several can be
                // reported at once.
                for (int i = 0; i < seznam.Count; i++) {
                    if (!File.Exists(appPath + "game/" + gameDir + "/" + seznam[i].getFile()))
                    {
                        chybneSoubory.Add(new String[]{KonzoleChybXMLSouboru.CHYBA_NENALEZEN_SOUBOR_S_DETAILY.ToString(), seznam[i].getFile()});
                        vse_je_ok = false;
                    }
                }
            }
    

            //list_moveableThings.xml
            if (!File.Exists(appPath + "game/" + gameDir + "/list_moveableThings.xml"))
            {
                chybovaHlaseni.Add(KonzoleChybXMLSouboru.CHYBA_NENALEZEN_LIST_MOVEABLE_THINGS);
                vse_je_ok = false;
            }

            //list_persons.xml
            if (!File.Exists(appPath + "game/" + gameDir + "/list_persons.xml"))
            {
                chybovaHlaseni.Add(KonzoleChybXMLSouboru.CHYBA_NENALEZEN_LIST_PERSONS);
                vse_je_ok = false;
            }

            //list_specialActions.xml
            if (!File.Exists(appPath + "game/" + gameDir + "/list_specialActions.xml"))
            {
                chybovaHlaseni.Add(KonzoleChybXMLSouboru.CHYBA_NENALEZEN_LIST_SPECIAL_ACTIONS);
                vse_je_ok = false;
            }

            //movies.xml
            if (!File.Exists(appPath + "game/" + gameDir + "/movies.xml"))
            {
                chybovaHlaseni.Add(KonzoleChybXMLSouboru.CHYBA_NENALEZEN_MOVIES);
                vse_je_ok = false;
            }
            


            // Nothing is shown when every file exists; otherwise all errors go into one console in
            // the order found, plain codes first and then the file entries.
            if (!vse_je_ok) {
                
                // A caller may pass null and let the method create its own console.
                if (konzoleChybXMLSouboru == null) {
                    konzoleChybXMLSouboru = new KonzoleChybXMLSouboru();
                }

                for (int i = 0; i < chybovaHlaseni.Count; i++) {
                    konzoleChybXMLSouboru.addChyboveHlaseni(chybovaHlaseni[i], gameDir);
                }

                for (int i = 0; i < chybneSoubory.Count; i++) {
                    String[] chybnySoubor = chybneSoubory[i];
                    konzoleChybXMLSouboru.addChyboveHlaseni(Int32.Parse(chybnySoubor[0]), chybnySoubor[1] ,gameDir);
                }

                //nutno vypsat konzoli
                konzoleChybXMLSouboru.ShowDialog();
            }

            return vse_je_ok;
        }

        /// <summary>
        /// Returns true when the gameId read from the folder's details_game.xml equals
        /// identifikatorSoucasneHry, compared by string value; otherwise it reports the mismatch
        /// and returns false.
        /// </summary>
        public bool zkontrolujIdentifikatorHry(String gameDir, String identifikatorSoucasneHry, KonzoleChybXMLSouboru konzoleChybXMLSouboru) {
            
            Text_BAG.app.pack.GameInManyFiles gameInManyFiles = new Text_BAG.app.pack.GameInManyFiles();
            Text_BAG.app.pack.OneFile oneFile = gameInManyFiles.getGameDetails(gameDir);

            Text_BAG.app.LoadFromXML.LoadGameFromXML_GAME_DETAILS loadGameFromXML_GAME_DETAILS = new Text_BAG.app.LoadFromXML.LoadGameFromXML_GAME_DETAILS();
            loadGameFromXML_GAME_DETAILS.nactiGameInfo(oneFile.getTextInFile());
                
            if (loadGameFromXML_GAME_DETAILS.getGameInfo().getGameInfo_GameId() == identifikatorSoucasneHry){
                return true;
            }
            else {
                // The console passed in is not used here; a new one is created for this message.
                konzoleChybXMLSouboru = new KonzoleChybXMLSouboru();
                konzoleChybXMLSouboru.addChyboveHlaseni(KonzoleChybXMLSouboru.CHYBA_IDENTIFIKATOR_NACTENE_HRY_NEODPOVIDE_RELOADU, gameDir);
                konzoleChybXMLSouboru.ShowDialog();

                return false;
            }
        }
    }
}
