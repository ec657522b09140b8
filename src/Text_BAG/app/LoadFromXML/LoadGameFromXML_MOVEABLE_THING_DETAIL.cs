/*
 * Builds one MoveableThing for each entry in the GameObject list given to the constructor, reading
 * look and use actions from one XML text shared by all things. nactiDetailyPohyblivychPredmetu
 * parses the text once into doc, then calls loadMoveableThingDetail twice for each thing. That
 * method sets xPathDotaz to select the thing element by id and the wanted detail. It then turns
 * each match into a GameAction holding the element's inner text, an optional toThing value and the
 * conditions from its child nodes.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

using Text_BAG.app.data;

namespace Text_BAG.app.LoadFromXML {
    class LoadGameFromXML_MOVEABLE_THING_DETAIL {

        private const int THING_DETAIL_LOOKING = 1;
        private const int THING_DETAIL_USING = 2;

        private List<GameObject> listOfThings;
        private XmlDocument doc;
        private String xPathDotaz;

        private String appPath =
       System.AppDomain.CurrentDomain.BaseDirectory;

        public LoadGameFromXML_MOVEABLE_THING_DETAIL(List<GameObject> listOfThings) {
            this.listOfThings = listOfThings;
        }

        /// <summary>
        /// Output order follows listOfThings. A thing with no element in the text gets two empty
        /// lists, and if several thing elements share an id, their entries are merged in document
        /// order.
        /// </summary>
        public List<MoveableThing> nactiDetailyPohyblivychPredmetu(String text) {
            List<MoveableThing> list = new List<MoveableThing>();
            loadFile(text);
            for (int i = 0; i < listOfThings.Count; i++) {
                MoveableThing uThing = new MoveableThing(listOfThings[i].getObjektId());
                uThing.setLooks(loadMoveableThingDetail(THING_DETAIL_LOOKING, listOfThings[i].getObjektId()));
                uThing.setUses(loadMoveableThingDetail(THING_DETAIL_USING, listOfThings[i].getObjektId()));
                list.Add(uThing);
            }
            return list;
        }

        private List<GameAction> loadMoveableThingDetail(int thingDetailType, String thingId) {
            List<GameAction> list = new List<GameAction>();
            ZpracujConditions zpracujConditions = new ZpracujConditions();
            nastavAtributyNacitani(thingDetailType, thingId);

            XmlNodeList nodeList = doc.SelectNodes(xPathDotaz);

            foreach (XmlNode nod in nodeList) {
                String actionText = nod.InnerText.Trim();
                String actionTextAttribute = zvolAtribut(thingDetailType, nod);
                List<Condition> conditions = new List<Condition>();
                foreach (XmlNode node in nod) {
                    Condition c = zpracujConditions.zjistiCondition(node);
                    if (c != null) {
                        conditions.Add(c);
                    }
                }
                // The first extra slot stays null and the second holds toThing, the same slot
                // where a location's use entry puts toThing.
                list.Add(new GameAction(actionText, null, actionTextAttribute, conditions));
            }
            return list;
        }

        private String zvolAtribut(int thingDetailType, XmlNode nod) {
            switch (thingDetailType) {
                case THING_DETAIL_LOOKING:
                    return null;
                case THING_DETAIL_USING:
                    // If a use element has no toThing attribute, GetNamedItem returns null and the
                    // .Value access throws NullReferenceException.
                    return nod.Attributes.GetNamedItem("toThing").Value;
                default:
                    Console.WriteLine("CHYBA: Nepodařilo se nastavit atribut pro načítání detailu lokace.");
                    return null;
            }
        }

        private void nastavAtributyNacitani(int thingDetailType, String thingId) {
            switch (thingDetailType) {
                case THING_DETAIL_LOOKING:
                    xPathDotaz = "/moveableThingsDetails/thing[@id = " + xpathLiteral(thingId) + "]/looking/look";
                    break;
                case THING_DETAIL_USING:
                    xPathDotaz = "/moveableThingsDetails/thing[@id = " + xpathLiteral(thingId) + "]/using/use";
                    break;
                default:
                    Console.WriteLine("CHYBA: Nepodařilo se nastavit atributy pro načítání detailu pohyblivých předmětů.");
                    break;
            }
        }

        /// <summary>
        /// Quotes an id as an XPath 1.0 string literal, which has no escape syntax. Without
        /// apostrophes it uses single quotes. With an apostrophe but no double quote, it uses
        /// double quotes, so it's becomes "it's". With both, it splits at each apostrophe and joins
        /// the parts with concat, so a'b"c becomes concat('a',"'",'b"c').
        /// </summary>
        private String xpathLiteral(String value) {
            if (value == null) {
                return "''";
            }
            if (value.IndexOf('\'') < 0) {
                return "'" + value + "'";
            }
            if (value.IndexOf('"') < 0) {
                return "\"" + value + "\"";
            }
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Each call makes a fresh XmlDocument; external DTDs and entities are not fetched, and
        /// malformed text makes Load throw XmlException.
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
