/*
 * Pairs a condition id that is fixed at construction with a value that can be changed later;
 * ToString shows only the id.
 */
using System;

namespace Text_BAG.app.data {
    class SplnenaCondition {
        private String conditionId;
        private String conditionValue;

        public SplnenaCondition(String conditionId, String conditionValue) {
            this.conditionId = conditionId;
            this.conditionValue = conditionValue;
        }

        public String getConditionId() {
            return conditionId;
        }

        public String getConditionValue(){
            return conditionValue;
        }

        public void setConditionValue(String value) {
            conditionValue = value;
        }

        public override String ToString() {
            return conditionId;
        }
    }
}
