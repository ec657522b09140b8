/*
 * Reads a saved game. The constructor decrypts save/<name>.tsv under the application directory
 * into an XmlDocument through GameSavesCrypt. Each load method then queries that document by an
 * XPath under saveGame for one part of the state. These parts are the current location id, the
 * lists of met condition points and counters, the action counter and the changed objects. The
 * methods do not depend on one another and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Text_BAG.app;
using Text_BAG.app.data;

namespace Text_BAG.app.save_and_load
{
    class GameLoad
    {
        private XmlDocument doc;
        private String appPath = AppDomain.CurrentDomain.BaseDirectory;

        public GameLoad(String file) {
            loadFile(file);
        }

        /// <summary>
        /// Takes the first aktualniLokace element only; if the element is missing,
        /// seznamAktualni[0] is null and the attribute access throws.
        /// </summary>
        public String loadIdAktualniLokace() {
            string xPath = "/saveGame/aktualniLokace";
            XmlNodeList seznamAktualni = doc.SelectNodes(xPath);
            XmlNode nodeAktualni = seznamAktualni[0];
            return nodeAktualni.Attributes.GetNamedItem("idLocation").Value;
        }

        public List<SplnenaCondition> loadListOfConditionsPoint() {
            string xPath = "/saveGame/splneneConditionPoints/conditionPoint";
            XmlNodeList seznam = doc.SelectNodes(xPath);

            // No matching elements gives an empty list; each element needs both a conditionId and
            // a conditionValue attribute.
            List<SplnenaCondition> splnenePodminky = new List<SplnenaCondition>();
            foreach (XmlNode point in seznam)
            {
                splnenePodminky.Add(new SplnenaCondition(point.Attributes.GetNamedItem("conditionId").Value, point.Attributes.GetNamedItem("conditionValue").Value));
            }

            return splnenePodminky;
        }

        public List<SplnenaCondition> loadListOfConditionsCounter() {
            string xPath = "/saveGame/splneneConditionCounters/conditionCounter";
            XmlNodeList seznam = doc.SelectNodes(xPath);

            List<SplnenaCondition> splneneCounters = new List<SplnenaCondition>();
            foreach (XmlNode counter in seznam)
            {
                splneneCounters.Add(new SplnenaCondition(counter.Attributes.GetNamedItem("conditionId").Value, counter.Attributes.GetNamedItem("conditionValue").Value));
            }
        
            return splneneCounters;
        }

        public int loadGameActionCounter() {
            string xPath = "/saveGame/gameActionCounter";
            XmlNodeList seznam = doc.SelectNodes(xPath);
            XmlNode counter = seznam[0];

            // counts must be an integer string such as "12", or Int32.Parse throws.
            return Int32.Parse(counter.Attributes.GetNamedItem("counts").Value);
        }

        public GameChanges loadGameChanges() {
            string xPath = "/saveGame/changedObjects/changedObject";
            XmlNodeList seznam = doc.SelectNodes(xPath);

            GameChanges gameChanges = new GameChanges();

            foreach (XmlNode changeObject in seznam)
            {
                // idChange is parsed as an integer, and each changed object is added to one
                // GameChanges in file order.
                gameChanges.pridejObjectChange(changeObject.Attributes.GetNamedItem("objectId").Value, changeObject.Attributes.GetNamedItem("objectLocation").Value, Int32.Parse(changeObject.Attributes.GetNamedItem("idChange").Value));
            }

            return gameChanges;
        }

        private void loadFile(String fileName) {
            GameSavesCrypt saveCrypt = new GameSavesCrypt();
            doc = saveCrypt.decrypt(appPath + "save/" + fileName + ".tsv");
        }
    }
}
