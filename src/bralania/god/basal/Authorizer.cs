/*
 * Defines the contract for obtaining a Credential asynchronously through an InnerServer.
 */
namespace bralania.god.basal {

        public abstract class Authorizer {

                public abstract CResult<Credential> Authorized(InnerServer innerServer, int count);

        }

}
