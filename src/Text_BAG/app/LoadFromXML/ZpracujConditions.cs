using System;

using System.Xml;

using Text_BAG.app.data;


namespace Text_BAG.app.LoadFromXML
{
    /// <summary>
    /// Zpracování conditions z Xml dokumentu
    /// </summary>
    class ZpracujConditions
    {
        
        /// <summary>
        /// Turns one conditionSet or conditionCheck node into a Condition; returns null for text
        /// and unknown nodes.
        /// </summary>
        public Condition zjistiCondition(XmlNode nodCondition)
        {
            // 1 is conditionSet, 2 is conditionCheck, 0 means neither.
            int type = 0;

            //conditionSet
            if (nodCondition.Name == "conditionSet")
            {
                //přirazení id typu condition
                type = 1;
            }
            //conditionCheck
            else if (nodCondition.Name == "conditionCheck")
            {
                //přirazení id typu condition
                type = 2;
            }

            //se jednná o condition
            if (type != 0)
            {
                string[] hodnoty = zjistiConditionHodnoty(nodCondition.Attributes);
                // Throws if no known attribute was found, because the values array is then null.
                return new Condition(type, hodnoty[0], hodnoty[1], hodnoty[2]);
            }
            else
            {
                // Whitespace text between elements is expected and skipped silently.
                if (nodCondition.Name != "#text")
                {
                    System.Console.WriteLine("CHYBA: conditionType nerozpoznáno");
                }
                return null;
            }
        }

        /// <summary>
        /// Returns id, value and a kind code as text, e.g. pointId="p1" value="3" gives
        /// {"p1","3","1"}.
        /// </summary>
        private string[] zjistiConditionHodnoty(XmlAttributeCollection atributy)
        {
            //zjištění typu condition a jeho hodnot
            for (int attr = 0; attr < atributy.Count; attr++)
            {
                // The first attribute with a known name decides the kind, so attribute order in
                // the XML matters; 'actionCounterId' alone is not matched, its partner attribute
                // is.
                if (atributy[attr].Name == "pointId")
                {
                    // A missing partner attribute makes GetNamedItem return null and this line
                    // throw.
                    return new string[]{atributy.GetNamedItem("pointId").Value,
                         atributy.GetNamedItem("value").Value,
                         "1"};
                }
                else if (atributy[attr].Name == "moveableThingId")
                {
                    return new string[]{atributy.GetNamedItem("moveableThingId").Value,
                         atributy.GetNamedItem("moveableThingLocation").Value,
                         "2"};
                }
                else if (atributy[attr].Name == "immoveableThingId")
                {
                    return new string[]{atributy.GetNamedItem("immoveableThingId").Value,
                         atributy.GetNamedItem("immoveableThingLocation").Value,
                         "3"};
                }
                else if (atributy[attr].Name == "personId")
                {
                    return new string[]{atributy.GetNamedItem("personId").Value,
                         atributy.GetNamedItem("personLocation").Value,
                         "4"};
                }
                else if (atributy[attr].Name == "actionCounterCounts")
                {
                    return new string[]{atributy.GetNamedItem("actionCounterId").Value,
                         atributy.GetNamedItem("actionCounterCounts").Value,
                         "5"};
                }
                else if (atributy[attr].Name == "actionCounterCountsMin")
                {
                    return new string[]{atributy.GetNamedItem("actionCounterId").Value,
                         atributy.GetNamedItem("actionCounterCountsMin").Value,
                         "6" };
                }
                else if (atributy[attr].Name == "actionCounterCountsMax")
                {
                    return new string[]{atributy.GetNamedItem("actionCounterId").Value,
                         atributy.GetNamedItem("actionCounterCountsMax").Value,
                         "7" };
                }
                else if (atributy[attr].Name == "locationMoveAdd")
                {
                    return new string[]{atributy.GetNamedItem("locationId").Value,
                         atributy.GetNamedItem("locationMoveAdd").Value,
                         "8"};
                }
                else if (atributy[attr].Name == "locationChange")
                {
                    // Kinds 9 to 11 carry a single value; the second slot is null.
                    return new string[]{atributy.GetNamedItem("locationChange").Value,
                         null,
                         "9"};
                }
                else if (atributy[attr].Name == "movie")
                {
                    return new string[]{atributy.GetNamedItem("movie").Value,
                         null,
                         "10"};
                }
                else if (atributy[attr].Name == "game")
                {
                    return new string[]{atributy.GetNamedItem("game").Value,
                         null,
                         "11"};
                }
            }

            System.Console.WriteLine("CHYBA: Nepodařilo se zjistit hodnoty condition.");
            return null;
        }
    }
}
