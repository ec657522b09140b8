/*
 * Checks a game's details_game.xml against a fixed set of required elements and allowed element
 * paths, and returns readable error strings. kontrola_details_game loads the file, stops early if
 * no gameDetails element exists, then walks each one recursively through
 * kontrolaChyb_details_game. The walk shares two fields with the entry method: it removes each
 * required name from povinneElementy as it meets it, and it appends errors to nalezeneChyby. After
 * the walk, every name still in povinneElementy becomes a "not found" error, so both fields must
 * be rebuilt before each walk, as the entry method does.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace TextBAG.app.pack.kontrolaChybXmlElementu
{
    class XmlKontrola_details_game
    {
        /// <summary>
        /// The game file path is built by plain string concatenation onto this directory, so the
        /// directory must end with a path separator.
        /// </summary>
        private String appPath = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Both rebuilt on every call to kontrola_details_game. Each entry of povinneElementy is
        /// removed as it is found, so whatever is left at the end is missing.
        /// </summary>
        private List<String> povinneElementy = null;
        /// <summary>
        /// kontrola_details_game returns this very list and replaces it with a new one on the next
        /// call, so a list handed out earlier is not changed by later checks.
        /// </summary>
        private List<String> nalezeneChyby = new List<String>();

        public XmlKontrola_details_game ()
        {
            
        }

        /// <summary>
        /// metoda používající algoritmus pro kontrolu chyb ve zdrojovém souboru details_game.xml - metoda vrací info o tom zda je soubor v pořádku, pokud se v něm
        /// nachází chyby, pak jsou vráceny v list
        /// </summary>
        /// <param name="gameDir">adresář, z něhož je soubor details_game.xml odesílán k ověření správnosti syntaxe</param>
        /// <returns>list s chybami v details_game.xml souboru v případě, že tam nejsou chyby, tak je list s velikostí 0</returns>
        public List<String> kontrola_details_game (String gameDir)
        {
            nalezeneChyby = new List<String>();
            //seznam povinných podelementů a povinných atributů - nemá vliv na hlášení chyb XML o nalezení neznámého elementu
            povinneElementy = new List<String>(new String[] {
                "gameDetails",
                "gameOptions",
                    "startLocation",
                "autor",
                    "name",
                        "name#text",
                    "email",
                    "web",
                "gameInfo",
                    "gameId",
                        "gameId#text",
                    "gameName",
                        "gameName#text",
                    "gameVersion",
                        "gameVersion#text",
                    "gameCompVersion",
                        "gameCompVersion#text",
                    "textBAGVersion",
                        "textBAGVersion#text",
                    "textBAGCompVersion",
                        "textBAGCompVersion#text",
                    "dateCreate",
                        "dateCreate#text",
                    "dateUpdate",
                    "info",
                        "info#text",
                "protection",
                    "edit"});

            // The path is appDir + "game/" + gameDir + "/details_game.xml". A missing file or bad
            // XML throws from Load; it is not reported in the list. The file is closed either way.
            var reader = new XmlTextReader(appPath + "game/" + gameDir + "/details_game.xml");
            // Together with the null resolver on the document below, this keeps any external DTD
            // or entity from being fetched while the file is read.
            reader.XmlResolver = null;

            var xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            using (reader)
            {
                xmlDoc.Load(reader);
            }

            /* 1 kontrola :
             * existence hlavního elementu gameDetails v details_game.xml
            */
            XmlNodeList kolekceH1 = xmlDoc.GetElementsByTagName("gameDetails");
            // GetElementsByTagName matches at any depth, so this fails only when no gameDetails
            // element exists anywhere in the file.
            if (kolekceH1.Count == 0)
            {
                // The return below skips the leftover loop, so clearing only leaves the field
                // empty and the caller gets the single root error.
                povinneElementy.Clear();
                nalezeneChyby.Add("kořenový element 'gameDetails' nebyl nalezen v details_game.xml - kontrola tohoto souboru byla přerušena");
                return nalezeneChyby;
            }

            /* 2 kontrola :
             * kontrola dětských elementů (první úroveň kolekce)
            */
            foreach (XmlNode nod in kolekceH1)
            {
                // The empty path marks the root level, because the gameDetails test in the walk
                // requires cesta to be "". Each gameDetails element found is walked this way.
                this.kontrolaChyb_details_game(nod, "");
            }

            // Example: if gameDetails has no autor element, then autor, name, name#text, email and
            // web are left over, giving five errors in that order.
            for (int i = 0; i < povinneElementy.Count; i++)
            {
                nalezeneChyby.Add("Element '" + povinneElementy[i] + "' nebyl nalezen v details_game.xml");
            }

            return nalezeneChyby;
        }


        /// <summary>
        /// metoda, která prochází element konkrétního nacházejícího se v kolekci v details_game.xml a kontroluje právě tento poslední prohledávaný
        /// element - pokud má element dětské elementy, je tato metoda na všechny zavolána rekurzivně
        /// </summary>
        /// <param name="nod">element, který je aktuálně předmětem kontroly</param>
        /// <param name="cesta">v aktuální rekurzivním zavolání metody je řetězec pro celou cestu ke procházenému prvku od jeho kořene</param>
        private void kontrolaChyb_details_game(XmlNode nod, String cesta)
        {
            //informace o tom zda aktuální prohledaný element je znám
            bool elementJeZnam = true;

            // A fresh attribute checker is made for each node, built over the same error list that
            // this walk fills.
            KontrolaAtributu kontrolaAtributu = new KontrolaAtributu(nalezeneChyby);

            // cesta holds the parent's path, not the node's own: for gameOptions directly under
            // the root it is "/gameDetails", and for startLocation below that it is
            // "/gameDetails/gameOptions". A node counts as known only when both its name and this
            // parent path match one of the pairs below, and any match clears the flag.
            if (nod.LocalName == "gameDetails" && cesta == "")
            {
                // List.Remove drops one entry and does nothing when the entry is already gone, so
                // a repeated element is accepted without an error.
                povinneElementy.Remove("gameDetails");
                elementJeZnam = false;
            }

            if (nod.LocalName == "gameOptions" && cesta == "/gameDetails")
            {
                povinneElementy.Remove("gameOptions");
                elementJeZnam = false;
            }

            if (nod.LocalName == "startLocation" && cesta == "/gameDetails/gameOptions")
            {
                povinneElementy.Remove("startLocation");

                // The id value is inspected only when the attribute check returns true; otherwise
                // one unknown-attributes error is added instead. Either way the node itself counts
                // as known.
                if (kontrolaAtributu.kontrolaAtributu("id", nod, cesta, true))
                {
                    elementJeZnam = false;
                    // Trim makes whitespace-only values fail too: id="  " adds the error just as
                    // id="" does.
                    if (nod.Attributes.GetNamedItem("id").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add ("hodnota atributu 'id' elementu 'startLocation' musí být vyplněná v details_game.xml");
                    }
                }
                else
                {
                    nalezeneChyby.Add("Element 'startLocation' obsahuje neznámé atributy v details_game.xml");
                    elementJeZnam = false;
                }
            }

            if (nod.LocalName == "autor" && cesta == "/gameDetails")
            {
                povinneElementy.Remove("autor");
                elementJeZnam = false;
            }

            if (nod.LocalName == "name" && cesta == "/gameDetails/autor")
            {
                povinneElementy.Remove("name");
                elementJeZnam = false;
            }

            // Text content appears as child nodes named #text, so required text is tracked as
            // name#text under the element's path. An empty name element has no such child, so
            // name#text is reported as missing.
            if (nod.LocalName == "#text" && cesta == "/gameDetails/autor/name")
            {
                povinneElementy.Remove("name#text");
                elementJeZnam = false;
            }

            if (nod.LocalName == "email" && cesta == "/gameDetails/autor")
            {
                povinneElementy.Remove("email");
                elementJeZnam = false;
            }

            // Text inside email is allowed but not required, so this only clears the flag and
            // removes nothing; text inside web and dateUpdate is handled the same way.
            if (nod.LocalName == "#text" && cesta == "/gameDetails/autor/email")
            {
                elementJeZnam = false;
            }

            if (nod.LocalName == "web" && cesta == "/gameDetails/autor")
            {
                povinneElementy.Remove("web");
                elementJeZnam = false;
            }

            if (nod.LocalName == "#text" && cesta == "/gameDetails/autor/web")
            {
                elementJeZnam = false;
            }

            if (nod.LocalName == "gameInfo" && cesta == "/gameDetails")
            {
                povinneElementy.Remove("gameInfo");
                elementJeZnam = false;
            }

            if (nod.LocalName == "gameId" && cesta == "/gameDetails/gameInfo")
            {
                povinneElementy.Remove("gameId");
                elementJeZnam = false;
            }

            if (nod.LocalName == "#text" && cesta == "/gameDetails/gameInfo/gameId")
            {
                povinneElementy.Remove("gameId#text");
                elementJeZnam = false;
            }

            if (nod.LocalName == "gameName" && cesta == "/gameDetails/gameInfo")
            {
                povinneElementy.Remove("gameName");
                elementJeZnam = false;
            }

            if (nod.LocalName == "#text" && cesta == "/gameDetails/gameInfo/gameName")
            {
                povinneElementy.Remove("gameName#text");
                elementJeZnam = false;
            }

            if (nod.LocalName == "gameVersion" && cesta == "/gameDetails/gameInfo")
            {
                povinneElementy.Remove("gameVersion");
                elementJeZnam = false;
            }

            if (nod.LocalName == "#text" && cesta == "/gameDetails/gameInfo/gameVersion")
            {
                povinneElementy.Remove("gameVersion#text");
                elementJeZnam = false;
            }

            if (nod.LocalName == "gameCompVersion" && cesta == "/gameDetails/gameInfo")
            {
                povinneElementy.Remove("gameCompVersion");
                elementJeZnam = false;
            }

            if (nod.LocalName == "#text" && cesta == "/gameDetails/gameInfo/gameCompVersion")
            {
                povinneElementy.Remove("gameCompVersion#text");
                elementJeZnam = false;
            }

            if (nod.LocalName == "textBAGVersion" && cesta == "/gameDetails/gameInfo")
            {
                povinneElementy.Remove("textBAGVersion");
                elementJeZnam = false;
            }

            if (nod.LocalName == "#text" && cesta == "/gameDetails/gameInfo/textBAGVersion")
            {
                povinneElementy.Remove("textBAGVersion#text");
                elementJeZnam = false;
            }

            if (nod.LocalName == "textBAGCompVersion" && cesta == "/gameDetails/gameInfo")
            {
                povinneElementy.Remove("textBAGCompVersion");
                elementJeZnam = false;
            }

            if (nod.LocalName == "#text" && cesta == "/gameDetails/gameInfo/textBAGCompVersion")
            {
                povinneElementy.Remove("textBAGCompVersion#text");
                elementJeZnam = false;
            }

            if (nod.LocalName == "dateCreate" && cesta == "/gameDetails/gameInfo")
            {
                povinneElementy.Remove("dateCreate");
                elementJeZnam = false;
            }

            if (nod.LocalName == "#text" && cesta == "/gameDetails/gameInfo/dateCreate")
            {
                povinneElementy.Remove("dateCreate#text");
                elementJeZnam = false;
            }

            if (nod.LocalName == "dateUpdate" && cesta == "/gameDetails/gameInfo")
            {
                povinneElementy.Remove("dateUpdate");
                elementJeZnam = false;
            }

            if (nod.LocalName == "#text" && cesta == "/gameDetails/gameInfo/dateUpdate")
            {
                elementJeZnam = false;
            }

            if (nod.LocalName == "info" && cesta == "/gameDetails/gameInfo")
            {
                povinneElementy.Remove("info");
                elementJeZnam = false;
            }

            if (nod.LocalName == "#text" && cesta == "/gameDetails/gameInfo/info")
            {
                povinneElementy.Remove("info#text");
                elementJeZnam = false;
            }

            if (nod.LocalName == "protection" && cesta == "/gameDetails")
            {
                povinneElementy.Remove("protection");
                elementJeZnam = false;
            }

            if (nod.LocalName == "edit" && cesta == "/gameDetails/protection")
            {
                povinneElementy.Remove("edit");

                // Both protected and password are passed as the allowed names, but the value test
                // below reads only protected.
                if (kontrolaAtributu.kontrolaAtributu(new String[2] { "protected", "password" }, nod, cesta, true))
                {
                    elementJeZnam = false;

                    // The comparison is exact and case-sensitive, so "True" or " true" adds the
                    // error.
                    if (nod.Attributes.GetNamedItem("protected").InnerText != "true" && nod.Attributes.GetNamedItem("protected").InnerText != "false")
                    {
                        nalezeneChyby.Add("hodnota atributu 'protected' elementu 'edit' musí být 'true' nebo 'false' v details_game.xml");
                    }
                }
                else
                {
                    nalezeneChyby.Add("Element 'edit' obsahuje neznámé atributy v details_game.xml");
                    elementJeZnam = false;
                }
            }
            
            //kontrola dětských elementů
            if (nod.ChildNodes.Count > 0)
            {
                // Enumerating an XmlNode yields its child nodes, not its attributes, so attributes
                // are checked only through kontrolaAtributu. Children of an unknown element are
                // walked too, and because their path contains the unknown name, each of them is
                // reported as well.
                foreach (XmlNode no in nod)
                {
                    this.kontrolaChyb_details_game(no, cesta + "/" + nod.LocalName);
                }
            }

            // The message carries the parent path, not the node's own name, and it is added after
            // the children's errors. Example: foo containing bar under gameDetails gives bar's
            // error with (/gameDetails/foo) first, then foo's error with (/gameDetails).
            if (elementJeZnam)
            {
                nalezeneChyby.Add("Nalezen neznámý element v details_game.xml (" + cesta + ")");
            }

        }
    }
}
