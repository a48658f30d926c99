/*
 * Hands out process-wide increasing integer ids, starting at 1.
 */
namespace bralania.god.battlestage {
    public static class StageElementID {

        private static int lastID = 0;

        public static int NewID() {
            return lastID += 1;
        }

    }
}
