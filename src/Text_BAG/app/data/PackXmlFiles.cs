/*
 * Sorts the files of one chosen game into nine lists by the ending of each file name, and
 * separately builds the list of games found in the game folder next to the executable.
 * nactiXmlZvoleneHry fills listOfFiles from a folder loader or a .tbg loader and then calls
 * zpracujNacteneSoubory to distribute it, after which the getListOf_ accessors hand out the lists.
 * getDostupneGames uses the same loader objects but not those lists: it checks every game folder
 * with the XML checkers, reads each valid game's details, tries every .tbg file, and gathers all
 * problems in one error console shown at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;


namespace Text_BAG.app.data {
	/// <summary>
	/// Trieda zaobaluje metody pre naplnanie dat do kolekcii stringov
	/// Trieda navrati aktualnu aplikaciu pre nahravanie dat zo suboru.
	/// </summary>
	class PackXmlFiles{
		//Premenne
		private String appPath = AppDomain.CurrentDomain.BaseDirectory;
		/// <summary>
		/// Each loader is created once and reused for every call, so gameInTbgFile holds whichever
		/// .tbg file was read last, and getGameDetails is asked right after each successful read.
		/// </summary>
		private pack.GameInManyFiles gameInManyFiles = new pack.GameInManyFiles();
		private pack.GameInTbgFile gameInTbgFile = new pack.GameInTbgFile();

		/// <summary>
		/// Stays null until nactiXmlZvoleneHry takes a loader's list; zpracujNacteneSoubory needs
		/// it set.
		/// </summary>
		private List<pack.OneFile> listOfFiles = null;

		/// <summary>
		/// The target lists are created once and only ever appended to, so loading a second game
		/// with the same instance adds its files to those already held.
		/// </summary>
		private List<pack.OneFile> listOfFiles_detailsGame = new List<pack.OneFile>();
		private List<pack.OneFile> listOfFiles_moveableThings = new List<pack.OneFile>();
		private List<pack.OneFile> listOfFiles_detailMoveableThings = new List<pack.OneFile>();
		private List<pack.OneFile> listOfFiles_immoveableThings = new List<pack.OneFile>();
		private List<pack.OneFile> listOfFiles_locations = new List<pack.OneFile>();
		private List<pack.OneFile> listOfFiles_persons = new List<pack.OneFile>();
		private List<pack.OneFile> listOfFiles_specialActions = new List<pack.OneFile>();
		private List<pack.OneFile> listOfFiles_movies = new List<pack.OneFile>();
		private List<pack.OneFile> listOfFiles_detailsLocations = new List<pack.OneFile>();
		
		//Konstruktor
		public PackXmlFiles(){}

		public void nactiXmlZvoleneHry(String dirOrFile, int gameSaveAs){
			// A game is kept as a folder of XML files or as a packed .tbg file; any other value
			// leaves listOfFiles null and the next call throws.
			if (gameSaveAs == pack.Games.GAME_SAVED_AS_MANY_FILES) {
				gameInManyFiles.nactiSouboryDoListu(dirOrFile);
				//Na tomto mieste pripadne sa vyrianuju hlasenia chyb
				listOfFiles = gameInManyFiles.getListOfFiles();
			} else if (gameSaveAs == pack.Games.GAME_SAVED_AS_TBG_FILE) {
				gameInTbgFile.nactiTbgDoListu(dirOrFile);
				//Na tomto mieste pripadne sa vyrianuju hlasenia chyb
				listOfFiles = gameInTbgFile.getListOfFiles();
			}
			
			zpracujNacteneSoubory();
		}

		//metoda, file pro soubory se nactou do prislusnych listu
		private void zpracujNacteneSoubory(){
			// Each file lands in exactly one list: the branches are tried in order, the first
			// matching ending wins, and a file matching none goes to listOfFiles_detailsLocations.
			for (int i=0; i<listOfFiles.Count; i++){
                // An ending counts only when its first occurrence sits at the very end of the
                // name. For game1/details_game.xml (length 22, ending 16) IndexOf gives 6 and 22 -
                // 16 = 6, so it matches. A name that also holds the ending earlier fails this test
                // and falls through. The comparison is case-sensitive.
                if (listOfFiles[i].getFileName().IndexOf("details_game.xml") != -1 && listOfFiles[i].getFileName().IndexOf("details_game.xml") == listOfFiles[i].getFileName().Length - "details_game.xml".Length) {
					listOfFiles_detailsGame.Add(listOfFiles[i]);
				}else if (listOfFiles[i].getFileName().IndexOf("details_moveableThings.xml") != -1 && listOfFiles[i].getFileName().IndexOf("details_moveableThings.xml") == listOfFiles[i].getFileName().Length - "details_moveableThings.xml".Length) {
					listOfFiles_detailMoveableThings.Add(listOfFiles[i]);
				}else if (listOfFiles[i].getFileName().IndexOf("list_immoveableThings.xml") != -1 && listOfFiles[i].getFileName().IndexOf("list_immoveableThings.xml") == listOfFiles[i].getFileName().Length - "list_immoveableThings.xml".Length) {
					listOfFiles_immoveableThings.Add(listOfFiles[i]);
				}else if (listOfFiles[i].getFileName().IndexOf("list_locations.xml") != -1 && listOfFiles[i].getFileName().IndexOf("list_locations.xml") == listOfFiles[i].getFileName().Length - "list_locations.xml".Length) {
					listOfFiles_locations.Add(listOfFiles[i]);
				}else if (listOfFiles[i].getFileName().IndexOf("list_moveableThings.xml") != -1 && listOfFiles[i].getFileName().IndexOf("list_moveableThings.xml") == listOfFiles[i].getFileName().Length - "list_moveableThings.xml".Length) {
					listOfFiles_moveableThings.Add(listOfFiles[i]);
				}else if (listOfFiles[i].getFileName().IndexOf("list_persons.xml") != -1 && listOfFiles[i].getFileName().IndexOf("list_persons.xml") == listOfFiles[i].getFileName().Length - "list_persons.xml".Length) {
					listOfFiles_persons.Add(listOfFiles[i]);
				}else if (listOfFiles[i].getFileName().IndexOf("list_specialActions.xml") != -1 && listOfFiles[i].getFileName().IndexOf("list_specialActions.xml") == listOfFiles[i].getFileName().Length - "list_specialActions.xml".Length) {
					listOfFiles_specialActions.Add(listOfFiles[i]);
				}else if (listOfFiles[i].getFileName().IndexOf("movies.xml") != -1 && listOfFiles[i].getFileName().IndexOf("movies.xml") == listOfFiles[i].getFileName().Length - "movies.xml".Length) {
					listOfFiles_movies.Add(listOfFiles[i]);
				}else{
					// Catch-all: any file matching none of the eight endings above is treated as a
					// location detail file.
					listOfFiles_detailsLocations.Add(listOfFiles[i]);
				}
			}
		}

		//Metoda vrati kolekciu dostupnych hier
		public List<app.pack.Games> getDostupneGames(TextBAG.app.gui.KonzoleChybXMLSouboru konzoleChybXMLSouboru){
			List<app.pack.Games> allGames = new List<app.pack.Games>();

			//Metoda vyhlada vsetky priecinky v priecinku game,
			//v ktorých je uchovaná hra.
			DirectoryInfo di = new DirectoryInfo(appPath + "game/");
			///Hladanie hier (priecinkov)
			DirectoryInfo[] di1 = di.GetDirectories();

			// Each subfolder of game/ is treated as a game stored as many files, and all eight
			// checkers receive only the folder name.
			for(int i=0; i<di1.Length; i++){
				
				//Testovanie spravnosti XML suborov


				List<String> errorList = new List<string>();

				TextBAG.app.pack.kontrolaChybXmlElementu.XmlKontrola_details_moveableThings tester1 = new TextBAG.app.pack.kontrolaChybXmlElementu.XmlKontrola_details_moveableThings();
				errorList.AddRange(tester1.kontrola_details_moveableThings(di1[i].Name));

				TextBAG.app.pack.kontrolaChybXmlElementu.XmlKontrola_details_game tester2 = new TextBAG.app.pack.kontrolaChybXmlElementu.XmlKontrola_details_game();
				errorList.AddRange(tester2.kontrola_details_game(di1[i].Name));
	
				TextBAG.app.pack.kontrolaChybXmlElementu.XmlKontrola_list_immoveableThings tester3 = new TextBAG.app.pack.kontrolaChybXmlElementu.XmlKontrola_list_immoveableThings();
				errorList.AddRange(tester3.kontrola_list_immoveableThings(di1[i].Name));

				TextBAG.app.pack.kontrolaChybXmlElementu.XmlKontrola_list_locations tester4 = new TextBAG.app.pack.kontrolaChybXmlElementu.XmlKontrola_list_locations();
				errorList.AddRange(tester4.kontrola_list_locations(di1[i].Name));
				//Ulozim si zoznam aktualnych lokacii, neskor vyuzijem prve 2 urovne z details tagu
				List<String> uzObsazeneLokacie = tester4.getLokaceFiles();
	
				TextBAG.app.pack.kontrolaChybXmlElementu.XmlKontrola_list_moveableThings tester5 = new TextBAG.app.pack.kontrolaChybXmlElementu.XmlKontrola_list_moveableThings();
				errorList.AddRange(tester5.kontrola_list_moveableThings(di1[i].Name));

				TextBAG.app.pack.kontrolaChybXmlElementu.XmlKontrola_list_persons tester6 = new TextBAG.app.pack.kontrolaChybXmlElementu.XmlKontrola_list_persons();
				errorList.AddRange(tester6.kontrola_list_persons(di1[i].Name));

				TextBAG.app.pack.kontrolaChybXmlElementu.XmlKontrola_list_specialActions tester7 = new TextBAG.app.pack.kontrolaChybXmlElementu.XmlKontrola_list_specialActions();
				errorList.AddRange(tester7.kontrola_list_specialActions(di1[i].Name));
				
				// Must run after the list_locations check, because it takes the location names
				// that check collected.
				TextBAG.app.pack.kontrolaChybXmlElementu.XmlKontrola_details_location tester8 = new TextBAG.app.pack.kontrolaChybXmlElementu.XmlKontrola_details_location();
				errorList.AddRange(tester8.kontrola_details_locations(di1[i].Name, uzObsazeneLokacie));
				

				// An error from any checker rejects the folder. The console is created on first
				// need, one summary message naming the folder is queued, the detailed messages are
				// printed only when Program.debugMode is set, and the folder is skipped.
				if(errorList.Count > 0){
					//Metoda vyvola konzoleChybXMLSouboru, v pripade, ze konsoleChybXMLSouboru je null
					if(konzoleChybXMLSouboru == null){
						konzoleChybXMLSouboru = new TextBAG.app.gui.KonzoleChybXMLSouboru();
					}
					konzoleChybXMLSouboru.addChyboveHlaseni(TextBAG.app.gui.KonzoleChybXMLSouboru.CHYBA_XML_SYNTAXE, di1[i].Name);

					//Vypisem najdene chyby v syntaxi
					if(Program.debugMode == true){
						konzoleChybXMLSouboru.vypisListChyb(errorList);
                    }
                    continue;
				}
				
				// Reached only by folders that passed every check. A null result here is reported
				// as a separate error, and that folder is skipped as well.
				pack.OneFile oneFilePom = gameInManyFiles.getGameDetails(di1[i].Name);
				//Metoda vyvola konzoleChybXMLSouboru, v pripade, ze konsoleChybXMLSouboru je null
				if(oneFilePom == null){
					if(konzoleChybXMLSouboru == null){
						konzoleChybXMLSouboru = new TextBAG.app.gui.KonzoleChybXMLSouboru();
					}
					konzoleChybXMLSouboru.addChyboveHlaseni(TextBAG.app.gui.KonzoleChybXMLSouboru.CHYBA_NENALEZEN_DETAIL_HRY, di1[i].Name);
					continue;
				}else{
					// Only the details file is parsed here, giving the GameInfo stored in the
					// Games entry together with the folder name and the many-files flag.
					LoadFromXML.LoadGameFromXML_GAME_DETAILS loaderDetails = new LoadFromXML.LoadGameFromXML_GAME_DETAILS();
					GameInfo gameInfo = loaderDetails.nactiGameInfo(oneFilePom.getTextInFile());

                    allGames.Add(new app.pack.Games(gameInfo, di1[i].Name, app.pack.Games.GAME_SAVED_AS_MANY_FILES));
				}
			}

			///Hladanie hier (suborov) .tbg
			FileInfo[] di2 = di.GetFiles();
			// Only files lying directly in game/ are examined, and every file's extension is
			// printed to the console. The exact comparison with .tbg is case-sensitive, so a file
			// ending in .TBG is not listed.
			for(int i=0; i<di2.Length; i++){
				Console.WriteLine(di2[i].Extension);
				if(di2[i].Extension == ".tbg"){
					// A false result from the loader is the only failure reported for .tbg files.
					// On success the details come from the file just read into gameInTbgFile.
					if(gameInTbgFile.nactiTbgDoListu(di2[i].Name) == true){
						pack.OneFile oneFilePom = gameInTbgFile.getGameDetails();
						LoadFromXML.LoadGameFromXML_GAME_DETAILS loaderDetails = new LoadFromXML.LoadGameFromXML_GAME_DETAILS();
						GameInfo gameInfo = loaderDetails.nactiGameInfo(oneFilePom.getTextInFile());
					    
						allGames.Add(new app.pack.Games(gameInfo, di2[i].Name, app.pack.Games.GAME_SAVED_AS_TBG_FILE));
					}else{
						//nelze ten soubor nacist a chyba v xml syntaxi
						//Metoda vyvola konzoleChybXMLSouboru, v pripade, ze konsoleChybXMLSouboru je null
						if(konzoleChybXMLSouboru == null){
							konzoleChybXMLSouboru = new TextBAG.app.gui.KonzoleChybXMLSouboru();
						}
						konzoleChybXMLSouboru.addChyboveHlaseni(TextBAG.app.gui.KonzoleChybXMLSouboru.CHYBA_TBG_SOUBOR_NELZE_DECRYPTOVAT, di2[i].Name);
					}
				}
			}

			//Pokial je  null, musela by sa vytvorit samostatna konzola.
			if(konzoleChybXMLSouboru != null){
				//Vypisem vsetky chybove konzole
				konzoleChybXMLSouboru.ShowDialog();
			}

			// The console is shown modally before returning whenever an error was queued, and also
			// whenever the caller passed one in, even if nothing was added to it.
			return allGames;
		}

		/// <summary>
		/// Metody ktore vratia zoznamy riadkov prisluchajuce danemu suboru
		/// </summary>
        public List<pack.OneFile> getListOf_detailGame(){return listOfFiles_detailsGame;}
		/// <summary>
		/// The fields themselves are returned, so a change made through one caller is seen by every
		/// other caller of the same instance.
		/// </summary>
		public List<pack.OneFile> getListOf_moveableThings(){return listOfFiles_moveableThings;}
		public List<pack.OneFile> getListOf_detailMoveableThings(){return listOfFiles_detailMoveableThings;}
		public List<pack.OneFile> getListOf_immoveableThings(){return listOfFiles_immoveableThings;}
		public List<pack.OneFile> getListOf_locations(){return listOfFiles_locations;}
		public List<pack.OneFile> getListOf_persons(){return listOfFiles_persons;}
		public List<pack.OneFile> getListOf_specialActions(){return listOfFiles_specialActions;}
		public List<pack.OneFile> getListOf_movies(){return listOfFiles_movies;}
		public List<pack.OneFile> getListOf_detailsLocations(){return listOfFiles_detailsLocations;}
	}
}
