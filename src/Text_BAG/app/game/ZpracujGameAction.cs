/*
 * Picks which GameAction applies, given the game's recorded state. getSpravnouGameAction tests the
 * candidates in list order against the stored condition points, the stored counter start values
 * and the current action counter. It returns the first candidate whose check conditions all pass.
 */
using System;
using System.Collections.Generic;
using Text_BAG.app.data;

namespace Text_BAG.app.game
{
    class ZpracujGameAction
    {
        public ZpracujGameAction() { }

        /// <summary>
        /// When no action passes, it writes a warning to the console and returns null, so callers
        /// must handle null. An action with no check conditions always passes and ends the search.
        /// </summary>
        public GameAction getSpravnouGameAction(List<GameAction> listGameActions, List<SplnenaCondition> splneneConditions, List<SplnenaCondition> splneneConditionsCounters, int counterAction) {

            for (int i = 0; i < listGameActions.Count; i++)
            {
                if (kontrolaConditionsCheck(listGameActions[i].getCheckConditions(), splneneConditions, splneneConditionsCounters, counterAction))
                {
                    return listGameActions[i];
                }   
            }

            Console.WriteLine("VAROVÁNÍ: Kontrolovaná GameAction, nesplnila všechny condition. - NEMUSÍ BÝT CHYBA");
            return null;
        }

        private Boolean kontrolaConditionsCheck(List<Condition> conditionsCheck, List<SplnenaCondition> splneneConditions, List<SplnenaCondition> splneneConditionsCounters, int counterAction)
        {
            for (int i = 0; i < conditionsCheck.Count; i++)
            {
                //kontrola všech páru condition a condition value v seznamu splnených pointů
                if (conditionsCheck[i].getConditionObjectType() == Condition.CONDITION_OBJECT_TYPE_POINT)
                {
                    String value = najdiHodnotuSplnenehoPointu(conditionsCheck[i].getConditionObjectId(), splneneConditions);
                    // A point passes when it is not recorded and the wanted value is "", or when
                    // its recorded value equals the wanted value; wanted "open" passes only if the
                    // point holds exactly "open".
                    if ((value != null || conditionsCheck[i].getConditionObjectValue() != "") && !(value == conditionsCheck[i].getConditionObjectValue()))
                    {
                        return false; //hned končím, kontrolovaná game_action nebyla splněna
                    }
                }
                else if (conditionsCheck[i].getConditionObjectType() == Condition.CONDITION_OBJECT_TYPE_COUNTER_MIN)
                {
                    //kontrola condition_value - je větší než hlíadnaná condition_value
                    String value = najdiHodnotuSplnenehoPointu(conditionsCheck[i].getConditionObjectId(), splneneConditionsCounters);
                    // Here the current counter minus the recorded value must not exceed the
                    // condition value: with counterAction 10, stored 4 and limit 5, 6 > 5 fails. A
                    // counter that is not recorded passes, and Int32.Parse throws on non-numeric
                    // values.
                    if (value != null && counterAction - Int32.Parse(value) > Int32.Parse(conditionsCheck[i].getConditionObjectValue()))
                    {
                        return false; //hned končím, kontrolovaná game_action nebyla splněna
                    }
                }
                else if (conditionsCheck[i].getConditionObjectType() == Condition.CONDITION_OBJECT_TYPE_COUNTER_MAX)
                {
                    //kontrola condition_value - je menší než hlíadnaná condition_value
                    String value = najdiHodnotuSplnenehoPointu(conditionsCheck[i].getConditionObjectId(), splneneConditionsCounters);
                    // Here the difference must reach at least the condition value: with
                    // counterAction 10 and stored 4, a value of 8 fails because 6 < 8, while a
                    // value of 6 passes.
                    if (value != null && counterAction - Int32.Parse(value) < Int32.Parse(conditionsCheck[i].getConditionObjectValue()))
                    {
                        return false; //hned končím, kontrolovaná game_action nebyla splněna
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the value of the first entry with the given id, or null when none matches.
        /// </summary>
        private String najdiHodnotuSplnenehoPointu(String idPointu, List<SplnenaCondition> splnenePointy) {
            for(int i = 0; i < splnenePointy.Count; i++){
                if (splnenePointy[i].getConditionId() == idPointu) {
                    return splnenePointy[i].getConditionValue();
                }
            }
            return null;
        }
    }
}
