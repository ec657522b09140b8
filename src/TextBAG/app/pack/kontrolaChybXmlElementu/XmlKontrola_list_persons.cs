/*
 * Validates a game's list_persons.xml, read from the game folder under the application base
 * directory, and returns error messages in Czech. kontrola_list_persons loads the file, requires a
 * personList element, and passes each child of the first one to kontrolaChyb_list_persons, which
 * appends problems to a shared list. That list is a field, so errors build up across calls on one
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace TextBAG.app.pack.kontrolaChybXmlElementu{
    class XmlKontrola_list_persons
    {
        String appPath = AppDomain.CurrentDomain.BaseDirectory;
        public XmlKontrola_list_persons() { 
        }
        /// <summary>
        /// Shared by both methods and never cleared, so a second call also returns the first call's
        /// errors.
        /// </summary>
        List<String> nalezeneChyby = new List<string>();
        public List<String> kontrola_list_persons(String gameDir)
        {
            XmlTextReader reader = new XmlTextReader(appPath + "game/" + gameDir + "/list_persons.xml");
            // A null resolver keeps the reader from fetching external resources the file
            // references.
            reader.XmlResolver = null;
            XmlDocument doc = new XmlDocument();
            using (reader)
            {
                doc.Load(reader);
            }
            XmlNodeList personList = doc.GetElementsByTagName("personList");
            if (personList.Count == 0)
            {
                nalezeneChyby.Add("kořenový element 'personList' nebyl nalezen v list_persons.xml - kontrola tohoto souboru byla přerušena");
                return nalezeneChyby;
            }
            XmlNode XMLpersons = personList.Item(0);
            // Every child node is checked, so an XML comment here (LocalName "#comment") is
            // reported as an unknown element.
            foreach (XmlNode item in XMLpersons)
            {
                kontrolaChyb_list_persons(item,"list_persons.xml");
            }
            return nalezeneChyby;
        }
        private void kontrolaChyb_list_persons(XmlNode nod, String cesta)
        {
            if (nod.LocalName != "person")
            {
                nalezeneChyby.Add("Nalezen neznámý element (elementy musí mít jméno 'person') v " + cesta);
            }
            else if (nod.InnerXml.Trim().Length != 0)
            {
                nalezeneChyby.Add("Element 'person' obsahuje nepovolený kód");

            }
            else
            {
                // The checker gets the same list, so it can add its own messages.
                KontrolaAtributu kontrola = new KontrolaAtributu(nalezeneChyby);
                if (!kontrola.kontrolaAtributu(new String[] { "id", "name", "personDefaultLocation" }, nod, cesta, true))
                {
                    nalezeneChyby.Add("Element 'person' obsahuje neznámé atributy");
                }
                else
                {
                    // Only id and name are checked for blank values; personDefaultLocation may be
                    // empty.
                    if (nod.Attributes.GetNamedItem("id").InnerText.Trim().Length == 0)
                    {
                            nalezeneChyby.Add("Element 'person' obsahuje prázdný atribut 'id' v " + cesta);
                    }
                    if (nod.Attributes.GetNamedItem("name").InnerText.Trim().Length == 0)
                    {
                            nalezeneChyby.Add("Element 'person' obsahuje prázdný atribut 'name' v " + cesta);
                    }
                }
            }
        }
    }
}
