/*
 * Reads one of five list kinds from an XML text and returns a GameObject for each matching
 * element. loadList clears its state and lets nastavAtributyNacitani choose the XPath query and
 * attribute names for the kind. It then parses the text into doc, reads those attributes from each
 * element in order, and passes them to vytvorGameObjekt, which picks the constructor and type
 * code. Special actions also read their child elements for needed thing ids and point conditions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;

using Text_BAG.app.data;

namespace Text_BAG.app.game {
    class LoadGameFromXML_LIST {
        /// <summary>
        /// List kinds accepted by loadList; each has a case in both nastavAtributyNacitani and
        /// vytvorGameObjekt.
        /// </summary>
        public const int LIST_ID_LOCATIONS = 1;
        public const int LIST_ID_PERSONS = 2;
        public const int LIST_ID_IMMOVEABLETHINGS = 3;
        public const int LIST_ID_MOVEABLETHINGS = 4;
        public const int LIST_ID_SPECIAL_ACTIONS = 5;

        private XmlDocument doc;
        private String xPathDotaz;
        /// <summary>
        /// Attribute names to read for the current kind; their order fixes the index each value
        /// gets in vytvorGameObjekt.
        /// </summary>
        private String[] atributyJmena;
        private String file;

        private String appPath =
       System.AppDomain.CurrentDomain.BaseDirectory;

        public LoadGameFromXML_LIST() {
        }

        /// <summary>
        /// Resets the per-call fields first, so values from an earlier kind do not carry over.
        /// Callers must pass one of the LIST_ID constants; for any other id nastavAtributyNacitani
        /// sets nothing, and xPathDotaz and atributyJmena stay null.
        /// </summary>
        public List<GameObject> loadList(int listId,String text) {
            List<GameObject> list = new List<GameObject>();

            xPathDotaz = null;
            atributyJmena=null;
            file=null;
            nastavAtributyNacitani(listId);
            loadFile(text);

            XmlNodeList nodeList = doc.SelectNodes(xPathDotaz);

            // One array is reused for every element; it is refilled before each vytvorGameObjekt
            // call, which reads the values out into the new GameObject's fields.
            string[] atributy = new string[atributyJmena.Length];
            foreach (XmlNode nod in nodeList) {
                for (int i = 0; i < atributyJmena.Length; i++) {
                    // Every listed attribute is required: if one is missing, GetNamedItem returns
                    // null and the .Value access throws NullReferenceException.
                    atributy[i] = nod.Attributes.GetNamedItem(atributyJmena[i]).Value;
                }
                list.Add(vytvorGameObjekt(listId, atributy, nod));
            }
            return list;
        }

        private GameObject vytvorGameObjekt(int listId, string[] atributy,XmlNode nod) {
            switch (listId) {
                case LIST_ID_LOCATIONS:
                    // Locations use the constructor with a file: index 2 is the file, and index 3,
                    // read from defaultMoves, becomes the location value.
                    return new GameObject(atributy[0], atributy[1], atributy[2], atributy[3],GameObject.OBJEKT_TYPE_LOCATION);
                case LIST_ID_PERSONS:
                    return new GameObject(atributy[0], atributy[1], atributy[2],GameObject.OBJEKT_TYPE_PERSON);
                case LIST_ID_IMMOVEABLETHINGS:
                    return new GameObject(atributy[0], atributy[1], atributy[2], GameObject.OBJEKT_TYPE_IMMOVEABLE_THING);
                case LIST_ID_MOVEABLETHINGS:
                    return new GameObject(atributy[0], atributy[1], atributy[2], GameObject.OBJEKT_TYPE_MOVEABLE_THING);
                case LIST_ID_SPECIAL_ACTIONS:
                    List<String> uNecessaryThing = new List<String>();
                    List<Condition> cons = new List<Condition>();
                    // Child nodes of a special action carry either a necessaryThingId or a pointId
                    // with a value; a pointId becomes a check condition on that point.
                    foreach (XmlNode node in nod) {
                        // Attributes are checked one by one, so a child carrying both
                        // necessaryThingId and pointId adds to both lists; a child with pointId
                        // must also carry a value attribute.
                        for (int i = 0; i < node.Attributes.Count; i++) {
                            if (node.Attributes[i].Name == "necessaryThingId") {
                                uNecessaryThing.Add(node.Attributes.GetNamedItem("necessaryThingId").Value);
                            } else if(node.Attributes[i].Name=="pointId"){
                                cons.Add(new Condition(Condition.CONDITION_TYPE_CHECK,node.Attributes.GetNamedItem("pointId").Value,
                                    node.Attributes.GetNamedItem("value").Value,Condition.CONDITION_OBJECT_TYPE_POINT));
                            }
                        }
                    }
                    // Index 2, read from specialActionDefaultLocation, becomes the location value;
                    // the needed thing ids and conditions keep document order.
                    return new GameObject(atributy[0], atributy[1], uNecessaryThing,cons, atributy[2],GameObject.OBJEKT_TYPE_SPECIAL_ACTION);
                default:
                    Console.WriteLine("CHYBA: Nepodařilo se vytvořit GameObjekt.");
                    return null;
            }
        }

        private void nastavAtributyNacitani(int listId) {
            switch (listId) {
                case LIST_ID_LOCATIONS:
                    file = "data\\list_locations.xml";
                    xPathDotaz = "/locationList/location";
                    atributyJmena = new String[] { "id", "name", "file","defaultMoves" };
                    break;
                case LIST_ID_PERSONS:
                    file = "data\\list_persons.xml";
                    xPathDotaz = "/personList/person";
                    atributyJmena = new String[] { "id", "name", "personDefaultLocation" };
                    break;
                case LIST_ID_IMMOVEABLETHINGS:
                    file = "data\\list_immoveableThings.xml";
                    xPathDotaz = "/immoveableThingsList/thing";
                    atributyJmena = new String[] { "id", "name", "thingDefaultLocation" };
                    break;
                case LIST_ID_MOVEABLETHINGS:
                    file = "data\\list_moveableThings.xml";
                    xPathDotaz = "/moveableThingsList/thing";
                    atributyJmena = new String[] { "id", "name", "thingDefaultLocation" };
                    break;
                case LIST_ID_SPECIAL_ACTIONS:
                    file = "data\\list_specialActions.xml";
                    xPathDotaz = "/specialActionList/specialAction";
                    atributyJmena = new String[] { "id", "name", "specialActionDefaultLocation" };
                    break;
                default:
                    Console.WriteLine("CHYBA: Nepodařilo se nastavit atributy pro načítání.");
                    break;
            }
        }

        /// <summary>
        /// With no XmlResolver, external DTDs and entities are not fetched; malformed text makes
        /// Load throw XmlException.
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
