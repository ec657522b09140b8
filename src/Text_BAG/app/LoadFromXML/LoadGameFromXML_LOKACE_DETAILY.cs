/*
 * Builds one Location for each entry in the GameObject list given to the constructor, filling six
 * GameAction lists from that location's own XML text. nactiDetailyLokace finds the text by file
 * name in the OneFile list and parses it into the shared doc field. It then calls
 * loadLocationDetail once per detail kind. Each call sets the shared xPathDotaz field for its
 * kind, selects the matching elements, and turns each one into a GameAction. That action takes its
 * text from the element, two extra strings from kind-specific attributes, and conditions from its
 * child nodes. Because doc and xPathDotaz are overwritten on every step, an instance handles one
 * location at a time.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

using Text_BAG.app.data;
using Text_BAG.app.pack;

namespace Text_BAG.app.LoadFromXML {
    class LoadGameFromXML_LOKACE_DETAILY {

        /// <summary>
        /// Each detail kind picks both the XPath query in nastavAtributyNacitani and the attribute
        /// mapping in zvolAtribut, so a new kind needs a case in both.
        /// </summary>
        private const int LOCATION_DETAIL_DESCRIBING = 1;
        private const int LOCATION_DETAIL_SPEAKING = 2;
        private const int LOCATION_DETAIL_GIVING = 3;
        private const int LOCATION_DETAIL_LOOKING = 4;
        private const int LOCATION_DETAIL_USING = 5;
        private const int LOCATION_DETAIL_SPECIAL_ACTION = 6;

        /// <summary>
        /// Parsed text of the location being processed; loadFile replaces it, so loadLocationDetail
        /// must run only after loadFile for the same location.
        /// </summary>
        private XmlDocument doc;
        /// <summary>
        /// Query for the current detail kind, set by nastavAtributyNacitani just before each
        /// SelectNodes.
        /// </summary>
        private String xPathDotaz;
        private List<GameObject> listOfLocations;

        private String appPath =
       System.AppDomain.CurrentDomain.BaseDirectory;

        public LoadGameFromXML_LOKACE_DETAILY(List<GameObject> listOfLocations) {
            this.listOfLocations = listOfLocations;
        }

        /// <summary>
        /// Output order follows listOfLocations. If a location's file matches no entry in
        /// listOfFiles, loadFile gets null text and the StringReader constructor throws
        /// ArgumentNullException, so every location's file must already be among listOfFiles.
        /// </summary>
        public List<Location> nactiDetailyLokace(List<OneFile> listOfFiles) {
            List<Location> list = new List<Location>();
            for (int i = 0; i < listOfLocations.Count; i++) {
                loadFile(najdiSpravnySoubor(listOfFiles,listOfLocations[i].getFile()));
                Location uLocation = new Location(listOfLocations[i].getObjektId(), listOfLocations[i].getObjektName(), listOfLocations[i].getObjektLocation());
                uLocation.setDescriptions(loadLocationDetail(LOCATION_DETAIL_DESCRIBING));
                uLocation.setSpeaks(loadLocationDetail(LOCATION_DETAIL_SPEAKING));
                uLocation.setGives(loadLocationDetail(LOCATION_DETAIL_GIVING));
                uLocation.setLooks(loadLocationDetail(LOCATION_DETAIL_LOOKING));
                uLocation.setUses(loadLocationDetail(LOCATION_DETAIL_USING));
                uLocation.setSpecialActions(loadLocationDetail(LOCATION_DETAIL_SPECIAL_ACTION));
                list.Add(uLocation);
            }
            return list;
        }
        /// <summary>
        /// Picks the first loaded file with the given name, so "a.xml" also matches "data\\a.xml"
        /// but not "ba.xml".
        /// </summary>
        private String najdiSpravnySoubor(List<OneFile> listOfFiles,String file) {
            for (int i = 0; i < listOfFiles.Count;i++ ) {
                String jmeno = listOfFiles[i].getFileName();
                // The == comparison is ordinal and case-sensitive, so "A.xml" does not match
                // "a.xml"; the file's text, not its name, is returned.
                if (jmeno == file || jmeno.EndsWith("/" + file) || jmeno.EndsWith("\\" + file)) {
                    return listOfFiles[i].getTextInFile();
                }
            }
            return null;
        }

        private List<GameAction> loadLocationDetail(int locationDetailType) {
            List<GameAction> list = new List<GameAction>();
            ZpracujConditions zpracujConditions = new ZpracujConditions();
            // Must run before SelectNodes because it sets xPathDotaz; an unknown kind only prints
            // a message and leaves the previous query in place.
            nastavAtributyNacitani(locationDetailType);

            // Queries start at a root element named location, so a file with another root yields
            // an empty list rather than an error.
            XmlNodeList nodeList = doc.SelectNodes(xPathDotaz);

            foreach (XmlNode nod in nodeList) {
                // InnerText joins the text of all descendants, so any text inside condition child
                // elements also becomes part of the action text.
                String actionText = nod.InnerText.Trim();
                String actionTextAttribute1 = zvolAtribut(1, locationDetailType, nod);
                String actionTextAttribute2 = zvolAtribut(2, locationDetailType, nod);
                List<Condition> conditions = new List<Condition>();
                // Only direct child nodes are offered to zjistiCondition; non-null results are
                // kept in document order.
                foreach (XmlNode node in nod) {
                    Condition c = zpracujConditions.zjistiCondition(node);
                    if (c != null) {
                        conditions.Add(c);
                    }
                }
                list.Add(new GameAction(actionText, actionTextAttribute1, actionTextAttribute2, conditions));
            }
            return list;
        }

        /// <summary>
        /// Maps a detail kind and a slot (1 or 2) to an attribute value. For example, a give
        /// element yields toPerson in slot 1 and whatThing in slot 2, while a use element yields
        /// whatThing and toThing. Slots a kind does not use return null. If a required attribute is
        /// missing, GetNamedItem returns null and the .Value access throws NullReferenceException.
        /// </summary>
        private String zvolAtribut(int idAtributu, int locationDetailType, XmlNode nod) {
            switch (locationDetailType) {
                case LOCATION_DETAIL_DESCRIBING:
                    if (idAtributu == 1) {
                        return null;
                    }
                    if (idAtributu == 2) {
                        return null;
                    }
                    break;
                case LOCATION_DETAIL_SPEAKING:
                    if (idAtributu == 1) {
                        return nod.Attributes.GetNamedItem("withPerson").Value;
                    }
                    if (idAtributu == 2) {
                        return null;
                    }
                    break;
                case LOCATION_DETAIL_GIVING:
                    if (idAtributu == 1) {
                        return nod.Attributes.GetNamedItem("toPerson").Value;
                    }
                    if (idAtributu == 2) {
                        return nod.Attributes.GetNamedItem("whatThing").Value;
                    }
                    break;
                case LOCATION_DETAIL_LOOKING:
                    if (idAtributu == 1) {
                        return nod.Attributes.GetNamedItem("whatThing").Value;
                    }
                    if (idAtributu == 2) {
                        return null;
                    }
                    break;
                case LOCATION_DETAIL_USING:
                    if (idAtributu == 1) {
                        return nod.Attributes.GetNamedItem("whatThing").Value;
                    }
                    if (idAtributu == 2) {
                        return nod.Attributes.GetNamedItem("toThing").Value;
                    }
                    break;
                case LOCATION_DETAIL_SPECIAL_ACTION:
                    if(idAtributu==1){
                       return nod.Attributes.GetNamedItem("actionId").Value;
                    }
                    if (idAtributu == 2) {
                        return null;
                    }
                    break;
            }
            // Reached only for an unknown kind or a slot other than 1 or 2.
            Console.WriteLine("CHYBA: Nepodařilo se nastavit atribut pro načítání detailu lokace.");
            return null;
        }

        private void nastavAtributyNacitani(int locationDetailType) {
            switch (locationDetailType) {
                case LOCATION_DETAIL_DESCRIBING:
                    xPathDotaz = "/location/describing/description";
                    break;
                case LOCATION_DETAIL_SPEAKING:
                    xPathDotaz = "/location/speaking/speak";
                    break;
                case LOCATION_DETAIL_GIVING:
                    xPathDotaz = "/location/giving/give";
                    break;
                case LOCATION_DETAIL_LOOKING:
                    xPathDotaz = "/location/looking/look";
                    break;
                case LOCATION_DETAIL_USING:
                    xPathDotaz = "/location/using/use";
                    break;
                case LOCATION_DETAIL_SPECIAL_ACTION:
                    xPathDotaz = "/location/specialAction/action";
                    break;
                default:
                    Console.WriteLine("CHYBA: Nepodařilo se nastavit atributy pro načítání detailu lokace.");
                    break;
            }
        }

        /// <summary>
        /// With XmlResolver set to null, external DTDs or entities named in the text are not
        /// fetched; malformed text makes Load throw XmlException.
        /// </summary>
        private void loadFile(String text) {
            StringReader sr = new StringReader(text);           
            XmlTextReader reader = new XmlTextReader(sr);
            reader.XmlResolver = null;
            doc = new System.Xml.XmlDocument();
            doc.Load(reader);
            reader.Close();
        }
    }
}
