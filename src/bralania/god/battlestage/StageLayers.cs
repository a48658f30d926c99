/*
 * Gives each StageLayer a z depth and indexes the avatar layers by grid position. The static
 * constructor walks the enum values in the order Enums.GetValues returns them and assigns z 0, -1,
 * -2 and so on, so later layers get a smaller z. Values from 30000 to 39999 are avatar layers.
 * Their hundreds part picks a position from POS_LIST, and their last two digits choose the behind,
 * on or in-front map.
 */
using bralania.core;
using System.Collections.Generic;

namespace bralania.god.battlestage {
    public static class StageLayers {

        /// <summary>
        /// Twelve positions, three rows of four columns, indexed by a layer's row part minus 1.
        /// </summary>
        private static readonly Position[] POS_LIST = {Position.Get(-1,-3), Position.Get(-1,-2), Position.Get(-1,-1), Position.Get(-1,0), Position.Get(0,-3), Position.Get(0,-2), Position.Get(0,-1), Position.Get(0,0), Position.Get(1,-3), Position.Get(1,-2), Position.Get(1,-1), Position.Get(1,0)};

        private static readonly Dictionary<StageLayer, float> LAYER_Z_MAP;
        private static readonly Dictionary<Position, StageLayer> AVATAR_LAYER_MAP_1;
        private static readonly Dictionary<Position, StageLayer> AVATAR_LAYER_MAP_2;
        private static readonly Dictionary<Position, StageLayer> AVATAR_LAYER_MAP_3;

        static StageLayers() {
            LAYER_Z_MAP = new Dictionary<StageLayer, float>();
            AVATAR_LAYER_MAP_1 = new Dictionary<Position, StageLayer>();
            AVATAR_LAYER_MAP_2 = new Dictionary<Position, StageLayer>();
            AVATAR_LAYER_MAP_3 = new Dictionary<Position, StageLayer>();
            float z = 0f;
            foreach (StageLayer layer in Enums.GetValues<StageLayer>()) {
                LAYER_Z_MAP[layer] = z;
                z -= 1;
                int value = (int)layer;
                if (value / 10000 == 3) {
                    // Example: value 30502 gives row 5 and col 2, so POS_LIST[4], Position (0,-3),
                    // maps to this layer in AVATAR_LAYER_MAP_2.
                    int row = (value / 100) % 100;
                    int col = value % 100;
                    Position pos = POS_LIST[row - 1];
                    if (col == 1) {
                        AVATAR_LAYER_MAP_1[pos] = layer;
                    } else if (col == 2) {
                        AVATAR_LAYER_MAP_2[pos] = layer;
                    } else if (col == 3) {
                        AVATAR_LAYER_MAP_3[pos] = layer;
                    }
                }
            }
        }

        public static float GetZ(this StageLayer self) {
            return LAYER_Z_MAP[self];
        }

        public static StageLayer GetBehindAvatarLayer(Position pos) {
            // Throws KeyNotFoundException for a position that has no avatar layer.
            return AVATAR_LAYER_MAP_1[pos];
        }

        public static StageLayer GetAvatarLayer(Position pos) {
            return AVATAR_LAYER_MAP_2[pos];
        }

        public static StageLayer GetFrontAvatarLayer(Position pos) {
            return AVATAR_LAYER_MAP_3[pos];
        }
    }
}
