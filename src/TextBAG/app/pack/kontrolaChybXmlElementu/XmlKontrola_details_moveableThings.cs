/*
 * Checks the structure of a game's details_moveableThings.xml and collects readable messages, so
 * that more than one problem can be reported in a single run. The public method loads the file and
 * finds the first moveableThingsDetails element. It checks that each child of that element is a
 * thing with a non-blank id, and only things that pass go on to the private overload. That
 * overload walks looking/look and using/use, handing each look or use to zkontrolujElementLook or
 * zkontrolujElementUse, which check the condition elements inside them. All of these methods
 * append to the one nalezeneChyby field, which is also passed to every KontrolaAtributu they
 * create, and the public method returns that same list.
 */
using System.Collections.Generic;
using System.Xml;
using TextBAG.app.pack.kontrolaChybXmlElementu;

namespace TextBAG.app.pack.kontrolaChybXmlElementu
{
    class XmlKontrola_details_moveableThings
    {
        /// <summary>
        /// The data file's path is built by plain string concatenation onto this folder, so it is
        /// read relative to the executable's folder and not the working directory.
        /// </summary>
        string appPath = System.AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Shared accumulator for every check in the class. It is never cleared, so a second call
        /// on the same instance appends to the first call's messages and returns the same list
        /// object.
        /// </summary>
        List<string> nalezeneChyby = new List<string>();

        public XmlKontrola_details_moveableThings()
        {
        }

        /// <summary>
        /// Returns the accumulated messages, and an empty list means nothing was flagged. gameDir
        /// goes between "game/" and the file name, so "demo" reads
        /// &lt;base&gt;game/demo/details_moveableThings.xml.
        /// </summary>
        public List<string> kontrola_details_moveableThings(string gameDir)
        {
            XmlReader xmlFile;
            XmlDocument doc = new XmlDocument();

            // XmlResolver is null so no external resources or DTDs are fetched while loading. A
            // missing file or malformed XML still throws from Load rather than becoming a message;
            // the file is closed either way.
            xmlFile = new XmlTextReader(appPath + @"game/" + gameDir + "/details_moveableThings.xml") { XmlResolver = null };
            using (xmlFile)
            {
                doc.Load(xmlFile);
            }

            // GetElementsByTagName searches the whole document in document order, so this element
            // is found wherever it sits. Only Item(0), the first match, is checked, and any later
            // ones are ignored.
            XmlNodeList nodes = doc.GetElementsByTagName("moveableThingsDetails");

            // Without the container element there is nothing to walk, so one message is added and
            // the list is returned at once.
            if (nodes.Count == 0)
            {
                nalezeneChyby.Add("kořenový element 'moveableThingsDetails' nebyl nalezen v details_moveableThings.xml" +
                                  "- kontrola tohoto souboru byla přerušena");
                return nalezeneChyby;
            }

            XmlNode node = nodes.Item(0);

            // Iterates all child nodes, not only elements, so an XML comment here (LocalName
            // "#comment") also ends in the unknown-element branch.
            foreach (XmlNode nod in node)
            {
                // Reset for each child. Any failed check below stops the descent into that thing's
                // children, so their contents go unchecked.
                bool chybaVeVetveDal = false;
                // The checks form an else-if chain, so each thing yields at most one message and
                // the earliest failing check wins. For example, <thing name="x"> has one attribute
                // but no id, so it reaches the third branch and 'name' is reported as unknown.
                if (nod.LocalName != "thing")
                {
                    nalezeneChyby.Add("Nalezen neznámý element '" + nod.LocalName + "' v details_moveableThings.xml");
                    chybaVeVetveDal = true;
                }
                else if (nod.Attributes.Count == 0)
                {
                    nalezeneChyby.Add("Nenalezen atribut 'id' elementu '" + nod.LocalName + "' v details_moveableThings.xml");
                    chybaVeVetveDal = true;
                }
                else if (nod.Attributes.GetNamedItem("id") == null)
                {
                    // Reached only when "id" is absent, so Attributes[0] names some other
                    // attribute.
                    nalezeneChyby.Add("Nalezen neznámý atribut '" + nod.Attributes[0].LocalName + "' elementu '" + nod.LocalName + "' v details_moveableThings.xml");
                    chybaVeVetveDal = true;
                }
                else if (nod.Attributes.GetNamedItem("id").InnerText.Trim().Length == 0)
                {
                    // Trim makes a whitespace-only value such as id="  " count as empty.
                    nalezeneChyby.Add("Nalezen prázdný atribut 'id' elementu '" + nod.LocalName + "' v details_moveableThings.xml");
                    chybaVeVetveDal = true;
                }
                if (!chybaVeVetveDal)
                {

                    // Every child of a valid thing is passed on, with the file name as the
                    // location text used in the messages.
                    foreach (XmlNode item in nod)
                    {
                        kontrola_details_moveableThings(item, "details_moveableThings.xml");
                    }
                }
            }

            return nalezeneChyby;
        }

