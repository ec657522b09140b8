/*
 * Holds one game action: its text, the ids of up to two objects it involves, and the inherited
 * conditions that decide when it applies and what it sets.
 */
using System;
using System.Collections.Generic;

namespace Text_BAG.app.data
{
    class GameAction : GameCondition
    {
        private String akceText;
        private String idPrvnihoObjektu;
        private String idDruhehoObjektu;

        public GameAction(String akceText, String idPrvnihoObjektu, String idDruhehoObjektu, List<Condition> conditions)
        {
            this.akceText = akceText;
            this.idPrvnihoObjektu = idPrvnihoObjektu;
            this.idDruhehoObjektu = idDruhehoObjektu;

            // The list is stored as given, so later changes the caller makes to it show through
            // the getters.
            this.conditions = conditions;
        }

        public String getIdPrvnihoObjektu() {
            return idPrvnihoObjektu;
        }

        public String getIdDruhehoObjektu()
        {
            return idDruhehoObjektu;
        }

        public String getText() {
            return akceText;
        }
    }
}
