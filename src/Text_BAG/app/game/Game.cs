/*
 * Runs one session of a text adventure: it holds the game world loaded from XML and tells the GUI
 * which objects in the current location can be looked at, taken, used, given, spoken to or moved
 * to. It then carries out the chosen action. Look, speak, use, give and special actions collect
 * the matching GameAction entries and pass each one to ZpracujGameAction.getSpravnouGameAction
 * together with the stored points, counters and action counter. A non-null result is applied
 * through zpracujSetConditions, and its text is returned. Object moves and added location moves
 * are recorded in gameChangedObjects, so provedSaveGame can write them and provedLoad can replay
 * them over freshly loaded data. Use and give take two steps: the first object must be stored with
 * pripravPrvniPredmetProUse or pripravPrvniPredmetProGive before provedUse or provedGive is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Text_BAG.app.data;
using Text_BAG.app.game;
using Text_BAG.app.save_and_load;
using Text_BAG.app.gui;

namespace Text_BAG.app.game
{
    /// <summary>
    /// Holds all mutable state for one loaded game. The object lists from LoadGameFromXML are
    /// changed in place by actions, so a new nactiXMLData call returns them to their XML values
    /// unless gameChangedObjects is replayed over them.
    /// </summary>
    class Game
    {
        /// <summary>
        /// Kept after loading because nactiAktualniLokaci reads the detail locations from the
        /// loader itself rather than from listOfLocationsDetail.
        /// </summary>
        private LoadGameFromXML loadGame;

        // Info o gameTable
        private List<GameObject> listOfLocations;
        /// <summary>
        /// Objects are filtered by comparing their location string with the current location id or
        /// ID_LOKACE_INVENTAR, so moving an object only means changing that string.
        /// </summary>
        private List<GameObject> listOfMoveableThings;
        private List<GameObject> listOfImmoveableThings;
        /// <summary>
        /// Per-thing look and use actions, found by thing id in provedLook and provedUse. They are
        /// separate from listOfMoveableThings, which holds the objects and their locations.
        /// </summary>
        private List<MoveableThing> listOfMoveableThingsDetail;
        private List<GameObject> listOfPersons;
        private List<GameObject> listOfSpecialActions;
        /// <summary>
        /// Detail locations whose move lists are changed by LOCATION_ADD conditions and by replayed
        /// location-move changes.
        /// </summary>
        private List<Location> listOfLocationsDetail;
        private List<Movie> listOfMovies;
        private GameInfo gameInfo;

        // Info o aktualni lokaci
        private Location aktualniLokace;
        /// <summary>
        /// Text chosen on the last entry into a location; only nactiAktualniLokaci refreshes it.
        /// </summary>
        private string aktualniLokaceDescription;
        private GameSave gameSave;
        private string gamePath;
        /// <summary>
        /// Passed unchanged to LoadGameFromXML on every load.
        /// </summary>
        private int gameSaveAs;
        /// <summary>
        /// Set by a GAME_END condition and cleared at the start of every zpracujSetConditions call,
        /// so it describes only the most recent batch of applied conditions.
        /// </summary>
        private bool gameEnd;

        /// <summary>
        /// Cleared together with gameEnd at the start of each condition batch. textMovie is never
        /// cleared, so it can still hold the text of an earlier movie.
        /// </summary>
        private bool zobrazitMovie;
        private string textMovie;

        /// <summary>
        /// Location value that marks a moveable thing as carried. Take, the inventory filters and
        /// the necessary-things check in getSpecialActions all compare against it.
        /// </summary>
        public string ID_LOKACE_INVENTAR = "inventory";

        // GameChanges
        private GameChanges gameChangedObjects = new GameChanges();

        // Info o hre
        private ZpracujGameAction zpracujGameAction = new ZpracujGameAction();
        /// <summary>
        /// First object of a two-step use, set by pripravPrvniPredmetProUse. It stays set after
        /// provedUse until it is replaced.
        /// </summary>
        private GameObject prvniPredmetProUse = null;
        /// <summary>
        /// Stored give item, matched as the second object in provedGive. It stays set until
        /// pripravPrvniPredmetProGive replaces it.
        /// </summary>
        private GameObject prvniPredmetProGive = null;
        /// <summary>
        /// Number of actions so far. It is raised only through nastavCounterAction and is saved and
        /// loaded with the game. Counter conditions store this value plus an offset.
        /// </summary>
        private int gameActionCounter = 0;
        /// <summary>
        /// Point entries pair an id with a string value. zpracujSetConditions overwrites an
        /// existing id rather than adding a second entry for it.
        /// </summary>
        private List<SplnenaCondition> splneneConditionPoints = new List<SplnenaCondition>();
        /// <summary>
        /// Counter entries hold absolute action numbers as strings. For example, gameActionCounter
        /// 10 plus a condition value of 3 is stored as "13".
        /// </summary>
        private List<SplnenaCondition> splneneConditionCounters = new List<SplnenaCondition>();

        // DEBUG
        private DebugForm debugForm = null;

        /// <summary>
        /// The XML must be loaded before the start location is entered, because
        /// nactiStartovniLokaci reads the start id from gameInfo and searches the location lists.
        /// debugForm may be null, and every debug call checks for that.
        /// </summary>
        public Game(string gamePath, int gameSaveAs, DebugForm debugForm)
        {
            this.debugForm = debugForm;
            this.gamePath = gamePath;
            this.gameSaveAs = gameSaveAs;
            nactiXMLData(gamePath, gameSaveAs);
            nactiStartovniLokaci();            
        }

        public string getAktualniLokaceDescription()
        {
            return aktualniLokaceDescription;
        }

        /// <summary>
        /// Re-reads every world list from XML and re-enters the current location by its id. The
        /// recorded gameChangedObjects, points and counters are kept but not replayed here, so
        /// object locations go back to their XML values.
        /// </summary>
        public void reloadGame()
        {
            nactiXMLData(gamePath, gameSaveAs);
            nactiAktualniLokaci(aktualniLokace.getLocationId());
        }

        public GameInfo getGameInfo()
        {
            return gameInfo;
        }

        /// <summary>
        /// Restores a saved game from a file. With nactiXml true, the XML is read again so that
        /// saved changes land on unmodified data; with false, they are applied over the current
        /// lists. The action counter, changes, points and counters are all restored before the
        /// location is entered, because choosing its description uses them.
        /// </summary>
        public string provedLoad(string file, bool nactiXml)
        {
            if (nactiXml)
            {
                nactiXMLData(gamePath, gameSaveAs);
            }

            GameLoad myLoad = new GameLoad(file);
            // Must be restored before entering the location, since description choice and new
            // counter offsets both use it.
            gameActionCounter = myLoad.loadGameActionCounter();

            // nacitaHraVeSpraneMiste START
            gameChangedObjects = myLoad.loadGameChanges();
            // Reads from gameChangedObjects, so that field has to be replaced first.
            zpracujNacteneObjectChanges();
            splneneConditionCounters = myLoad.loadListOfConditionsCounter();
            splneneConditionPoints = myLoad.loadListOfConditionsPoint();
            // Nacitani hry ve spravnem miste KONEC
            nactiAktualniLokaci(myLoad.loadIdAktualniLokace());

            // Shows the loaded changes, points and counters in the debug view and clears its
            // action log.
            if (debugForm != null)
            {
                debugForm.updateListsOfChanges(gameChangedObjects, splneneConditionPoints, splneneConditionCounters);
                debugForm.vymazVypisAkci();
            }
            return "Hra byla načtena..";
        }

        /// <summary>
        /// Replays recorded changes onto the loaded lists by matching ids. Each thing or person
        /// change sets that object's location, and each location-move change replaces the
        /// location's whole move list. Changes whose id matches no object are ignored. When several
        /// changes share an id, the later one wins because it is applied last.
        /// </summary>
        private void zpracujNacteneObjectChanges()
        {
            // Zmeny u neprenositelnych predmetu
            for (int i = 0; i < gameChangedObjects.getListOfImmoveableThings().Count; i++)
            {
                for (int j = 0; j < listOfImmoveableThings.Count; j++)
                {
                    if (gameChangedObjects.getListOfImmoveableThings()[i].getObjectId() == listOfImmoveableThings[j].getObjektId())
                    {
                        listOfImmoveableThings[j].setObjektLocation(gameChangedObjects.getListOfImmoveableThings()[i].getObjectLocation());
                    }
                }
            }

            // Zmeny u prenositelnych predmetu
            for (int i = 0; i < gameChangedObjects.getListOfMoveableThings().Count; i++)
            {
                for (int j = 0; j < listOfMoveableThings.Count; j++)
                {
                    if (gameChangedObjects.getListOfMoveableThings()[i].getObjectId() == listOfMoveableThings[j].getObjektId())
                    {
                        listOfMoveableThings[j].setObjektLocation(gameChangedObjects.getListOfMoveableThings()[i].getObjectLocation());
                    }
                }
            }

            // Zmeny u Lokaci - novych moveu
            for (int i = 0; i < gameChangedObjects.getListOfLocationMoves().Count; i++)
            {
                for (int j = 0; j < listOfLocationsDetail.Count; j++)
                {
                    if (gameChangedObjects.getListOfLocationMoves()[i].getObjectId() == listOfLocationsDetail[j].getLocationId())
                    {
                        List<string> listOfLocationMoves = new List<string>();
                        // Move lists are stored as one '|'-joined string: "cellar|hall" becomes
                        // two moves. The empty string is skipped so that it gives no moves instead
                        // of a single empty move.
                        if (gameChangedObjects.getListOfLocationMoves()[i].getObjectLocation().Length > 0)
                        {
                            listOfLocationMoves.AddRange(gameChangedObjects.getListOfLocationMoves()[i].getObjectLocation().Split('|'));
                        }
                        // The move list is replaced, not merged, so a saved empty list removes all
                        // of that location's moves.
                        listOfLocationsDetail[j].nastavAllNewLocationMoves(listOfLocationMoves.ToArray());
                    }
                }
            }

            // Zmeny u Person
            for (int i = 0; i < gameChangedObjects.getListOfPersons().Count; i++)
            {
                for (int j = 0; j < listOfPersons.Count; j++)
                {
                    if (gameChangedObjects.getListOfPersons()[i].getObjectId() == listOfPersons[j].getObjektId())
                    {
                        listOfPersons[j].setObjektLocation(gameChangedObjects.getListOfPersons()[i].getObjectLocation());
                    }
                }
            }
        }

        /// <summary>
        /// Writes the current location, points, counters, action counter, recorded changes and
        /// gameInfo to the file through a new GameSave, and returns its message.
        /// </summary>
        public string provedSaveGame(string file)
        {
            gameSave = new GameSave();
            return gameSave.provedSaveGame(
                        file, 
                        aktualniLokace, 
                        splneneConditionPoints, 
                        splneneConditionCounters, 
                        gameActionCounter, 
                        gameChangedObjects, 
                        gameInfo);
        }

        public int ziskejAktualniCouterAction()
        {
            return gameActionCounter;
        }

        /// <summary>
        /// Called by the caller after an action; nothing in this class raises the counter itself.
        /// </summary>
        public void nastavCounterAction()
        {
            gameActionCounter++;
        }

        /// <summary>
        /// Replaces gameInfo and every world list with a fresh load. Points, counters,
        /// gameChangedObjects and aktualniLokace are left untouched, so callers enter or re-enter a
        /// location afterwards.
        /// </summary>
        public void nactiXMLData(string gamePath, int gameSaveAs)
        {
            Console.WriteLine("Cela Game byla nactena z XML.");
            loadGame = new LoadGameFromXML(gamePath, gameSaveAs);
            gameInfo = loadGame.getGameInfo();
            listOfLocations = loadGame.getListOfLocations();
            listOfMoveableThings = loadGame.getListOfMoveableThings();
            listOfImmoveableThings = loadGame.getListOfImmoveableThings();
            listOfMoveableThingsDetail = loadGame.getListOfMoveableThingsDetail();
            listOfPersons = loadGame.getListOfPersons();
            listOfSpecialActions = loadGame.getListOfSpecialActions();
            listOfLocationsDetail = loadGame.getListOfDetailLocations();
            listOfMovies = loadGame.getListOfMovies();
        }

        /// <summary>
        /// Lists the special actions placed in the current location that are available now: every
        /// necessary thing must be in the inventory, and every condition must match the stored
        /// points.
        /// </summary>
        public List<GameObject> getSpecialActions()
        {
            List<GameObject> tempListOfSpecial = new List<GameObject>();
            for (int i = 0; i < listOfSpecialActions.Count; i++)
            {
                // A special action's location string says where it is offered.
                if (listOfSpecialActions[i].getObjektLocation() == aktualniLokace.getLocationId())
                {
                    // Nuzne predmety VYHODNOTA START
                    bool findNecessaryThings = false;
                    // WARNING transfered databaze is warning when count is zero..
                    if (listOfSpecialActions[i].getListNecessaryThingsId().Count != 0)
                    {
                        for (int j = 0; j < listOfSpecialActions[i].getListNecessaryThingsId().Count; j++)
                        {
                            // Reset for each necessary thing. The loop stops with false at the
                            // first thing not carried, so the flag ends true only when every
                            // listed id was found as a moveable thing located in the inventory.
                            findNecessaryThings = false;
                            for (int k = 0; k < listOfMoveableThings.Count; k++)
                            {
                                if (listOfSpecialActions[i].getListNecessaryThingsId()[j].ToString() == listOfMoveableThings[k].getObjektId()
                                    && listOfMoveableThings[k].getObjektLocation() == ID_LOKACE_INVENTAR)
                                {
                                    findNecessaryThings = true;
                                    break;
                                }
                            }
                            if (!findNecessaryThings)
                            {
                                break;
                            }
                        }
                    } else
                    {
                        findNecessaryThings = true;
                    }

                    // Nuzne predmety VYHODNOTA END
                    // Condition VYHODNOTA START
                    bool success = true;
                    // A null condition list counts as met.
                    if (listOfSpecialActions[i].getListConditions() != null)
                    {
                        success = true;
                        for (int j = 0; j < listOfSpecialActions[i].getListConditions().Count; j++)
                        {
                            String conditionPoint = najdiHodnotuSplnenehoPointu(
                                listOfSpecialActions[i].getListConditions()[j].getConditionObjectId(),
                                splneneConditionPoints);

                            // A condition passes when the stored point value equals the expected
                            // value, or when the point was never set and the expected value is
                            // empty. For example, an expected "" with no stored point passes,
                            // while an expected "1" with no stored point fails. One failure makes
                            // success false, even though the loop goes on checking.
                            if ((conditionPoint == null
                                && listOfSpecialActions[i].getListConditions()[j].getConditionObjectValue() == "")
                                || (conditionPoint == listOfSpecialActions[i].getListConditions()[j].getConditionObjectValue()))
                            {

                            } else
                            {
                                success = false;
                            }                                
                        }
                    }
                    // Condition VYHODNOTA END

                    // Success VYHODNOCENI START
                    if (findNecessaryThings && success)
                    {
                        // An action is offered only when both its item check and its condition
                        // check passed.
                        tempListOfSpecial.Add(listOfSpecialActions[i]);
                    }
                    // Success VYHODNOCENI END
                }
            }
            return tempListOfSpecial;
        }

        /// <summary>
        /// Returns the value of the first point with this id, or null when the id was never set.
        /// getSpecialActions uses null to tell an unset point from any stored value.
        /// </summary>
        private String najdiHodnotuSplnenehoPointu(string idPointu, List<SplnenaCondition> splnenePointy)
        {
            for (int i = 0; i < splnenePointy.Count; i++)
            {
                if (splnenePointy[i].getConditionId() == idPointu)
                {
                    return splnenePointy[i].getConditionValue();
                }
            }
            return null;
        }

        /// <summary>
        /// Runs a special action picked from getSpecialActions. Candidates are the current
        /// location's special actions whose first object is this object. The first candidate that
        /// getSpravnouGameAction returns is applied. Returns null when none qualifies.
        /// </summary>
        public string provedSpecialAction(GameObject gameObject)
        {
            List<GameAction> speciales = aktualniLokace.getSpecialActions();
            for (int i = 0; i < speciales.Count; i++)
            {
                if (gameObject.getObjektId() == speciales[i].getIdPrvnihoObjektu())
                {
                    // A one-element list limits the choice to this entry, and a null result lets
                    // the loop try the next matching entry.
                    List<GameAction> pouzeTeSpecial = new List<GameAction>();
                    pouzeTeSpecial.Add(speciales[i]);
                    GameAction actionDesc = zpracujGameAction.getSpravnouGameAction(pouzeTeSpecial, splneneConditionPoints, splneneConditionCounters, gameActionCounter);
                    if (actionDesc != null)
                    {
                        // Set conditions are applied before the text is returned, so the movie and
                        // game-end flags are already set when the caller reads them.
                        zpracujSetConditions(actionDesc.getSetConditions());
                        return actionDesc.getText();
                    }
                }
            }
            // A null return means no matching entry passed; only this console line reports it.
            Console.WriteLine("CHYBA: Nepodařilo se najít speciální akci, která by splňovala všechny podmínky.");
            return null;
        }

        /// <summary>
        /// Persons whose location is the current location; getGives with 2 builds the same list.
        /// </summary>
        public List<GameObject> getSpeaks()
        {
            List<GameObject> tempListOfPeople = new List<GameObject>();
            for (int i = 0; i < listOfPersons.Count; i++)
            {
                if (listOfPersons[i].getObjektLocation() == aktualniLokace.getLocationId())
                {
                    tempListOfPeople.Add(listOfPersons[i]);
                }
            }
            return tempListOfPeople;
        }

        public string provedSpeak(GameObject gameObject)
        {
            // Same selection as provedSpecialAction, but over the current location's speak
            // actions.
            List<GameAction> speaks = aktualniLokace.getSpeaks();
            for (int i = 0; i < speaks.Count; i++)
            {
                if (gameObject.getObjektId() == speaks[i].getIdPrvnihoObjektu())
                {
                    List<GameAction> mujSpeak = new List<GameAction>();
                    mujSpeak.Add(speaks[i]);
                    GameAction actionDesc = zpracujGameAction.getSpravnouGameAction(mujSpeak, splneneConditionPoints, splneneConditionCounters, gameActionCounter);
                    if (actionDesc != null)
                    {
                        zpracujSetConditions(actionDesc.getSetConditions());
                        return actionDesc.getText();
                    }
                }
            }
            Console.WriteLine("CHYBA: Nepodařilo se najít rozhovor, který by splňoval všechny podmínky.");
            return null;
        }

        /// <summary>
        /// Needs pripravPrvniPredmetProGive to have been called first. While prvniPredmetProGive is
        /// null, any comparison here throws.
        /// </summary>
        public string provedGive(GameObject gameObject)
        {
            List<GameAction> gives = aktualniLokace.getGives();
            for (int i = 0; i < gives.Count; i++)
            {
                // The object passed here is matched as the first object and the stored give item
                // as the second.
                if ((gameObject.getObjektId() == gives[i].getIdPrvnihoObjektu()) 
                    && (prvniPredmetProGive.getObjektId() == gives[i].getIdDruhehoObjektu()))
                {
                    List<GameAction> mujGive = new List<GameAction>();
                    mujGive.Add(gives[i]);
                    GameAction actionDesc = zpracujGameAction.getSpravnouGameAction(mujGive, splneneConditionPoints, splneneConditionCounters, gameActionCounter);
                    if (actionDesc != null)
                    {
                        zpracujSetConditions(actionDesc.getSetConditions());
                        return actionDesc.getText();
                    }
                }
            }
            Console.WriteLine("CHYBA: Nepodařila se najít akce podání, která by splňovala nutné podmínky.");
            return null;
        }

        /// <summary>
        /// An immoveable thing is examined through the current location's look actions. A moveable
        /// thing is examined through that thing's own look actions, so a carried item can be
        /// examined anywhere. Other object types match nothing and return null.
        /// </summary>
        public string provedLook(GameObject gameObjekt)
        {
            if (gameObjekt.getObjectType() == GameObject.OBJEKT_TYPE_IMMOVEABLE_THING)
            {
                List<GameAction> looks = aktualniLokace.getLooks();
                for (int i = 0; i < looks.Count; i++)
                {
                    if (gameObjekt.getObjektId() == looks[i].getIdPrvnihoObjektu())
                    {
                        List<GameAction> jednaLook = new List<GameAction>();
                        jednaLook.Add(looks[i]);
                        GameAction actionDesc = zpracujGameAction.getSpravnouGameAction(jednaLook, splneneConditionPoints, splneneConditionCounters, gameActionCounter);
                        if (actionDesc != null)
                        {
                            zpracujSetConditions(actionDesc.getSetConditions());
                            return actionDesc.getText();
                        }
                    }
                }
            }
            else if (gameObjekt.getObjectType() == GameObject.OBJEKT_TYPE_MOVEABLE_THING)
            {
                // Every look entry of the matching thing is tried in order; the first one that
                // getSpravnouGameAction returns is applied.
                for (int i = 0; i < listOfMoveableThingsDetail.Count; i++)
                {
                    if (gameObjekt.getObjektId() == listOfMoveableThingsDetail[i].getThingId())
                    {
                        for (int j = 0; j < listOfMoveableThingsDetail[i].getLooks().Count; j++)
                        {
                            List<GameAction> jednaLook = new List<GameAction>();
                            jednaLook.Add(listOfMoveableThingsDetail[i].getLooks()[j]);
                            GameAction actionDesc = zpracujGameAction.getSpravnouGameAction(jednaLook, splneneConditionPoints, splneneConditionCounters, gameActionCounter);
                            if (actionDesc != null)
                            {
                                zpracujSetConditions(actionDesc.getSetConditions());
                                return actionDesc.getText();
                            }
                        }
                    }
                }
            }
            // Reached when no look entry passed or the object type has none.
            Console.WriteLine("CHYBA: Nepodařila se najít akce prozkoumání, která by splňovala nutné podmínky.");
            return null;
        }

        /// <summary>
        /// Candidates for look are carried moveable things and the immoveable things in the current
        /// location. A moveable thing lying in the location is not listed until it is taken.
        /// </summary>
        public List<GameObject> getLooks()
        {
            List<GameObject> tempList = new List<GameObject>();
            for (int i = 0; i < listOfMoveableThings.Count; i++)
            {
                if (listOfMoveableThings[i].getObjektLocation() == ID_LOKACE_INVENTAR)
                {
                    tempList.Add(listOfMoveableThings[i]);
                }
            }
            for (int i = 0; i < listOfImmoveableThings.Count; i++)
            {
                if (listOfImmoveableThings[i].getObjektLocation() == aktualniLokace.getLocationId())
                {
                    tempList.Add(listOfImmoveableThings[i]);
                }
            }
            return tempList;
        }

        /// <summary>
        /// Moves the object into the inventory and records the change so that a save keeps it. The
        /// returned text uses the object's name.
        /// </summary>
        public string provedTake(GameObject gameObject)
        {
            gameObject.setObjektLocation(ID_LOKACE_INVENTAR);
            gameChangedObjects.pridejObjectChange(gameObject.getObjektId(), ID_LOKACE_INVENTAR, GameChanges.CHANGE_MOVEABLE_THING);
            return "Vzal jsi předmět: " + gameObject.getObjektName();
        }

        /// <summary>
        /// Moveable things whose location is the current location, i.e. items that can be taken;
        /// getPolozenePredmety also uses this list.
        /// </summary>
        public List<GameObject> getTakes()
        {
            List<GameObject> tempList = new List<GameObject>();
            for (int i = 0; i < listOfMoveableThings.Count; i++)
            {
                if (listOfMoveableThings[i].getObjektLocation() == aktualniLokace.getLocationId())
                {
                    tempList.Add(listOfMoveableThings[i]);
                }
            }
            return tempList;
        }

        /// <summary>
        /// Returns the location objects named in the current location's move list. Because the
        /// outer loop runs over listOfLocations, results follow that list's order, and an id listed
        /// twice in the moves appears twice.
        /// </summary>
        public List<GameObject> getMoves()
        {
            List<string> locationMoves = aktualniLokace.getLocationMoves();
            List<GameObject> tempList = new List<GameObject>();
            for (int i = 0; i < listOfLocations.Count; i++)
            {
                for (int j = 0; j < locationMoves.Count; j++)
                {
                    if (listOfLocations[i].getObjektId() == locationMoves[j])
                    {
                        tempList.Add(listOfLocations[i]);
                    }
                }
            }
            return tempList;
        }

        /// <summary>
        /// Inventory items are always included. Immoveable things in the current location are added
        /// only when idUse is 2; any other value gives inventory items only.
        /// </summary>
        public List<GameObject> getUses(int idUse)
        {
            List<GameObject> tempList = new List<GameObject>();
            for (int i = 0; i < listOfMoveableThings.Count; i++)
            {
                if (listOfMoveableThings[i].getObjektLocation() == ID_LOKACE_INVENTAR)
                {
                    tempList.Add(listOfMoveableThings[i]);
                }
            }
            if (idUse == 2)
            {
                for (int i = 0; i < listOfImmoveableThings.Count; i++)
                {
                    if (listOfImmoveableThings[i].getObjektLocation() == aktualniLokace.getLocationId())
                    {
                        tempList.Add(listOfImmoveableThings[i]);
                    }
                }
            }
            return tempList;
        }

        /// <summary>
        /// idGive 1 returns carried items, 2 returns persons in the current location, and any other
        /// value returns an empty list.
        /// </summary>
        public List<GameObject> getGives(int idGive)
        {
            List<GameObject> tempList = new List<GameObject>();
            if (idGive == 1)
            {
                for (int i = 0; i < listOfMoveableThings.Count; i++)
                {
                    if (listOfMoveableThings[i].getObjektLocation() == ID_LOKACE_INVENTAR)
                    {
                        tempList.Add(listOfMoveableThings[i]);
                    }
                }
            } else if (idGive == 2)
            {
                for (int i = 0; i < listOfPersons.Count; i++)
                {
                    if (listOfPersons[i].getObjektLocation() == aktualniLokace.getLocationId())
                    {
                        tempList.Add(listOfPersons[i]);
                    }
                }
            }
            return tempList;
        }

        /// <summary>
        /// provedUse refuses to run while this is null.
        /// </summary>
        public string pripravPrvniPredmetProUse(GameObject gameObject)
        {
            prvniPredmetProUse = gameObject;
            return "Byl vybrán objekt pro použití, nyní stačí vybrat na co má být použit.";
        }

        /// <summary>
        /// provedGive reads this stored object without a null check.
        /// </summary>
        public string pripravPrvniPredmetProGive(GameObject gameObject)
        {
            prvniPredmetProGive = gameObject;
            return "Byl vybrán objekt pro podání, nyní stačí vybrat komu ho chceš podat.";
        }

        /// <summary>
        /// Finds the use action for the stored first object and the given second object.
        /// </summary>
        public string provedUse(GameObject gameObject)
        {
            if (prvniPredmetProUse == null)
            {
                Console.WriteLine("CHYBA: Akci USE se nepodařilo provést, protože nebyl vybrán první objekt.");
                return null;
            }

            // For two moveable things, the match comes from the first thing's own use list, by
            // second object id. A moveable thing used on any other type is matched in the current
            // location's use list by both ids. When the first object is not moveable, neither
            // branch runs and null is returned.
            if (prvniPredmetProUse.getObjectType() == gameObject.getObjectType() && prvniPredmetProUse.getObjectType() == GameObject.OBJEKT_TYPE_MOVEABLE_THING)
            {
                for (int i = 0; i < listOfMoveableThingsDetail.Count; i++)
                {
                    if (listOfMoveableThingsDetail[i].getThingId() == prvniPredmetProUse.getObjektId())
                    {
                        List <GameAction> tempListAkceUsu = listOfMoveableThingsDetail[i].getUses();
                        for (int j = 0; j < tempListAkceUsu.Count; j++)
                        {
                            if (listOfMoveableThingsDetail[i].getThingId() == prvniPredmetProUse.getObjektId() 
                                && tempListAkceUsu[j].getIdDruhehoObjektu() == gameObject.getObjektId())
                            {
                                // Zvlastni zpracovani nektereho Use
                                List<GameAction> pouzeTeUse = new List<GameAction>();
                                pouzeTeUse.Add(tempListAkceUsu[j]);
                                GameAction actionDesc = zpracujGameAction.getSpravnouGameAction(pouzeTeUse, splneneConditionPoints, splneneConditionCounters, gameActionCounter);
                                if (actionDesc != null)
                                {
                                    zpracujSetConditions(actionDesc.getSetConditions());
                                    return actionDesc.getText();
                                }
                            }
                        }
                    }
                }
            }
            else if (prvniPredmetProUse.getObjectType() != gameObject.getObjectType() && prvniPredmetProUse.getObjectType() == GameObject.OBJEKT_TYPE_MOVEABLE_THING)
            {
                // Location use actions cover items used on things that belong to this location.
                List<GameAction> tempActionUse = aktualniLokace.getUses();
                for (int i = 0; i < tempActionUse.Count; i++)
                {
                    if (prvniPredmetProUse.getObjektId() == tempActionUse[i].getIdPrvnihoObjektu()
                        && gameObject.getObjektId() == tempActionUse[i].getIdDruhehoObjektu())
                    {
                        List<GameAction> pouzeTeUse = new List<GameAction>();
                        pouzeTeUse.Add(tempActionUse[i]);
                        GameAction actionDesc = zpracujGameAction.getSpravnouGameAction(pouzeTeUse, splneneConditionPoints, splneneConditionCounters, gameActionCounter);
                        if (actionDesc != null)
                        {
                            zpracujSetConditions(actionDesc.getSetConditions());
                            return actionDesc.getText();
                        }
                    }
                }
            }

            Console.WriteLine("CHYBA: Neporadařilo se najít platné Uses pro vybrané předměty.");
            return null;
        }

        /// <summary>
        /// Moving only means entering the target location. The returned description comes from
        /// nactiAktualniLokaci and is null for an unknown id.
        /// </summary>
        public string provedMove(GameObject gameObject)
        {
            return nactiAktualniLokaci(gameObject.getObjektId());
        }

        /// <summary>
        /// Applies a chosen action's set conditions in list order. Points and counters are created
        /// or overwritten. Thing and person conditions set locations and are recorded in
        /// gameChangedObjects. The remaining types add location moves, change the current location,
        /// queue a movie or end the game.
        /// </summary>
        private void zpracujSetConditions(List<Condition> conditions)
        {
            int indexConditionPoints = -1;
            // Cleared first, so that after the batch the flags report only what this batch asked
            // for.
            zobrazitMovie = false;
            gameEnd = false;
            for (int i = 0; i < conditions.Count; i++)
            {
                if (conditions[i].getConditionObjectType() == Condition.CONDITION_OBJECT_TYPE_POINT)
                {
                    bool nalezenPoint = false;
                    for (int j = 0; j < splneneConditionPoints.Count; j++)
                    {
                        if (splneneConditionPoints[j].getConditionId() == conditions[i].getConditionObjectId())
                        {
                            nalezenPoint = true;
                            indexConditionPoints = j;
                            break;
                        }
                    }

                    if (nalezenPoint)
                    {
                        if (debugForm != null)
                        {
                            debugForm.zpracovanaCondition(Condition.CONDITION_OBJECT_TYPE_POINT,
                                conditions[i].getConditionObjectId(),
                                conditions[i].getConditionObjectValue(),
                                splneneConditionPoints[indexConditionPoints].getConditionValue());
                        }

                        // The debug call just above receives the old value, so it has to stay
                        // ahead of this overwrite.
                        splneneConditionPoints[indexConditionPoints].setConditionValue(conditions[i].getConditionObjectValue());
                    }
                    else
                    {
                        if (debugForm != null)
                        {
                            debugForm.zpracovanaCondition(Condition.CONDITION_OBJECT_TYPE_POINT,
                               conditions[i].getConditionObjectId(),
                               conditions[i].getConditionObjectValue());
                        }

                        // A new point simply takes the condition's value; the three-argument debug
                        // call marks it as having no old value.
                        splneneConditionPoints.Add(new SplnenaCondition(conditions[i].getConditionObjectId(), conditions[i].getConditionObjectValue()));
                    }
                }
                else if (conditions[i].getConditionObjectType() == Condition.CONDITION_OBJECT_TYPE_MOVEABLE_THING)
                {
                    for (int j = 0; j < listOfMoveableThings.Count; j++)
                    {
                        if (conditions[i].getConditionObjectId() == listOfMoveableThings[j].getObjektId())
                        {
                            if (debugForm != null)
                            {
                                debugForm.zpracovanaCondition(Condition.CONDITION_OBJECT_TYPE_MOVEABLE_THING,
                                    listOfMoveableThings[j].getObjektId(),
                                    conditions[i].getConditionObjectValue(),
                                    listOfMoveableThings[j].getObjektLocation());
                            }                            

                            // Every object with a matching id is moved, and each move is recorded
                            // so that saves and provedLoad can replay it.
                            listOfMoveableThings[j].setObjektLocation(conditions[i].getConditionObjectValue());
                            gameChangedObjects.pridejObjectChange(listOfMoveableThings[j].getObjektId(), conditions[i].getConditionObjectValue(), GameChanges.CHANGE_MOVEABLE_THING);
                        }
                    }
                }
                else if (conditions[i].getConditionObjectType() == Condition.CONDITION_OBJECT_TYPE_IMMOVEABLE_THING)
                {
                    for (int j = 0; j < listOfImmoveableThings.Count; j++)
                    {
                        if (conditions[i].getConditionObjectId() == listOfImmoveableThings[j].getObjektId())
                        {
                            if (debugForm != null)
                            {
                                debugForm.zpracovanaCondition(Condition.CONDITION_OBJECT_TYPE_IMMOVEABLE_THING,
                                    listOfImmoveableThings[j].getObjektId(),
                                    conditions[i].getConditionObjectValue(),
                                    listOfImmoveableThings[j].getObjektLocation());
                            }                            

                            listOfImmoveableThings[j].setObjektLocation(conditions[i].getConditionObjectValue());
                            gameChangedObjects.pridejObjectChange(listOfImmoveableThings[j].getObjektId(), conditions[i].getConditionObjectValue(), GameChanges.CHANGE_IMMOVEABLE_THING);
                        }
                    }
                }
                else if (conditions[i].getConditionObjectType() == Condition.CONDITION_OBJECT_TYPE_PERSON)
                {
                    for (int j = 0; j < listOfPersons.Count; j++)
                    {
                        if (conditions[i].getConditionObjectId() == listOfPersons[j].getObjektId())
                        {
                            if (debugForm != null)
                            {
                                debugForm.zpracovanaCondition(Condition.CONDITION_OBJECT_TYPE_PERSON,
                                    listOfPersons[j].getObjektId(),
                                    conditions[i].getConditionObjectValue(),
                                    listOfPersons[j].getObjektLocation());
                            }                            

                            listOfPersons[j].setObjektLocation(conditions[i].getConditionObjectValue());
                            gameChangedObjects.pridejObjectChange(listOfPersons[j].getObjektId(), conditions[i].getConditionObjectValue(), GameChanges.CHANGE_PERSON);
                        }
                    }
                }
                else if (conditions[i].getConditionObjectType() == Condition.CONDITION_OBJECT_TYPE_COUNTER)
                {
                    // An existing counter id gets its value overwritten; otherwise a new entry is
                    // added with the same computed value.
                    bool nalezenCounter = false;
                    for (int j = 0; j < splneneConditionCounters.Count; j++)
                    {
                        if (conditions[i].getConditionObjectId() == splneneConditionCounters[j].getConditionId())
                        {
                            nalezenCounter = true;                          

                            // Counter values are offsets from the current action count: with
                            // gameActionCounter 10 and value "3", "13" is stored. Int32.Parse
                            // throws on a non-numeric value.
                            int tempPocetKroku = gameActionCounter + Int32.Parse(conditions[i].getConditionObjectValue());
                            if (debugForm != null)
                            {
                                debugForm.zpracovanaCondition(Condition.CONDITION_OBJECT_TYPE_COUNTER,
                                    conditions[i].getConditionObjectId(),
                                    tempPocetKroku.ToString(),
                                    splneneConditionCounters[j].getConditionValue());
                            }
                            splneneConditionCounters[j].setConditionValue(tempPocetKroku.ToString());
                        }
                    }

                    if (!nalezenCounter)
                    {
                        int tempPocetKroku = gameActionCounter + Int32.Parse(conditions[i].getConditionObjectValue());

                        if (debugForm != null)
                        {
                            debugForm.zpracovanaCondition(Condition.CONDITION_OBJECT_TYPE_COUNTER,
                                conditions[i].getConditionObjectId(),
                                tempPocetKroku.ToString());
                        }

                        splneneConditionCounters.Add(new SplnenaCondition(conditions[i].getConditionObjectId(), tempPocetKroku.ToString()));
                    }
                }
                // Nove lokace
                else if (conditions[i].getConditionObjectType() == Condition.CONDITION_OBJECT_TYPE_LOCATION_ADD)
                {
                    // Adds a move from the location named by the condition id to the location
                    // named in the condition value. The move is skipped when it is already
                    // present. The location's full move list is recorded so that provedLoad can
                    // restore it.
                    bool nalezena = false;
                    int indexLocation = -1;

                    for (int j = 0; j < listOfLocationsDetail.Count; j++)
                    {
                        if (conditions[i].getConditionObjectId() == listOfLocationsDetail[j].getLocationId())
                        {
                            indexLocation = j;
                            for (int k = 0; k < listOfLocationsDetail[j].getLocationMoves().Count; k++)
                            {
                                if (conditions[i].getConditionObjectValue() == listOfLocationsDetail[j].getLocationMoves()[k])
                                {
                                    nalezena = true;
                                }
                            }
                        }
                    }

                    // Only an absent move is added, so applying the same condition twice leaves a
                    // single entry.
                    if (!nalezena)
                    {
                        if (debugForm != null)
                        {
                            debugForm.zpracovanaCondition(Condition.CONDITION_OBJECT_TYPE_LOCATION_ADD,
                                listOfLocationsDetail[indexLocation].getLocationId(),
                                conditions[i].getConditionObjectValue());
                        }

                        listOfLocationsDetail[indexLocation].pridejLocationMove(conditions[i].getConditionObjectValue());
                        gameChangedObjects.pridejObjectChange(listOfLocationsDetail[indexLocation].getLocationId(), listOfLocationsDetail[indexLocation].getLocationMoves(), GameChanges.CHANGE_LOCATION_MOVES);
                    }
                }
                // Nove Move
                else if (conditions[i].getConditionObjectType() == Condition.CONDITION_OBJECT_TYPE_LOCATION_CHANGE_ACTUAL_LOCATION)
                {
                    // Enters the named location through provedMove. This nests another
                    // zpracujSetConditions call for that location's description, which clears the
                    // movie and game-end flags again; only conditions after this one, or the new
                    // location's description, can set them for the caller.
                    for (int j = 0; j < listOfLocations.Count; j++)
                    {
                        if (conditions[i].getConditionObjectId() == listOfLocations[j].getObjektId())
                        {
                            if (debugForm != null)
                            {
                                debugForm.zpracovanaCondition(Condition.CONDITION_OBJECT_TYPE_LOCATION_CHANGE_ACTUAL_LOCATION,
                                    aktualniLokace.getLocationId(),
                                    listOfLocations[j].getObjektId());
                            }
                            provedMove(listOfLocations[j]);
                        }
                    }
                }
                // Zobrazit Movie
                else if (conditions[i].getConditionObjectType() == Condition.CONDITION_OBJECT_TYPE_MOVIE)
                {
                    // When more than one movie matches, the last one supplies textMovie.
                    for (int j = 0; j < listOfMovies.Count; j++)
                    {
                        if (conditions[i].getConditionObjectId() == listOfMovies[j].getIdMovie())
                        {
                            if (debugForm != null)
                            {
                                debugForm.zpracovanaCondition(Condition.CONDITION_OBJECT_TYPE_MOVIE,
                                   listOfMovies[j].getIdMovie());
                            }

                            zobrazitMovie = true;
                            textMovie = listOfMovies[j].getTextMovie();
                        }
                    }
                } 
                // End Game
                else if (conditions[i].getConditionObjectType() == Condition.CONDITION_OBJECT_TYPE_GAME_END)
                {
                    // Only raises the flag; the caller decides what ending the game means.
                    if (debugForm != null)
                    {
                       debugForm.zpracovanaCondition(Condition.CONDITION_OBJECT_TYPE_GAME_END, "END GAME");
                    }

                    gameEnd = true;
                }
            }
            // Refreshes the debug view once, after the whole batch.
            if (debugForm != null)
            {
                debugForm.zpracovanyVsechnyCondition();
                debugForm.updateListsOfChanges(gameChangedObjects, splneneConditionPoints, splneneConditionCounters);
            }
        }

        /// <summary>
        /// Read after an action returns; true only if the last condition batch queued a movie.
        /// </summary>
        public bool maSeZobrazitMovie()
        {
            return zobrazitMovie;
        }

        /// <summary>
        /// Read after an action returns; true only if the last condition batch contained a game-end
        /// condition.
        /// </summary>
        public bool maSeUkoncitHra()
        {
            return gameEnd;
        }

        /// <summary>
        /// textMovie is not cleared when the flag drops, so check maSeZobrazitMovie first.
        /// </summary>
        public string getMovie()
        {
            return textMovie;
        }

        /// <summary>
        /// Needs nactiXMLData to have run, because it reads the start id from gameInfo.
        /// </summary>
        private void nactiStartovniLokaci()
        {
            nactiAktualniLokaci(gameInfo.getStartLocation());
            Console.WriteLine("ZPRACOVÁNA TESTOVACÍ METODA");
        }

        /// <summary>
        /// Enters a location by id. It finds the id's index in listOfLocations and takes the detail
        /// location at that same index. The description is chosen through getSpravnouGameAction,
        /// its set conditions are applied, and the text is stored and returned. Entering a location
        /// can therefore change points, counters, object locations or flags.
        /// </summary>
        public string nactiAktualniLokaci(string locationId)
        {
            // Cleared first, so an unknown id leaves no current location and returns null.
            aktualniLokace = null;
            for (int i = 0; i < listOfLocations.Count; i++)
            {
                if (listOfLocations[i].getObjektId() == locationId)
                {
                    // Relies on the loader's location list and detail list being in the same
                    // order.
                    aktualniLokace = loadGame.getListOfDetailLocations()[i];
                    break;
                }
            }
            if (aktualniLokace != null)
            {
                GameAction actionDesc = zpracujGameAction.getSpravnouGameAction(
                    aktualniLokace.getDescriptions(), 
                    splneneConditionPoints, 
                    splneneConditionCounters, 
                    gameActionCounter
                );
                // Runs on every entry, so entering a location again applies its description's set
                // conditions again.
                zpracujSetConditions(actionDesc.getSetConditions());
                aktualniLokaceDescription = actionDesc.getText();
                return aktualniLokaceDescription;
            } else
            {
                return null;
            }            
        }

        // *GUI pomocne metody


        internal string getPolozenePredmety()
        {
            // Builds the sentence added after the location text. The leading space separates it
            // from the description. No items give an empty string, and one item gives " Na zemi tu
            // leží key.".
            string tempString = "";
            List<GameObject> tempList = getTakes();
            if (tempList.Count == 0)
            {
                tempString = "";
            }
            else if (tempList.Count == 1)
            {
                tempString = " Na zemi tu leží ";
                tempString += tempList[0].getObjektName() + ".";
            }
            else if (tempList.Count > 1)
            {
                tempString = " Na zemi tu leží následují předměty: ";
                // With several items, names are joined by ", " and the last name is followed by a
                // period; for example, three items end with "A, B, C.".
                for (int i = 0; i < tempList.Count; i++)
                {
                    tempString += tempList[i].getObjektName();
                    if (i != tempList.Count - 1)
                    {
                        tempString += ", ";
                    } else
                    {
                        tempString += ".";
                    }
                }
            }
            return tempString;
        }

        /// <summary>
        /// Returns the game path given to the constructor, the same path used for every XML load.
        /// </summary>
        internal string getGameFile()
        {
            return gamePath;
        }
    }
}
