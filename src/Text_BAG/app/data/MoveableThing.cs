/*
 * Holds a thing's fixed id together with two lists of GameAction objects, which callers fill
 * through setLooks and setUses and read back through the matching getters.
 */
using System;
using System.Collections.Generic;

namespace Text_BAG.app.data
{
    class MoveableThing
    {
        private String thingId;
        /// <summary>
        /// looks and uses stay null until their setters run, and the setters keep the caller's list
        /// reference rather than a copy.
        /// </summary>
        private List<GameAction> looks;
        private List<GameAction> uses;

        public MoveableThing(String thingId)
        {
            this.thingId = thingId;
        }

        public String getThingId()
        {
            return thingId;
        }

        public List<GameAction> getLooks()
        {
            return looks;
        }

        public void setLooks(List<GameAction> looks)
        {
            this.looks = looks;
        }

        public List<GameAction> getUses()
        {
            return uses;
        }

        public void setUses(List<GameAction> uses)
        {
            this.uses = uses;
        }
    }
}