        /// <summary>
        /// Dispatches on the node's name, and a child of thing with any other name matches no
        /// branch and adds no message. Inside looking or using, every child node must be look or
        /// use, so here a text node would be reported as unknown element '#text'.
        /// </summary>
        private void kontrola_details_moveableThings(XmlNode nod, string cesta)
        {
            if (nod.LocalName == "looking")
            {
                foreach (XmlNode nod2 in nod)
                {
                    if (nod2.LocalName == "look")
                    {
                        zkontrolujElementLook(nod2, cesta);
                    }
                    else
                    {
                        nalezeneChyby.Add("Nalezen neznámý element '" + nod2.LocalName + "' v " +
                                          "'looking' v " + cesta);
                    }
                }
            }
            else if (nod.LocalName == "using")
            {
                foreach (XmlNode nod2 in nod)
                {
                    if (nod2.LocalName == "use")
                    {
                        zkontrolujElementUse(nod2, cesta);
                    }
                    else
                    {
                        nalezeneChyby.Add("Nalezen neznámý element '" + nod2.LocalName + "' v " +
                                          "'using' v " + cesta);
                    }
                }
            }
        }

        private void zkontrolujElementUse(XmlNode nod, string cesta)
        {
            // The checker is built with the shared list, so anything it adds ends up in the same
            // result the public method returns.
            KontrolaAtributu kontrola = new KontrolaAtributu(nalezeneChyby);

            // toThing's value is read only when this check returns true. When it returns false,
            // the generic message is added and the empty-value check is skipped.
            if (!kontrola.kontrolaAtributu("toThing", nod, "", true))
            {
                nalezeneChyby.Add("Element 'use' obsahuje neznámé atributy v " +
                                  cesta);
            }
            else if (nod.Attributes.GetNamedItem("toThing").InnerText.Trim().Length == 0)
            {
                nalezeneChyby.Add("Element 'use' obsahuje atribut 'toThing' s nevyplněnou hodnotou v " +
                                      "'use' v " + cesta);
            }


            // Children are checked one by one, and atributyFound starts false for each, so one
            // child passing cannot hide another child's failure.
            foreach (XmlNode item in nod)
            {
                bool atributyFound = false;
                if (item.LocalName == "conditionSet")
                {
                    // Two attribute shapes are accepted and tried in order, moveableThingId with
                    // moveableThingLocation, then pointId with value. The 'unknown attributes'
                    // message is added only if both calls return false. For example, <conditionSet
                    // pointId=" " value="3"/> passing the second call gets the empty-pointId
                    // message.
                    if (kontrola.kontrolaAtributu(new string[] { "moveableThingId", "moveableThingLocation" }, item, "", true))
                    {
                        atributyFound = true;
                        // Only the id attribute of the matched shape must be non-blank, and the
                        // location or value may be empty.
                        if (item.Attributes.GetNamedItem("moveableThingId").InnerText.Trim().Length == 0)
                        {
                            nalezeneChyby.Add("Element 'conditionSet' obsahuje prázdný atribut 'moveableThingId' v " +
                                              "'use' v " + cesta);
                        }
                    }
                    else if (kontrola.kontrolaAtributu(new string[] { "pointId", "value" }, item, "", true))
                    {
                        atributyFound = true;
                        if (item.Attributes.GetNamedItem("pointId").InnerText.Trim().Length == 0)
                        {
                            nalezeneChyby.Add("Element 'conditionSet' obsahuje prázdný atribut 'pointId' v " +
                                              "'use' v " + cesta);
                        }
                    }

                    if (!atributyFound)
                    {
                        nalezeneChyby.Add("Element 'conditionSet' obsahuje neznámé atributy v " +
                                              "'use' v " + cesta);
                    }
                }
                else if (item.LocalName == "conditionCheck")
                {
                    // conditionCheck accepts only the pointId/value shape, so there is no second
                    // attempt before the message.
                    if (kontrola.kontrolaAtributu(new string[] { "pointId", "value" }, item, "", true))
                    {
                        atributyFound = true;
                        if (item.Attributes.GetNamedItem("pointId").InnerText.Trim().Length == 0)
                        {
                            nalezeneChyby.Add("Element 'conditionCheck' obsahuje prázdný atribut 'pointId' v " +
                                              "'use' v " + cesta);
                        }
                    }

                    if (!atributyFound)
                    {
                        nalezeneChyby.Add("Nalezen neznámý atribut elementu 'conditionCheck' v " +
                                          "'use' v " + cesta);
                    }
                }
                else if (item.LocalName == "#text")
                {
                    //zde se vyskytuji zalomeni na dalsi radek zde nic nedelat
                }
                else
                {
                    // Any other node, an XML comment included, is reported with its LocalName.
                    nalezeneChyby.Add("Nalezen neznámý element '" + item.LocalName + "' v " +
                                      "'use' v " + cesta);
                }

            }

        }

