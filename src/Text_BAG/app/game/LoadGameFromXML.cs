/*
 * Loads a chosen game's data and turns it into object lists, all during construction; the getters
 * then return the stored results. PackXmlFiles first supplies the text of each data file. Each
 * private loader then hands one file's text to a dedicated parser class and stores what that class
 * returns. The basic lists must be read before the location and movable-thing details, because
 * those parsers are built from listOfLocations and listOfMoveableThings. Every kind except
 * location details uses only the first file in its list, so an empty file list makes that step
 * throw.
 */
using System.Collections.Generic;
using Text_BAG.app.data;
using Text_BAG.app.LoadFromXML;
using System.Windows.Forms;

namespace Text_BAG.app.game
{
    class LoadGameFromXML
    {
        //--- zaznam o objektech - načtené pole vycházející z file list_objective_... ---
        private List<GameObject> listOfLocations = null;
        private List<GameObject> listOfPersons = null;
        private List<GameObject> listOfImmoveableThings = null;
        private List<GameObject> listOfMoveableThings = null;

        //--- zaznam o objekech - načtené pole vycházející ze souboru details_objects_... ---
        //detailní zaznamy o lokaci
        private List<Location> listOfDetailLocations = null;
        //detailni zaznamy o move thing
        private List<MoveableThing> listOfDetailMoveableThings = null;

        /// <summary>
        /// This is filled from the special-actions list file by the same list loader as the object
        /// lists.
        /// </summary>
        private List<GameObject> listOfSpecialActions = null;

        private List<Movie> listOfMovies = null;

        private GameInfo gameDetails = null;

        /// <summary>
        /// This holds the loaded file texts that every nacti method reads; it is created in the
        /// constructor before any of them runs.
        /// </summary>
        private PackXmlFiles packXmlFiles = null;
        
        /// <summary>
        /// gamePath and gameSaveAs are passed unchanged to nactiXmlZvoleneHry, which must run
        /// before any parsing.
        /// </summary>
        public LoadGameFromXML(string gamePath, int gameSaveAs)
        {
            packXmlFiles = new PackXmlFiles();
            packXmlFiles.nactiXmlZvoleneHry(gamePath, gameSaveAs);
            // Game details and the basic lists come before the two detail loaders, which need
            // listOfLocations and listOfMoveableThings to be already set.
            nactiGameDetails();
            nactiListyObjektu();
            nactiDetailyLokace();
            nactiDetailyMoveableThings();
            nactiMovies();
        }

        //setter and getter
        public List<GameObject> getListOfLocations()
        {
            return listOfLocations;
        }

        public List<Movie> getListOfMovies()
        {
            return listOfMovies;
        }

        public List<Location> getListOfDetailLocations()
        {
            return listOfDetailLocations;
        }

        public List<GameObject> getListOfMoveableThings()
        {
            return listOfMoveableThings;
        }

        public List<GameObject> getListOfImmoveableThings()
        {
            return listOfImmoveableThings;
        }

        public List<MoveableThing> getListOfMoveableThingsDetail()
        {
            return listOfDetailMoveableThings;
        }

        public List<GameObject> getListOfPersons()
        {
            return listOfPersons;
        }

        public List<GameObject> getListOfSpecialActions()
        {
            return listOfSpecialActions;
        }

        public GameInfo getGameInfo()
        {
            return gameDetails;
        }


        //----------------------- Pomocné metody -----------------------//
        //---Načte detaily lokace
        private void nactiDetailyLokace()
        {
            // This step receives every location-details file, not just the first, together with
            // the basic location list.
            LoadGameFromXML_LOKACE_DETAILY ldd = new LoadGameFromXML_LOKACE_DETAILY(listOfLocations);
            listOfDetailLocations = ldd.nactiDetailyLokace(packXmlFiles.getListOf_detailsLocations());
        }

        //---Načte detaily objektu move thing
        private void nactiDetailyMoveableThings()
        {
            LoadGameFromXML_MOVEABLE_THING_DETAIL dmt = new LoadGameFromXML_MOVEABLE_THING_DETAIL(listOfMoveableThings);
            // [0] uses only the first movable-thing details file; if there is none, the indexer
            // throws ArgumentOutOfRangeException.
            listOfDetailMoveableThings = dmt.nactiDetailyPohyblivychPredmetu(packXmlFiles.getListOf_detailMoveableThings()[0].getTextInFile());
        }

        //---Načte movie
        private void nactiMovies()
        {
            LoadGameFromXML_MOVIE movie = new LoadGameFromXML_MOVIE();
            // Movies are parsed from the first movie file only, with no list from earlier steps.
            listOfMovies = movie.nactiMovies(packXmlFiles.getListOf_movies()[0].getTextInFile());
        }

        //--- Načte GameInfo - kompletni details o hře
        private void nactiGameDetails()
        {
            LoadGameFromXML_GAME_DETAILS gamedd = new LoadGameFromXML_GAME_DETAILS();
            // The result becomes gameDetails, which getGameInfo returns.
            gameDetails = gamedd.nactiGameInfo(packXmlFiles.getListOf_detailGame()[0].getTextInFile());
        }

        //--- Načte základní zaznamy ze souborů list_...xml ---
        private void nactiListyObjektu()
        {
            // One list loader instance is used for all five lists; each call returns a separate
            // list for its field.
            LoadGameFromXML_LIST lgfx = new LoadGameFromXML_LIST();
            // The list id selects the list kind inside loadList and must match the file passed
            // with it.
            this.listOfLocations = lgfx.loadList(LoadGameFromXML_LIST.LIST_ID_LOCATIONS, packXmlFiles.getListOf_locations()[0].getTextInFile());
            listOfPersons = lgfx.loadList(LoadGameFromXML_LIST.LIST_ID_PERSONS, packXmlFiles.getListOf_persons()[0].getTextInFile());
            listOfImmoveableThings = lgfx.loadList(LoadGameFromXML_LIST.LIST_ID_IMMOVEABLETHINGS, packXmlFiles.getListOf_immoveableThings()[0].getTextInFile());
            listOfMoveableThings = lgfx.loadList(LoadGameFromXML_LIST.LIST_ID_MOVEABLETHINGS, packXmlFiles.getListOf_moveableThings()[0].getTextInFile());
            listOfSpecialActions = lgfx.loadList(LoadGameFromXML_LIST.LIST_ID_SPECIAL_ACTIONS, packXmlFiles.getListOf_specialActions()[0].getTextInFile());
        }
    }
}
