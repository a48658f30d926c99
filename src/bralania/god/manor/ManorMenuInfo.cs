/*
 * Wraps a ManorMenuType and exposes it as the enum and as an integer ID.
 */
namespace bralania.god.manor {
    public class ManorMenuInfo {
        private ManorMenuType type;
        public ManorMenuInfo(ManorMenuType type)
        {
            this.type = type;
        }
        /// <summary>
        /// The ID is the enum member's numeric value.
        /// </summary>
        public int GetID() {
            return (int)type;
        }
        public ManorMenuType GetManorMenuType()
        {
            return type;
        }

    }

}
