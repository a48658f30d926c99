/*
 * Wraps a building id that also serves as its BuildingType value.
 */
namespace bralania.god.manor {

    public class BuildingInfo {
        private int id;
        public BuildingInfo(int id) {
            this.id = id;
        }
        public int GetID() {
            return id;
        }
        /// <summary>
        /// A plain cast, so the id must equal an enum member's value.
        /// </summary>
        public BuildingType GetBuildingType()
        {
            return (BuildingType)id;
        }

    }



}
