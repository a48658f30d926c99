/*
 * Fixed header bytes used by GodEncoder: the four-byte package sign and the option byte.
 */
namespace bralania.god.basal {

        public sealed class GodNetValues {

                public static readonly byte[] DP_HEARD_SIGN = new byte[] { (byte)'f', (byte)'u', (byte)'n', (byte)'s' };


                public static readonly byte DP_HEARD_OPTION = 0;

        }

}
