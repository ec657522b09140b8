/*
 * Holds one quest condition: whether it sets or checks something, the id and value of the object
 * it concerns, and a string code for the object's kind. The constants give the allowed condition
 * types and the kind codes "1" to "11". The values are set once in the constructor and are only
 * read afterward through getters.
 */
using System;

namespace Text_BAG.app.data
{
    class Condition
    {
        //typ condition - set a check
        public const int CONDITION_TYPE_SET = 1;
        /// <summary>
        /// The constants CONDITION_TYPE_SET and CONDITION_TYPE_CHECK are the values expected in
        /// conditionType.
        /// </summary>
        public const int CONDITION_TYPE_CHECK = 2;

        //status pro objekt condition - quest
        public const string CONDITION_OBJECT_TYPE_POINT = "1";
        /// <summary>
        /// The kind codes are strings rather than ints, so comparisons against them must use the
        /// string form, e.g. "2".
        /// </summary>
        public const string CONDITION_OBJECT_TYPE_MOVEABLE_THING = "2";
        public const string CONDITION_OBJECT_TYPE_IMMOVEABLE_THING = "3";
        public const string CONDITION_OBJECT_TYPE_PERSON = "4";
        public const string CONDITION_OBJECT_TYPE_COUNTER = "5";
        public const string CONDITION_OBJECT_TYPE_COUNTER_MIN = "6";
        public const string CONDITION_OBJECT_TYPE_COUNTER_MAX = "7";
        public const string CONDITION_OBJECT_TYPE_LOCATION_ADD = "8";
        public const string CONDITION_OBJECT_TYPE_LOCATION_CHANGE_ACTUAL_LOCATION = "9";
        public const string CONDITION_OBJECT_TYPE_MOVIE = "10";
        public const string CONDITION_OBJECT_TYPE_GAME_END = "11";
        
        /// <summary>
        /// The names follow the codes in order, so code "n" sits at index n-1; for example, "10"
        /// maps to index 9, "MOVIE".
        /// </summary>
        public static string[] CONDITION_NAMES = { "POINT", "MOVEABLE THING", "IMMOVEABLE THING", "PERSON", "COUNTER", "COUNTER MIN", "COUNTER MAX", "LOCATION ADD", "CHANGE ACTUAL LLOCATION", "MOVIE", "GAME END" };
        
        private int conditionType;
        private string objectId;
        private string objectValue;
        private string conditionObjectType;

        /// <summary>
        /// The arguments are stored exactly as given; neither the type nor the kind code is checked
        /// against the constants.
        /// </summary>
        public Condition(int conditionType, string objectId, string objectValue, string conditionObjectType)
        {
            this.conditionType = conditionType;
            this.objectId = objectId;
            this.objectValue = objectValue;
            this.conditionObjectType = conditionObjectType;
        }


        //setter and getter
        public int getConditionType()
        {
            return conditionType;
        }

        public string getConditionObjectId()
        {
            return objectId;
        }

        public string getConditionObjectValue()
        {
                return objectValue;
        }

        public String getConditionObjectType()
        {
            return conditionObjectType;
        }
    }
}
