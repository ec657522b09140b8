using System;
using System.Collections.Generic;
using System.Xml;

namespace TextBAG.app.pack.kontrolaChybXmlElementu
{
    class XmlKontrola_list_immoveableThings
    {
        private String appPath = AppDomain.CurrentDomain.BaseDirectory;     
        /// <summary>
        /// Errors accumulate for the lifetime of the instance and are never cleared, so a second
        /// check on the same object also returns the earlier errors. The same list is handed to
        /// KontrolaAtributu.
        /// </summary>
        private List<String> nalezeneChyby = new List<String>();

        /// <summary>
        /// Kontroluje chyby v elementech v list_immoveableThings.xml
        /// </summary>
        /// <param name="gameDir">Jméno složky hry</param>
        /// <returns>Vrací seznam nalezených chyb</returns>
        public List<String> kontrola_list_immoveableThings(String gameDir)
        {
            return kontrola_listThings(gameDir, "list_immoveableThings.xml", "immoveableThingsList");
        }

        /// <summary>
        /// Kontroluje chyby v elementech seznamu věcí; list_moveableThings.xml má stejnou stavbu
        /// </summary>
        /// <param name="gameDir">Jméno složky hry</param>
        /// <param name="soubor">Název .xml souboru</param>
        /// <param name="korenovyElement">Jméno kořenového elementu</param>
        /// <returns>Vrací seznam nalezených chyb</returns>
        internal List<String> kontrola_listThings(String gameDir, String soubor, String korenovyElement)
        {
            // Načte soubor a vloží do instance XmlDocument
            XmlReader reader = new XmlTextReader(appPath + "game/" + gameDir + "/" + soubor) { XmlResolver = null };
            XmlDocument xdoc = new XmlDocument();
            using (reader)
            {
                xdoc.Load(reader);
            }

            // vrací 1 kořenový element (list_immoveableThings.xml má kořenový element "immoveableThingsList")
            XmlNodeList koreny = xdoc.GetElementsByTagName(korenovyElement);
            if (koreny.Count == 0)
            {
                nalezeneChyby.Add("kořenový element '" + korenovyElement + "' nebyl nalezen v " + soubor + " - kontrola tohoto souboru byla přerušena");
                return nalezeneChyby;
            }

            // GetElementsByTagName searches the whole document in document order. If the root has
            // another name, the first nested element with this name is the one checked.
            XmlNode koren = koreny.Item(0);
            // K jednotlivým elementům v list_immoveableThings.xml
            foreach (XmlNode item in koren)
            {
                // vrací 1 element
                kontrolaChyb_list_immoveableThings(item, soubor);
            }
            return nalezeneChyby;
        }

        /// <summary>
        /// Kontroluje chyby v elementech v list_immoveableThings.xml
        /// </summary>
        /// <param name="nod">Element na který se bude aktuálně kontrolovat pro chyby</param>
        /// <param name="cesta">Název .xml souboru</param>
        private void kontrolaChyb_list_immoveableThings(XmlNode nod, String cesta)
        {
            // - Element "thing"
            if (nod.LocalName != "thing")
            {
                // Every child node that is not <thing> lands here, an XML comment included, since
                // its LocalName is "#comment".
                nalezeneChyby.Add("Nalezen neznámý element (elementy musí mít jméno 'thing') v " + cesta);
            }
            else if (nod.InnerXml.Trim().Length != 0)
            {
                // A <thing> must be empty. Whitespace-only content is accepted because of Trim.
                nalezeneChyby.Add("Element 'thing' obsahuje nepovolený kód v " + cesta);
            }
            else
            {
                // - Element "thing" -> kontrola atributů
                KontrolaAtributu kontrolaAtributu = new KontrolaAtributu(nalezeneChyby);
                // The id and name reads below are reached only when this check returns true.
                if (kontrolaAtributu.kontrolaAtributu(new String[]{"id", "name", "thingDefaultLocation"}, nod, cesta, true) == false)
                {
                    nalezeneChyby.Add("Element 'thing' obsahuje neznámé atributy v " + cesta);
                }
                else
                {
                    // An id made only of whitespace counts as empty.
                    if (nod.Attributes.GetNamedItem("id").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add("Element 'thing' obsahuje prázdný atribut 'id' v " + cesta);
                    }

                    if (nod.Attributes.GetNamedItem("name").InnerText.Trim().Length == 0)
                    {
                        nalezeneChyby.Add("Element 'thing' obsahuje prázdný atribut 'name' v " + cesta);
                    }

                    /* thingDefaultLocation nemusí obsahovat žádný text */
                }
            }
        }
    }
}
