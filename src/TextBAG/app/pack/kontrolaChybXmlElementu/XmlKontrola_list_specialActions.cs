/*
 * Checks a game's list_specialActions.xml and returns a list of Czech error messages, where an
 * empty list means nothing was found. kontrola_list_specialActions loads the file from the
 * application's game/<gameDir>/ folder, finds the first specialActionList element and passes each
 * of its child nodes to kontrolaChyb_list_specialActions. Every error goes into the single field
 * nalezeneChyby, and the same list is handed to each KontrolaAtributu instance created here. The
 * list is never cleared, so calling the check twice on one instance returns the errors of both
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace TextBAG.app.pack.kontrolaChybXmlElementu
{
    class XmlKontrola_list_specialActions
    {
        //aplikační cesta 
        string appPath = AppDomain.CurrentDomain.BaseDirectory;
        //seznam nalezenych chyb při kontrole
        List<string> nalezeneChyby = new List<string>();

        public List<string> kontrola_list_specialActions(string gameDir)
        {
            XmlTextReader xmlRead = new XmlTextReader(appPath + @"game/" + gameDir + "/list_specialActions.xml");
            // With no resolver, external resources such as a DTD referenced by the file are not
            // fetched while the file is parsed.
            xmlRead.XmlResolver = null;
            XmlDocument document = new XmlDocument();
            // The using block disposes the reader once Load has read the whole file into the
            // in-memory document.
            using (xmlRead)
            {
                document.Load(xmlRead);
            }

            // GetElementsByTagName searches the whole document, so a specialActionList element is
            // found even if it is not the root.
            XmlNodeList objList = document.GetElementsByTagName("specialActionList");

            // If the element is absent, one error is added and no child is checked.
            if (objList.Count == 0)
            {
                nalezeneChyby.Add("kořenový element 'specialActionList' nebyl nalezen v list_specialActions.xml - kontrola tohoto souboru byla přerušena");
                return nalezeneChyby;
            }

            XmlNode specialActionList = objList.Item(0);

            // Each child node is checked, not only element nodes, so a child of any other node
            // type reaches the name check too.
            foreach (XmlNode nod in specialActionList)
            {
                kontrolaChyb_list_specialActions(nod, "list_specialActions.xml");
            }

            return nalezeneChyby;
        }

        private void kontrolaChyb_list_specialActions(XmlNode nod, string cesta)
        {
            // Any child not named specialAction gets one error and nothing inside it is examined.
            if (nod.LocalName != "specialAction")
            {
                nalezeneChyby.Add("Nalezen neznámý element (elementy musí mít jméno 'specialAction') v " + cesta);
                return;
            }

            // The checker gets the same error list, so anything it records joins this file's
            // errors.
            KontrolaAtributu kontrolaAtributu = new KontrolaAtributu(nalezeneChyby);
            // If the attribute check fails, only this generic error is added and the id, name and
            // conditionCheck checks below are skipped for this element.
            if (!kontrolaAtributu.kontrolaAtributu(new String[] { "id", "name", "specialActionDefaultLocation" }, nod, cesta, true))
            {
                nalezeneChyby.Add("Element 'specialAction' obsahuje neznámé atributy v " + cesta);
            }
            else
            {
                // Trim makes an attribute that holds only whitespace count as empty.
                if (nod.Attributes.GetNamedItem("id").InnerText.Trim().Length == 0)
                {
                    nalezeneChyby.Add("Element 'specialAction' obsahuje prázdný atribut 'id' v " + cesta);
                }
                if (nod.Attributes.GetNamedItem("name").InnerText.Trim().Length == 0)
                {
                    nalezeneChyby.Add("Element 'specialAction' obsahuje prázdný atribut 'name' v " + cesta);
                }
                //Kontrola speciálních akcí (condition check)
                foreach (XmlNode nodeTmp in nod)
                {                    
                    // A conditionCheck passes with either necessaryThingId or the pair pointId and
                    // value; the first form is tried first and the second only if it fails.
                    if (nodeTmp.LocalName == "conditionCheck")
                    {
                        Boolean pritomenAtribut = false;
                        KontrolaAtributu kontrolaAtr = new KontrolaAtributu(nalezeneChyby);
                        // An empty path is passed here, so the checker's own messages for
                        // conditionCheck carry no file name.
                        if (kontrolaAtr.kontrolaAtributu("necessaryThingId", nodeTmp, "", true))
                        {
                            pritomenAtribut = true;
                            if (nodeTmp.Attributes.GetNamedItem("necessaryThingId").InnerText.Trim().Length == 0)
                            {
                                nalezeneChyby.Add("Element 'conditionCheck' obsahuje prázdný atribut 'necessaryThingId' v " + cesta);
                            }
                        }
                        else if (kontrolaAtr.kontrolaAtributu(new String[] { "pointId", "value" }, nodeTmp, "", true))
                        {
                            pritomenAtribut = true;
                            // Only pointId is tested for emptiness; an empty value attribute adds
                            // no error.
                            if (nodeTmp.Attributes.GetNamedItem("pointId").InnerText.Trim().Length == 0)
                            {
                                nalezeneChyby.Add("Element 'conditionCheck' obsahuje prázdný atribut 'pointId' v " + cesta);
                            }
                        }
                        // The flag stays false only when both attribute forms were rejected.
                        if (!pritomenAtribut)
                        {
                            nalezeneChyby.Add("Element 'conditionCheck' obsahuje neznámé atributy v " + cesta);
                        }
                    }
                    else
                    {
                        // This adds one error for every child of a specialAction that is not a
                        // conditionCheck.
                        nalezeneChyby.Add("Element 'specialAction' má jediný povolený element 'conditionCheck' v " + cesta);
                    }
                }
            }
        }
    }
}
