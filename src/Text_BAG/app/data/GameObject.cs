/*
 * Describes one game object, such as a location, person, thing or special action, by id, name,
 * type code and location value. Depending on which of three constructors built it, it also holds a
 * file name or special-action lists. Fields a constructor does not take stay null, and setters can
 * change every field except the type.
 */
using System;
using System.Collections.Generic;

namespace Text_BAG.app.data {
    class GameObject {

        /// <summary>
        /// Type codes stored in objektType; nothing here checks that a passed value is one of them.
        /// </summary>
        public const int OBJEKT_TYPE_LOCATION = 1;
        public const int OBJEKT_TYPE_MOVEABLE_THING = 2;
        public const int OBJEKT_TYPE_IMMOVEABLE_THING = 3;
        public const int OBJEKT_TYPE_PERSON = 4;
        public const int OBJEKT_TYPE_SPECIAL_ACTION = 5;

        private String objektName;
        private String objektId;
        private String file;
        private String objektLocation;
        private int objektType;
        private List<String> listNecessaryThings;
        private List<Condition> listConditions;

        public GameObject(String objektId,String objektName,String objektDefaultLocation,int objektType) {
            this.objektId = objektId;
            this.objektName = objektName;
            this.objektLocation = objektDefaultLocation;
            this.objektType = objektType;
        }

        /// <summary>
        /// The list loader uses this constructor for locations, and the location detail loader
        /// later looks up the file by getFile.
        /// </summary>
        public GameObject(String objektId, String objektName, String file, String objektDefaultLocation, int objektType) {
            this.objektId = objektId;
            this.objektName = objektName;
            this.file = file;
            this.objektLocation = objektDefaultLocation;
            this.objektType = objektType;
        }

        /// <summary>
        /// Used for special actions; both lists are stored as given, and the getters return them,
        /// so later changes through either reference show in the object.
        /// </summary>
        public GameObject(String objektId, String objektName,List<String> listNecessaryThings,List<Condition> listSpecialActionsConditions, String objektDefaultLocation, int objektType) {
            this.objektId = objektId;
            this.objektName = objektName;
            this.objektLocation = objektDefaultLocation;
            this.listNecessaryThings = listNecessaryThings;
            this.listConditions = listSpecialActionsConditions;
            this.objektType = objektType;
        }

        public int getObjectType() {
            return objektType;
        }

        public String getObjektName() {
            return objektName;
        }

        public void setObjektName(String name) {
            this.objektName = name;
        }

        public String getObjektId() {
            return objektId;
        }

        public void setObjektId(String id) {
            this.objektId = id;
        }

        public String getObjektLocation() {
            return objektLocation;
        }

        public void setObjektLocation(String location) {
            this.objektLocation = location;
        }

        public List<String> getListNecessaryThingsId() {
            return listNecessaryThings;
        }

        public void setListNecessaryThingsId(List<String> necessaryThings) {
            this.listNecessaryThings = necessaryThings;
        }

        public List<Condition> getListConditions() {
            return listConditions;
        }

        public void setListConditions(List<Condition> conditions) {
            this.listConditions = conditions;
        }

        public String getFile() {
            return file;
        }

        public void setFile(String file) {
            this.file = file;
        }
        /// <summary>
        /// Returns the name in upper case using the current culture; a null name makes ToUpper
        /// throw NullReferenceException.
        /// </summary>
        public override String ToString() {
            return this.objektName.ToUpper();
        }
    }
}
