/*
 * Models one game location: its id, its name, the ids of locations reachable from it, and separate
 * GameAction lists for description, speaking, giving, looking, using and special actions. Every
 * getter hands out the live list, and each setter swaps in the caller's list, so changes made
 * through either reference show up in the location.
 */
using System;
using System.Collections.Generic;


namespace Text_BAG.app.data
{
    class Location
    {
        private String locationId;
        private String locationName;

        private List<String> locationMoves = new List<String>();

        private List<GameAction> description = new List<GameAction>();
        private List<GameAction> speak = new List<GameAction>();
        private List<GameAction> give = new List<GameAction>();
        private List<GameAction> look = new List<GameAction>();
        private List<GameAction> use = new List<GameAction>();
        private List<GameAction> specialAction = new List<GameAction>();

        public Location(String locationId, String locationName, String locationDefaultMoves)
        {
            this.locationId = locationId;
            this.locationName = locationName;

            // The default moves arrive as one string split on '|'. "hall|cellar" gives two moves,
            // "" gives none, and a doubled separator such as "a||b" adds an empty entry; a null
            // string throws on Length.
            if (locationDefaultMoves.Length > 0){
                String[] moves = locationDefaultMoves.Split('|');
                locationMoves.AddRange(moves);
            }
        }

        /// <summary>
        /// Clears and refills the existing list instead of replacing it, so a list obtained earlier
        /// from getLocationMoves sees the new moves.
        /// </summary>
        public void nastavAllNewLocationMoves(String[] moves) {
            locationMoves.Clear();
            locationMoves.AddRange(moves);
        }

        public void setUses(List<GameAction> use) {
            this.use = use;
        }

        public List<GameAction> getUses() {
            return use;
        }

        public void setLooks(List<GameAction> look) {
            this.look = look;
        }

        public List<GameAction> getLooks() {
            return look;
        }

        public void setGives(List<GameAction> give) {
            this.give = give;
        }

        public List<GameAction> getGives() {
            return give;
        }

        public void setSpeaks(List<GameAction> speak) {
            this.speak = speak;
        }

        public List<GameAction> getSpeaks() {
            return speak;
        }

        public void setDescriptions(List<GameAction> description){
            this.description = description;
        }

        public List<GameAction> getDescriptions()
        {
            return description;
        }

        public String getLocationId() {
            return locationId;
        }

        public String getLocationName(){
            return locationName;
        }

        public List<String> getLocationMoves(){
            return locationMoves;
        }

        /// <summary>
        /// Adds without checking for duplicates, so the same id can appear more than once.
        /// </summary>
        public void pridejLocationMove(String newLocationId)
        {
            locationMoves.Add(newLocationId);
        }

        public void setSpecialActions(List<GameAction> specialAction) {
            this.specialAction = specialAction;
        }

        public List<GameAction> getSpecialActions() {
            return specialAction;
        }
    }
}
