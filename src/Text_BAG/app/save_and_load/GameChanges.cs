/*
 * Keeps one list of ChangedObject per change kind and records the latest location value for each
 * object. Both pridejObjectChange overloads route to pridejObjektDoListu. That method updates an
 * existing entry with the same object id and change kind, or else appends a new one, so repeated
 * changes to one object overwrite its entry instead of adding another.
 */
using System;
using System.Collections.Generic;
using Text_BAG.app.data;

namespace Text_BAG.app.save_and_load {
    /// <summary>
    ///  Tato trida eviduje veskere zmeny ve hre. Ty se pouzivaji zejmena pro SAVE hry.
    /// </summary>
    class GameChanges {

        public const int CHANGE_LOCATION_MOVES = 1;
        public const int CHANGE_MOVEABLE_THING = 2;
        public const int CHANGE_IMMOVEABLE_THING = 3;
        public const int CHANGE_PERSON = 4;

        private List<ChangedObject> listOfMoveableThings = new List<ChangedObject>();
        private List<ChangedObject> listOfImmoveableThings = new List<ChangedObject>();
        private List<ChangedObject> listOfLocationMoves = new List<ChangedObject>();
        private List<ChangedObject> listOfPersons = new List<ChangedObject>();

        public GameChanges() {
        }

        /// <summary>
        /// An idChange outside the four constants matches no case and is dropped without any
        /// message.
        /// </summary>
        public void pridejObjectChange(String objectId, string objectLocation, int idChange) {
            switch (idChange) {
                case CHANGE_MOVEABLE_THING:
                    pridejObjektDoListu(objectId, objectLocation, idChange, listOfMoveableThings);
                    break;
                case CHANGE_IMMOVEABLE_THING:
                    pridejObjektDoListu(objectId, objectLocation, idChange, listOfImmoveableThings);
                    break;
                case CHANGE_PERSON:
                    pridejObjektDoListu(objectId, objectLocation, idChange, listOfPersons);
                    break;
                case CHANGE_LOCATION_MOVES:
                    pridejObjektDoListu(objectId, objectLocation, idChange, listOfLocationMoves);
                    break;
            }
        }

        /// <summary>
        /// Returns the list itself, so changes made by the caller alter the recorded state.
        /// </summary>
        public List<ChangedObject> getListOfMoveableThings() {
            return listOfMoveableThings;
        }

        public List<ChangedObject> getListOfImmoveableThings() {
            return listOfImmoveableThings;
        }

        public List<ChangedObject> getListOfLocationMoves() {
            return listOfLocationMoves;
        }

        public List<ChangedObject> getListOfPersons() {
            return listOfPersons;
        }

        private void pridejObjektDoListu(String objectId, string objectLocation, int idChange, List<ChangedObject> list) {
            bool nalezeno = false;
            for (int i = 0; i < list.Count; i++) {
                // String == compares by value, so equal ids held in different string instances
                // still match.
                if ((list[i].getObjectId() == objectId) && (list[i].getIdChange() == idChange)) {
                    list[i].setObjectLocation(objectLocation);
                    nalezeno = true;
                    break;
                }
            }
            if (!nalezeno) {
                list.Add(new ChangedObject(objectId, objectLocation, idChange));
            }
        }

        /// <summary>
        /// Handles only CHANGE_LOCATION_MOVES and ignores other kinds. Items are joined with | in
        /// list order, so L1, L2, L3 give "L1|L2|L3". An empty list gives an empty string, which
        /// still replaces any earlier entry for the object.
        /// </summary>
        public void pridejObjectChange(String objectId, List<String> objectLocation, int idChange) {
            String location;
            switch (idChange) {
                case CHANGE_LOCATION_MOVES:
                    location = "";
                    for (int i = 0; i < objectLocation.Count;i++ ) {
                        // Every item but the first gets a leading "|", even after an empty item.
                        if (i == 0) {
                            location = location + objectLocation[i];
                        } else {
                            location = location + "|" + objectLocation[i];
                        }
                    }
                    pridejObjektDoListu(objectId, location, idChange, listOfLocationMoves);
                    break;
            }
        }
    }
}
