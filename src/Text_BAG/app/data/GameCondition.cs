/*
 * Base for game objects guarded by conditions. A subclass fills the conditions list, and the
 * getters split it by condition type into checks and sets, keeping the original order.
 */
using System.Collections.Generic;

namespace Text_BAG.app.data
{
    abstract class GameCondition
    {
        protected List<Condition> conditions;

        public List<Condition> getAllConditions() {
            return conditions;
        }

        /// <summary>
        /// Builds a new list on each call, so callers may change it without touching conditions.
        /// conditions must already be set, because a null list throws here.
        /// </summary>
        public List<Condition> getCheckConditions() {
            List<Condition> checkConditions = new List<Condition>();

            for (int i = 0; i < conditions.Count; i++) {
                if(conditions[i].getConditionType() == Condition.CONDITION_TYPE_CHECK){
                    checkConditions.Add(conditions[i]);
                }
            }

            return checkConditions;
        }

        public List<Condition> getSetConditions() {
            List<Condition> setConditions = new List<Condition>();

            for (int i = 0; i < conditions.Count; i++)
            {
                if (conditions[i].getConditionType() == Condition.CONDITION_TYPE_SET)
                {
                    setConditions.Add(conditions[i]);
                }
            }

            return setConditions;
        }
    }
}
