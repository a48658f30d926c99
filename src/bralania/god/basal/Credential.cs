/*
 * Opaque credential with no data; instances come only from the static Create factory.
 */
namespace bralania.god.basal {

        public class Credential {

                private Credential() {
                }

                public static Credential Create() {
                        return new Credential();
                }

        }
}
