/*
 * Turns the current game state into an XML document and passes it to GameSavesCrypt to be written
 * as save/<name>.tsv under the application folder. provedSaveGame copies its arguments into
 * fields, then vytvorXMLDokument builds a new document with a saveGame root and calls the zpracuj
 * helpers. Each helper reads those fields and the shared doc field, looks up the root and appends
 * one child element to it. So the helpers only work after provedSaveGame has filled the fields and
 * after the root exists, and their call order sets the order of elements in the saved file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Text_BAG.app.data;
using System.Xml;
using Text_BAG.app.save_and_load;

namespace Text_BAG.app.game
{
    class GameSave
    {

        /**
         * Třída slouží k zpracování XML dokumentu a k jeho uložení jako *.tsv soubor.
         */

        //doc - deklarace XML dokumentu
        private XmlDocument doc;
        /// <summary>
        /// This is the file name without an extension; ".tsv" is appended when the file is saved.
        /// </summary>
        private string nameSaveGame;

        //aplikační cesta 
        string appPath = AppDomain.CurrentDomain.BaseDirectory;

        //Třídy obsahující parametry k uložení
        private Location aktualniLokace;
        /// <summary>
        /// The point and counter lists are written to separate elements even though both hold
        /// SplnenaCondition entries.
        /// </summary>
        private List<SplnenaCondition> splneneConditionPoints;
        private List<SplnenaCondition> splneneConditionCounters;
        private int gameActionCounter;
        private GameChanges changedObjects;
        private GameInfo gameInfo;

        /**
         * Metoda jenž převezme parametry k uložení a následně je zpracuje do XML a uloží
         */
        public String provedSaveGame(string nameSaveGame, Location aktualniLokace, 
                                    List<SplnenaCondition> splneneConditionPoints,
                                    List<SplnenaCondition> splneneConditionCounters,
                                    int gameActionCounter, GameChanges changedObjects, GameInfo gameInfo)
        {
            // All fields must be set before the document is built, because the helpers read them
            // and not the method's arguments.
            this.nameSaveGame = nameSaveGame;
            this.aktualniLokace = aktualniLokace;
            this.splneneConditionPoints = splneneConditionPoints;
            this.splneneConditionCounters = splneneConditionCounters;
            this.gameActionCounter = gameActionCounter;
            this.changedObjects = changedObjects;
            this.gameInfo = gameInfo;

            // The document must be complete before it is saved, since ulozXMLDokument encrypts
            // whatever doc holds at that moment.
            vytvorXMLDokument();
            ulozXMLDokument();

            // The same confirmation text is returned every time the method finishes.
            return "Hra byla uložena...";
        }

        //Metod pro vytvoření xml souboru s uloženými parametry
        private void vytvorXMLDokument()
        {
            //vytvorim xml dokument
            doc = new XmlDocument();

            //vytvorim kořenový element pro çml soubor
            XmlNode nod1 = doc.CreateElement("saveGame");
            // A new document is created on every save, so no element from an earlier save carries
            // over. The root is appended first because every helper finds it by tag name.
            doc.AppendChild(nod1);

            //--zaznamenam info o hre--
            zpracujGame();
            // The resulting child order is game, gameVersion, textBAGVersion, aktualniLokace,
            // splneneConditionPoints, splneneConditionCounters, gameActionCounter, changedObjects.
            zpracujGameVersions();

            //--aktualni lokace--
            zpracujAktualniLokace();

            //--splnene condition--
            zpracujSplneneConditionPoints();
            zpracujSplneneConditionCounters();

            //--action count--
            zpracujGameActionCounter();

            //--změny v herním prostoru--
            zpracujChangedObjects();
        }

        //Metoda pro zpracování informací o hře
        private void zpracujGame()
        {
            // [0] takes the first saveGame element; the document contains only one, the root.
            XmlNode nod1 = doc.GetElementsByTagName("saveGame")[0];
            XmlNode nod2 = doc.CreateElement("game");
            XmlAttribute attr1 = doc.CreateAttribute("gameId");
            attr1.Value = gameInfo.getGameInfo_GameId();
            nod2.Attributes.Append(attr1);
            XmlAttribute attr2 = doc.CreateAttribute("gameName");
            attr2.Value = gameInfo.getGameInfo_GameName();
            nod2.Attributes.Append(attr2);
            nod1.AppendChild(nod2);
        }

        //Metoda pro zpracování informací o hře
        private void zpracujGameVersions()
        {
            XmlNode nod1 = doc.GetElementsByTagName("saveGame")[0];
            XmlNode nod2 = doc.CreateElement("gameVersion");
            XmlAttribute attr1 = doc.CreateAttribute("version");
            attr1.Value = gameInfo.getGameInfo_gameVersion();
            nod2.Attributes.Append(attr1);
            // The attribute name is written with exactly this spelling, so anything that reads the
            // save must use the same name.
            XmlAttribute attr2 = doc.CreateAttribute("compVerison");
            attr2.Value = gameInfo.getGameInfo_gameCompVersion();
            nod2.Attributes.Append(attr2);
            nod1.AppendChild(nod2);

            // Beside the game's own versions, the save records the application's version
            // constants; the attr1 and attr2 variables are reused, but each holds a newly created
            // attribute.
            XmlNode nod3 = doc.CreateElement("textBAGVersion");
            attr1 = doc.CreateAttribute("version");
            attr1.Value = GameInfo.APP_VERSION;
            nod3.Attributes.Append(attr1);
            attr2 = doc.CreateAttribute("compVerison");
            attr2.Value = GameInfo.APP_COMP_VERSION;
            nod3.Attributes.Append(attr2);
            nod1.AppendChild(nod3);
        }

        //Metoda pro zpracování aktuální lokace
        private void zpracujAktualniLokace()
        {
            XmlNode nod1 = doc.GetElementsByTagName("saveGame")[0];
            XmlNode nod2 = doc.CreateElement("aktualniLokace");
            XmlAttribute attr1 = doc.CreateAttribute("idLocation");
            attr1.Value = aktualniLokace.getLocationId();
            nod2.Attributes.Append(attr1);
            XmlAttribute attr2 = doc.CreateAttribute("nameLocation");
            attr2.Value = aktualniLokace.getLocationName();
            nod2.Attributes.Append(attr2);
            nod1.AppendChild(nod2);
        }

        //Metoda pro zpracování splněných condition bodů
        private void zpracujSplneneConditionPoints()
        {
            XmlNode nod1 = doc.GetElementsByTagName("saveGame")[0];
            XmlNode nod2 = doc.CreateElement("splneneConditionPoints");
            // One conditionPoint is written per entry, in list order; an empty list still produces
            // an empty splneneConditionPoints element.
            for (int iter = 0; iter < splneneConditionPoints.Count; iter++)
            {
                XmlNode nod3 = doc.CreateElement("conditionPoint");
                XmlAttribute attr1 = doc.CreateAttribute("conditionId");
                attr1.Value = splneneConditionPoints[iter].getConditionId();
                nod3.Attributes.Append(attr1);
                XmlAttribute attr2 = doc.CreateAttribute("conditionValue");
                attr2.Value = splneneConditionPoints[iter].getConditionValue();
                nod3.Attributes.Append(attr2);
                nod2.AppendChild(nod3);
            }
            nod1.AppendChild(nod2);
        }

        //Metoda pro zpracování splněných condition counterů
        private void zpracujSplneneConditionCounters()
        {
            XmlNode nod1 = doc.GetElementsByTagName("saveGame")[0];
            XmlNode nod2 = doc.CreateElement("splneneConditionCounters");
            // This mirrors the point loop; an empty counter list likewise leaves an empty
            // splneneConditionCounters element.
            for (int iter = 0; iter < splneneConditionCounters.Count; iter++)
            {
                XmlNode nod3 = doc.CreateElement("conditionCounter");
                XmlAttribute attr1 = doc.CreateAttribute("conditionId");
                attr1.Value = splneneConditionCounters[iter].getConditionId();
                nod3.Attributes.Append(attr1);
                XmlAttribute attr2 = doc.CreateAttribute("conditionValue");
                attr2.Value = splneneConditionCounters[iter].getConditionValue();
                nod3.Attributes.Append(attr2);
                nod2.AppendChild(nod3);
            }
            nod1.AppendChild(nod2);
        }

        //Metoda pro zpracování hodnoty counteru rozkazů
        private void zpracujGameActionCounter()
        {
            XmlNode nod1 = doc.GetElementsByTagName("saveGame")[0];
            XmlNode nod2 = doc.CreateElement("gameActionCounter");
            XmlAttribute attr1 = doc.CreateAttribute("counts");
            // The int is written in decimal text, for example 42 becomes counts="42".
            attr1.Value = gameActionCounter.ToString();
            nod2.Attributes.Append(attr1);
            nod1.AppendChild(nod2);
        }

        //Metoda pro zpracování parametrů objektů které se změnily v herním prostoru
        private void zpracujChangedObjects()
        {
            XmlNode nod1 = doc.GetElementsByTagName("saveGame")[0];
            XmlNode nod2 = doc.CreateElement("changedObjects");
            // The four change lists are joined in this order: immovable things, movable things,
            // location moves, persons. No written element records which list an entry came from.
            List<ChangedObject> chObj = new List<ChangedObject>();
            chObj.AddRange(changedObjects.getListOfImmoveableThings());
            chObj.AddRange(changedObjects.getListOfMoveableThings());
            chObj.AddRange(changedObjects.getListOfLocationMoves());
            chObj.AddRange(changedObjects.getListOfPersons());

            for (int iter = 0; iter < chObj.Count; iter++)
            {
                XmlNode nod3 = doc.CreateElement("changedObject");
                XmlAttribute attr1 = doc.CreateAttribute("objectId");
                attr1.Value = chObj[iter].getObjectId();
                nod3.Attributes.Append(attr1);
                XmlAttribute attr2 = doc.CreateAttribute("objectLocation");
                attr2.Value = chObj[iter].getObjectLocation();
                nod3.Attributes.Append(attr2);
                XmlAttribute attr3 = doc.CreateAttribute("idChange");
                // idChange is stored as text through ToString, like the action counter.
                attr3.Value = chObj[iter].getIdChange().ToString();
                nod3.Attributes.Append(attr3);
                nod2.AppendChild(nod3);
            }
            nod1.AppendChild(nod2);
        }

        //Metoda pro uložení a šifrování xml souboru
        private void ulozXMLDokument()
        {
            GameSavesCrypt gameSavesCrypt = new GameSavesCrypt();
            // The target path is the application folder plus save/ plus the name plus .tsv; for
            // example, the name slot1 gives <app folder>save/slot1.tsv.
            gameSavesCrypt.encrypt(appPath + @"save/" + nameSaveGame + ".tsv", doc);
        }
    }
}
