/*
 * Maps a server result code to a state: 100 is SUCCEED, anything else FAULT.
 */
namespace bralania.god.basal {

        public static class ResultStates {

                public static ResultState ForResult(int result) {
                        return result == 100 ? ResultState.SUCCEED : ResultState.FAULT;
                }

        }

}
