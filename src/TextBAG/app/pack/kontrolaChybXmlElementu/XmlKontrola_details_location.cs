/*
 * Validates the XML of a game's location detail files and gathers the problems as text messages
 * rather than stopping at the first one. The list overload loops over file names, resets the
 * per-file section flags, and copies each file's messages out before clearing the shared list. The
 * single-file overload loads one document, takes the first 'location' element and hands each of
 * its children to a dispatcher. The dispatcher sends the 'describing', 'speaking', 'giving' and
 * 'looking' sections to per-entry checkers, and each entry's children end in one checker for
 * 'conditionSet' and 'conditionCheck' elements.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace TextBAG.app.pack.kontrolaChybXmlElementu
{
    /// <summary>
    /// Třída na kontrolu details_location.xml
    /// </summary>
    class XmlKontrola_details_location
    {
        /// <summary>
        /// Base directory of the running application; file paths are built by joining it directly
        /// with "game/", the game folder and the file name, with no separator added in front.
        /// </summary>
        private string appPath = System.AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Shared accumulator written by every check in this class; the single-file overload
        /// returns this very instance, not a copy, so its contents change when the list overload
        /// clears it.
        /// </summary>
        private List<string> nalezeneChyby = new List<string>();

        /// <summary>
        /// Each flag is set once its section has been checked in the current file, so a second
        /// element with the same name is reported instead of checked again. The list overload
        /// resets all four before each file; the single-file overload leaves them as they are.
        /// </summary>
        private bool proverenoDescribing = false;
        private bool proverenoSpeaking = false;
        private bool proverenoGiving = false;
        private bool proverenoLooking = false;

        /// <summary>
        /// Kontrola chyb v Xml souborech details_location.xml 
        /// </summary>
        /// <param name="listFileLocation">Seznam souborů k prověření (tím je myšlen název souboru)</param>
        /// <returns>Chyby v xml souborech detail_location.xml</returns>
        public List<string> kontrola_details_locations(string gameDir, List<string> listFileLocation)
        {
            // Collects the messages of all files in file order.
            List<string> chyby = new List<string>();

            for (int i = 0; i < listFileLocation.Count; i++)
            {
                // Reset so that a section seen in one file does not count as a duplicate in the
                // next; for example, two files that each hold one 'describing' produce no
                // duplicate message.
                proverenoDescribing = false;
                proverenoSpeaking = false;
                proverenoGiving = false;
                proverenoLooking = false;

                chyby.AddRange(kontrola_details_locations(gameDir, listFileLocation[i]));
                // Clearing only after AddRange matters because the inner call returned
                // nalezeneChyby itself: clearing first would drop this file's messages, and not
                // clearing would repeat them for the next file. Example: file A gives 2 messages
                // and file B gives 1, so chyby ends with 3.
                nalezeneChyby.Clear();
            }

            return chyby;
        }

        /// <summary>
        /// Kontrola chyb v Xml souboru details_location.xml
        /// </summary>
        /// <param name="fileLocation">Jméno souboru k prověření</param>
        /// <returns>Chyby v xml souboru detail_location.xml</returns>
        public List<string> kontrola_details_locations(string gameDir, string fileLocation)
        {
            // The path is appPath + "game/" + gameDir + "/" + file name. A missing file or
            // malformed XML makes the load throw, so such failures leave this method as
            // exceptions, not as messages in the list.
            XmlReader reader = new XmlTextReader(appPath + @"game/" + gameDir + @"/" + fileLocation);

            XmlDocument dokument = new XmlDocument();
            using (reader)
            {
                dokument.Load(reader);
            }

            // GetElementsByTagName searches the whole document, so the first 'location' in
            // document order is used wherever it sits. With none, one message is added and the
            // rest of the file is skipped.
            XmlNodeList nody = dokument.GetElementsByTagName("location");
            if (nody.Count == 0)
            {
                nalezeneChyby.Add("kořenový element 'location' nebyl nalezen - kontrola tohoto souboru byla přerušena v " + fileLocation);
                return nalezeneChyby;
            }
            XmlNode location = nody.Item(0);

            // Each child of that element goes to the dispatcher; names it does not recognise add
            // no message at this level.
            foreach (XmlNode nod in location)
            {
                kontrolaChyb_details_locations(nod, fileLocation);
            }

            return nalezeneChyby;
        }

        /// <summary>
        /// Dispatches one child of 'location' by its local name to the checker for that section.
        /// Each of the four branches runs its checker over the section's children only the first
        /// time; any later element with the same name in the same file only adds a duplicate
        /// message.
        /// </summary>
        private void kontrolaChyb_details_locations(XmlNode nod, string cesta)
        {
            if (nod.LocalName == "describing")
            {
                if (proverenoDescribing)
                {
                    nalezeneChyby.Add("Nalezen druhý výskyt elementu 'describing' v " + cesta);
                }
                else
                {
                    proverenoDescribing = true;

                    foreach (XmlNode subNod in nod)
                    {
                        kontrola_description(subNod, cesta);
                    }
                }
            }
            else if (nod.LocalName == "speaking")
            {
                if (proverenoSpeaking)
                {
                    nalezeneChyby.Add("Nalezen druhý výskyt elementu 'speaking' v " + cesta);
                }
                else
                {
                    proverenoSpeaking = true;

                    foreach (XmlNode subNod in nod)
                    {
                        kontrola_speaking(subNod, cesta);
                    }
                }
            }
            else if (nod.LocalName == "giving")
            {

                if (proverenoGiving)
                {
                    nalezeneChyby.Add("Nalezen druhý výskyt elementu 'giving' v " + cesta);
                }
                else
                {
                    proverenoGiving = true;

                    foreach (XmlNode subNod in nod)
                    {
                        kontrola_giving(subNod, cesta);
                    }
                }
            }
            else if (nod.LocalName == "looking")
            {

                if (proverenoLooking)
                {
                    nalezeneChyby.Add("Nalezen druhý výskyt elementu 'looking' v " + cesta);
                }
                else
                {
                    proverenoLooking = true;

                    foreach (XmlNode subNod in nod)
                    {
                        kontrola_looking(subNod, cesta);
                    }
                }
            }
        }

        /// <summary>
        /// Checks one entry of the 'looking' section. kontrolaAtributu is asked about the single
        /// name 'whatThing': on false, a message about unknown attributes is added; on true, the
        /// attribute's text is read and must not be empty after trimming, so whatThing="   " is
        /// reported as empty. The entry's children then go to the condition checker, with " (look)"
        /// appended to the path used in messages.
        /// </summary>
        private void kontrola_looking(XmlNode nod, string cesta)
        {
            KontrolaAtributu kontrolaAtributu = new KontrolaAtributu(nalezeneChyby);

            if (!kontrolaAtributu.kontrolaAtributu("whatThing", nod, "", true))
            {
                nalezeneChyby.Add("Element 'look' obsahuje neznámé atributy v " + cesta);
            }
            else
            {
                if (nod.Attributes.GetNamedItem("whatThing").InnerText.Trim().Length == 0)
                {
                    nalezeneChyby.Add("Element 'look' obsahuje prázdný atribut 'whatThing' v " + cesta);
                }
            }

            foreach (XmlNode subNod in nod)
            {
                kontrola_obsahElementu(subNod, cesta + " (look)");
            }
        }

        /// <summary>
        /// Same pattern as kontrola_looking but with two names, 'toPerson' and 'whatThing'. Each is
        /// tested for blank text separately, so one entry can add two messages.
        /// </summary>
        private void kontrola_giving(XmlNode nod, string cesta)
        {
            KontrolaAtributu kontrolaAtributu = new KontrolaAtributu(nalezeneChyby);

            if (!kontrolaAtributu.kontrolaAtributu(new string[] { "toPerson", "whatThing" }, nod, "", true))
            {
                nalezeneChyby.Add("Element 'give' obsahuje neznámé atributy v " + cesta);
            }
            else
            {
                if (nod.Attributes.GetNamedItem("toPerson").InnerText.Trim().Length == 0)
                {
                    nalezeneChyby.Add("Element 'give' obsahuje prázdný atribut 'toPerson' v " + cesta);
                }

                if (nod.Attributes.GetNamedItem("whatThing").InnerText.Trim().Length == 0)
                {
                    nalezeneChyby.Add("Element 'give' obsahuje prázdný atribut 'whatThing' v " + cesta);
                }
            }

            foreach (XmlNode subNod in nod)
            {
                kontrola_obsahElementu(subNod, cesta + " (give)");
            }
        }

        /// <summary>
        /// Same pattern with the one name 'withPerson'; the path suffix " (speak)" shows which
        /// section a condition message came from.
        /// </summary>
        private void kontrola_speaking(XmlNode nod, string cesta)
        {
            KontrolaAtributu kontrolaAtributu = new KontrolaAtributu(nalezeneChyby);

            if (!kontrolaAtributu.kontrolaAtributu("withPerson", nod, "", true))
            {
                nalezeneChyby.Add("Element 'speak' obsahuje neznámé atributy v " + cesta);
            }
            else
            {
                if (nod.Attributes.GetNamedItem("withPerson").InnerText.Trim().Length == 0)
                {
                    nalezeneChyby.Add("Element 'speak' obsahuje prázdný atribut 'withPerson' v " + cesta);
                }
            }

            foreach (XmlNode subNod in nod)
            {
                kontrola_obsahElementu(subNod, cesta + " (speak)");
            }
        }

        /// <summary>
        /// Entries of 'describing' get no attribute checks; only their children are passed to the
        /// condition checker.
        /// </summary>
        private void kontrola_description(XmlNode nod, string cesta)
        {
            foreach (XmlNode subNod in nod)
            {
                kontrola_obsahElementu(subNod, cesta + " (description)");
            }
        }

        /// <summary>
        /// Checks one child of a section entry: 'conditionSet' and 'conditionCheck' must match one
        /// of several attribute groups, text nodes are ignored, and any other name is reported as
        /// an unknown element. A fresh KontrolaAtributu is built around the shared list on each
        /// call.
        /// </summary>
        private void kontrola_obsahElementu(XmlNode subNod, string cesta)
        { 
            KontrolaAtributu kontrolaAtributu = new KontrolaAtributu(nalezeneChyby);

            //conditionSet obsahuje přesně jeden z následujících atributů
            bool existuje = false;
            // existuje records whether any attribute group was accepted; if none was, one
            // unknown-attributes message is added after all groups have been tried.
            if (subNod.LocalName == "conditionSet")
            {
                // The immoveable group is tested on its own, while the tests from the moveable
                // group down form one else-if chain, so at most one of those later groups is
                // examined per element. For an accepted group, the id attribute is checked for
                // blank text; the second attribute is checked only where the code tests it, as for
                // actionCounterCounts and locationMoveAdd.
                if (kontrolaAtributu.kontrolaAtributu(new string[] { "immoveableThingId", "immoveableThingLocation" }, subNod, "", true))
                {
                    existuje = true;

                    if (subNod.Attributes.GetNamedItem("immoveableThingId").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add("Element 'conditionSet' obsahuje prázdný atribut 'immoveableThingId' v " + cesta);
                    }
                }
                if (kontrolaAtributu.kontrolaAtributu(new string[] { "moveableThingId", "moveableThingLocation" }, subNod, "", true))
                {
                    existuje = true;

                    if (subNod.Attributes.GetNamedItem("moveableThingId").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add("Element 'conditionSet' obsahuje prázdný atribut 'moveableThingId' v " + cesta);
                    }
                }
                else if (kontrolaAtributu.kontrolaAtributu(new string[] { "actionCounterId", "actionCounterCounts" }, subNod, "", true))
                {
                    existuje = true;

                    if (subNod.Attributes.GetNamedItem("actionCounterId").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add("Element 'conditionSet' obsahuje prázdný atribut 'actionCounterId' v " + cesta);
                    }
                    if (subNod.Attributes.GetNamedItem("actionCounterCounts").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add("Element 'conditionSet' obsahuje prázdný atribut 'actionCounterCounts' v " + cesta);
                    }
                }
                else if (kontrolaAtributu.kontrolaAtributu(new string[] { "personId", "personLocation" }, subNod, "", true))
                {
                    existuje = true;

                    if (subNod.Attributes.GetNamedItem("personId").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add("Element 'conditionSet' obsahuje prázdný atribut 'personId' v " + cesta);
                    }
                }
                else if (kontrolaAtributu.kontrolaAtributu(new string[] { "locationId", "locationMoveAdd" }, subNod, "", true))
                {
                    existuje = true;

                    if (subNod.Attributes.GetNamedItem("locationId").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add("Element 'conditionSet' obsahuje prázdný atribut 'locationId' v " + cesta);
                    }
                    if (subNod.Attributes.GetNamedItem("locationMoveAdd").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add("Element 'conditionSet' obsahuje prázdný atribut 'locationMoveAdd' v " + cesta);
                    }
                }
                else if (kontrolaAtributu.kontrolaAtributu(new string[] { "pointId", "value" }, subNod, "", true))
                {
                    existuje = true;

                    if (subNod.Attributes.GetNamedItem("pointId").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add("Element 'conditionSet' obsahuje prázdný atribut 'pointId' v " + cesta);
                    }
                }
                else if (kontrolaAtributu.kontrolaAtributu("movie", subNod, "", true))
                {
                    existuje = true;

                    if (subNod.Attributes.GetNamedItem("movie").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add("Element 'conditionSet' obsahuje prázdný atribut 'movie' v " + cesta);
                    }
                }
                else if (kontrolaAtributu.kontrolaAtributu("game", subNod, "", true))
                {
                    existuje = true;

                    if (subNod.Attributes.GetNamedItem("game").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add("Element 'conditionSet' obsahuje prázdný atribut 'game' v " + cesta);
                    }
                }
                else if (kontrolaAtributu.kontrolaAtributu("locationChange", subNod, "", true))
                {
                    existuje = true;

                    if (subNod.Attributes.GetNamedItem("locationChange").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add("Element 'conditionSet' obsahuje prázdný atribut 'locationChange' v " + cesta);
                    }
                }

                if (!existuje)
                {
                    nalezeneChyby.Add("Element 'conditionSet' obsahuje neznámé atributy v " + cesta);
                }
            }
            else if (subNod.LocalName == "conditionCheck")
            {
                // conditionCheck accepts three groups, tried in order: a point with its value, a
                // counter id with an upper bound, or a counter id with a lower bound. For the two
                // counter groups, both attributes are checked for blank text.
                existuje = false;
                if (kontrolaAtributu.kontrolaAtributu(new string[] { "pointId", "value" }, subNod, "", true))
                {
                    existuje = true;

                    if (subNod.Attributes.GetNamedItem("pointId").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add("Element 'conditionCheck' obsahuje prázdný atribut 'pointId' v " + cesta);
                    }
                }
                else if (kontrolaAtributu.kontrolaAtributu(new string[] { "actionCounterId", "actionCounterCountsMax" }, subNod, "", true))
                {
                    existuje = true;

                    if (subNod.Attributes.GetNamedItem("actionCounterId").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add("Element 'conditionSet' obsahuje prázdný atribut 'actionCounterId' v " + cesta);
                    }
                    if (subNod.Attributes.GetNamedItem("actionCounterCountsMax").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add("Element 'conditionCheck' obsahuje prázdný atribut 'actionCounterCountsMax' v " + cesta);
                    }
                }
                else if (kontrolaAtributu.kontrolaAtributu(new string[] { "actionCounterId", "actionCounterCountsMin" }, subNod, "", true))
                {
                    existuje = true;

                    if (subNod.Attributes.GetNamedItem("actionCounterId").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add("Element 'conditionSet' obsahuje prázdný atribut 'actionCounterId' v " + cesta);
                    }
                    if (subNod.Attributes.GetNamedItem("actionCounterCountsMin").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add("Element 'conditionCheck' obsahuje prázdný atribut 'actionCounterCountsMin' v " + cesta);
                    }
                }

                if (!existuje)
                {
                    nalezeneChyby.Add("Nalezen neznámý atribut elementu 'conditionCheck' v " + cesta);
                }
            }
            else if (subNod.LocalName == "#text")
            {
                //nic neřeším
            }
            else
            {
                // The node's own name goes into the message; for example, a child named 'foo'
                // yields "Nalezen neznámý element 'foo' v" followed by the path with its section
                // suffix.
                nalezeneChyby.Add("Nalezen neznámý element '" + subNod.LocalName + "' v " + cesta);
            }
        }
    }
}
