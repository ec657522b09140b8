/*
 * Turns a 'conditionSet' or 'conditionCheck' XML element into a Condition. zjistiCondition picks
 * the condition type from the element name and asks zjistiConditionHodnoty for an object id, a
 * value and an object-type string taken from the attributes. Any other node yields null, with a
 * console message unless it is a text node.
 */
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
        
        public Condition zjistiCondition(XmlNode nodCondition)
        {
            // A type of 0 stands for a node with neither condition name, and it is what leads to
            // the null branch below.
            int type = 0;

            //conditionSet
            if (nodCondition.Name == "conditionSet")
            {
                //přirazení id typu condition
                type = Condition.CONDITION_TYPE_SET;
            }
            //conditionCheck
            else if (nodCondition.Name == "conditionCheck")
            {
                //přirazení id typu condition
                type = Condition.CONDITION_TYPE_CHECK;
            }

            //se jednná o condition
            if (type != 0)
            {
                // hodnoty holds the id, the value and the object type, in that order, matching the
                // last three arguments of the Condition constructor.
                string[] hodnoty = zjistiConditionHodnoty(nodCondition.Attributes);
                return new Condition(type, hodnoty[0], hodnoty[1], hodnoty[2]);
            }
            else
            {
                // Text nodes between elements are expected and skipped silently; only other names
                // print the error.
                if (nodCondition.Name != "#text")
                {
                    System.Console.WriteLine("CHYBA: conditionType nerozpoznáno");
                }
                return null;
            }
        }

        /// <summary>
        /// Scans the attributes in document order and returns on the first one whose name is a key.
        /// Because actionCounterId is not a key, the count attribute decides which counter kind
        /// applies. Example: actionCounterId="c1" actionCounterCountsMin="3" skips actionCounterId,
        /// then matches actionCounterCountsMin and returns {"c1", "3", COUNTER_MIN}.
        /// </summary>
        private string[] zjistiConditionHodnoty(XmlAttributeCollection atributy)
        {
            //zjištění typu condition a jeho hodnot
            for (int attr = 0; attr < atributy.Count; attr++)
            {
                if (atributy[attr].Name == "pointId")
                {
                    return new string[]{atributy.GetNamedItem("pointId").Value,
                         atributy.GetNamedItem("value").Value,
                         Condition.CONDITION_OBJECT_TYPE_POINT};
                }
                else if (atributy[attr].Name == "moveableThingId")
                {
                    return new string[]{atributy.GetNamedItem("moveableThingId").Value,
                         atributy.GetNamedItem("moveableThingLocation").Value,
                         Condition.CONDITION_OBJECT_TYPE_MOVEABLE_THING};
                }
                else if (atributy[attr].Name == "immoveableThingId")
                {
                    return new string[]{atributy.GetNamedItem("immoveableThingId").Value,
                         atributy.GetNamedItem("immoveableThingLocation").Value,
                         Condition.CONDITION_OBJECT_TYPE_IMMOVEABLE_THING};
                }
                else if (atributy[attr].Name == "personId")
                {
                    return new string[]{atributy.GetNamedItem("personId").Value,
                         atributy.GetNamedItem("personLocation").Value,
                         Condition.CONDITION_OBJECT_TYPE_PERSON};
                }
                else if (atributy[attr].Name == "actionCounterCounts")
                {
                    return new string[]{atributy.GetNamedItem("actionCounterId").Value,
                         atributy.GetNamedItem("actionCounterCounts").Value,
                         Condition.CONDITION_OBJECT_TYPE_COUNTER};
                }
                else if (atributy[attr].Name == "actionCounterCountsMin")
                {
                    return new string[]{atributy.GetNamedItem("actionCounterId").Value,
                         atributy.GetNamedItem("actionCounterCountsMin").Value,
                         Condition.CONDITION_OBJECT_TYPE_COUNTER_MIN};
                }
                else if (atributy[attr].Name == "actionCounterCountsMax")
                {
                    return new string[]{atributy.GetNamedItem("actionCounterId").Value,
                         atributy.GetNamedItem("actionCounterCountsMax").Value,
                         Condition.CONDITION_OBJECT_TYPE_COUNTER_MAX};
                }
                else if (atributy[attr].Name == "locationMoveAdd")
                {
                    // locationId is not a key, so the kind is decided by locationMoveAdd;
                    // locationId then supplies the id.
                    return new string[]{atributy.GetNamedItem("locationId").Value,
                         atributy.GetNamedItem("locationMoveAdd").Value,
                         Condition.CONDITION_OBJECT_TYPE_LOCATION_ADD};
                }
                else if (atributy[attr].Name == "locationChange")
                {
                    // Single-attribute kinds carry only an id, so the value slot is null.
                    return new string[]{atributy.GetNamedItem("locationChange").Value,
                         null,
                         Condition.CONDITION_OBJECT_TYPE_LOCATION_CHANGE_ACTUAL_LOCATION};
                }
                else if (atributy[attr].Name == "movie")
                {
                    return new string[]{atributy.GetNamedItem("movie").Value,
                         null,
                         Condition.CONDITION_OBJECT_TYPE_MOVIE};
                }
                else if (atributy[attr].Name == "game")
                {
                    return new string[]{atributy.GetNamedItem("game").Value,
                         null,
                         Condition.CONDITION_OBJECT_TYPE_GAME_END};
                }
            }

            // Reached when no attribute is a key, including an element with no attributes at all;
            // the caller then gets null.
            System.Console.WriteLine("CHYBA: Nepodařilo se zjistit hodnoty condition.");
            return null;
        }
    }
}
