/*
 * Orders the send-queue integer keys ascending, so the smallest key comes first: highest priority,
 * then lowest ID. INS is the shared instance.
 */
using System.Collections.Generic;

namespace bralania.god.basal {

        internal class RequestComparer : IComparer<int> {

                private RequestComparer() {
                }

                public static readonly RequestComparer INS = new RequestComparer();

                public int Compare(int x, int y) {
                        return x - y;
                }

        }

}