        /// <summary>
        /// Runs the same child checks as zkontrolujElementUse, but look itself gets no attribute
        /// check, and every message names 'look'.
        /// </summary>
        private void zkontrolujElementLook(XmlNode nod, string cesta)
        {
            KontrolaAtributu kontrola = new KontrolaAtributu(nalezeneChyby);


            // As in zkontrolujElementUse, atributyFound is reset per child so each conditionSet or
            // conditionCheck is judged on its own.
            foreach (XmlNode item in nod)
            {
                bool atributyFound = false;
                if (item.LocalName == "conditionSet")
                {
                    // Same order as for use: the moveable-thing shape is tried first, then
                    // pointId/value.
                    if (kontrola.kontrolaAtributu(new string[] { "moveableThingId", "moveableThingLocation" }, item, "", true))
                    {
                        atributyFound = true;
                        if (item.Attributes.GetNamedItem("moveableThingId").InnerText.Trim().Length == 0)
                        {
                            nalezeneChyby.Add("Element 'conditionSet' obsahuje prázdný atribut 'moveableThingId' v " +
                                              "'look' v " + cesta);
                        }
                    }
                    else if (kontrola.kontrolaAtributu(new string[] { "pointId", "value" }, item, "", true))
                    {
                        atributyFound = true;
                        if (item.Attributes.GetNamedItem("pointId").InnerText.Trim().Length == 0)
                        {
                            nalezeneChyby.Add("Element 'conditionSet' obsahuje prázdný atribut 'pointId' v " +
                                              "'look' v " + cesta);
                        }
                    }

                    // Reached when neither attribute shape was accepted for this conditionSet.
                    if (!atributyFound)
                    {
                        nalezeneChyby.Add("Element 'conditionSet' obsahuje neznámé atributy v " +
                                              "'look' v " + cesta);
                    }
                }
                else if (item.LocalName == "conditionCheck")
                {
                    // Only the pointId/value shape is tried for conditionCheck.
                    if (kontrola.kontrolaAtributu(new string[] { "pointId", "value" }, item, "", true))
                    {
                        atributyFound = true;
                        if (item.Attributes.GetNamedItem("pointId").InnerText.Trim().Length == 0)
                        {
                            nalezeneChyby.Add("Element 'conditionCheck' obsahuje prázdný atribut 'pointId' v " +
                                              "'look' v " + cesta);
                        }
                    }

                    if (!atributyFound)
                    {
                        nalezeneChyby.Add("Nalezen neznámý atribut elementu 'conditionCheck' v " +
                                          "'look' v " + cesta);
                    }
                }
                else if (item.LocalName == "#text")
                {
                    //zde se vyskytuji zalomeni na dalsi radek zde nic nedelat
                }
                else
                {
                    // Text children are skipped above, so this catches any other element or node.
                    nalezeneChyby.Add("Nalezen neznámý element '" + item.LocalName + "' v " +
                                      "'look' v " + cesta);
                }

            }

        }

    }
}
