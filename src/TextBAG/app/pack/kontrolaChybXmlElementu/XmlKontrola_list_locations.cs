/*
 * Validates the game's list_locations.xml and, as a side result, collects the file names that
 * location entries point to. The check method loads the file, takes the first 'locationList'
 * element and passes each child to a per-entry check; messages accumulate in an instance list that
 * is returned by reference. The collected file names are read afterwards through getLokaceFiles,
 * so that list stays empty until the check has run.
 */
using System;
using System.Collections.Generic;

using System.Xml;

namespace TextBAG.app.pack.kontrolaChybXmlElementu
{
    /// <summary>
    /// Třída na kontrolu list_locations.xml
    /// </summary>
    class XmlKontrola_list_locations
    {
        /// <summary>
        /// Joined directly with "game/", the game folder and the fixed file name, with no separator
        /// added.
        /// </summary>
        private string appPath = System.AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Accumulator shared by the entry checks and by the KontrolaAtributu instance given it. It
        /// is never cleared, so running the check twice on one object keeps the earlier messages.
        /// </summary>
        private List<string> nalezeneChyby = new List<string>();

        /// <summary>
        /// Holds the 'file' values of entries whose 'file' attribute is not blank, in document
        /// order; duplicates are kept.
        /// </summary>
        private List<string> lokaceFiles = new List<string>();

        /// <summary>
        /// Kontrola chyb v Xml souboru list_locations.xml
        /// </summary>
        /// <returns>Chyby v xml souboru list_locations.xml</returns>
        public List<string> kontrola_list_locations(string gameDir)
        {
            // A missing or malformed file makes the load throw rather than adding a message.
            XmlReader reader = new XmlTextReader(appPath + @"game/" + gameDir + @"/list_locations.xml");

            XmlDocument dokument = new XmlDocument();
            using (reader)
            {
                dokument.Load(reader);
            }

            // The first 'locationList' anywhere in the document is used; without one, a single
            // message is returned and no entries are checked.
            XmlNodeList nody = dokument.GetElementsByTagName("locationList");
            if (nody.Count == 0)
            {
                nalezeneChyby.Add("kořenový element 'locationList' nebyl nalezen v list_locations.xml - kontrola tohoto souboru byla přerušena");
                return nalezeneChyby;
            }
            XmlNode locationList = nody.Item(0);

            foreach (XmlNode nod in locationList)
            {
                kontrolaChyb_list_locations(nod, "list_locations.xml");
            }

            return nalezeneChyby;
        }

        private void kontrolaChyb_list_locations(XmlNode nod, string cesta)
        {
            //jméno elementu
            if (nod.LocalName != "location")
            {
                nalezeneChyby.Add("Nalezen neznámý element (elementy musí mít jméno 'location') v " + cesta);
            }
            else
            {
                // An entry must have no content: any child element or non-blank text inside
                // 'location' is reported, and then its attributes are not checked.
                if (nod.InnerXml.Trim().Length != 0)
                {
                    nalezeneChyby.Add("Element 'location' obsahuje nepovolený kód v " + cesta);
                }
                else
                {
                    //povolené atributy elementu 'location'
                    KontrolaAtributu kontrolaAtributu = new KontrolaAtributu(nalezeneChyby);
                    // Unlike the details checker, this call passes the path instead of an empty
                    // string. When the four names are accepted, id, name and file are each tested
                    // for blank text after trimming; defaultMoves gets no such test.
                    if (!kontrolaAtributu.kontrolaAtributu(new string[] { "id", "name", "file", "defaultMoves" }, nod, cesta, true))
                    {
                        nalezeneChyby.Add("Element 'location' obsahuje neznámé atributy v " + cesta);
                    }
                    else
                    {
                        //kontrola atributu 'id'
                        if (nod.Attributes.GetNamedItem("id").InnerText.Trim().Length == 0)
                        {
                            nalezeneChyby.Add("Element 'location' obsahuje prázdný atribut 'id' v " + cesta);
                        }

                        //kontrola atributu 'name'
                        if (nod.Attributes.GetNamedItem("name").InnerText.Trim().Length == 0)
                        {
                            nalezeneChyby.Add("Element 'location' obsahuje prázdný atribut 'name' v " + cesta);
                        }

                        //kontrola atributu 'file'
                        if (nod.Attributes.GetNamedItem("file").InnerText.Trim().Length == 0)
                        {
                            nalezeneChyby.Add("Element 'location' obsahuje prázdný atribut 'file' v " + cesta);
                        }
                        else
                        {
                            // The untrimmed text is stored, so file=" a.xml" keeps its leading
                            // space even though the blank test trimmed it.
                            lokaceFiles.Add(nod.Attributes.GetNamedItem("file").InnerText);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Vrátí seznam odkazů na soubory s lokacemi
        /// </summary>
        public List<string> getLokaceFiles()
        {
            // Returns the live list, not a copy, so the caller sees anything added by later checks
            // on the same object.
            return lokaceFiles;
        }

    }
}
