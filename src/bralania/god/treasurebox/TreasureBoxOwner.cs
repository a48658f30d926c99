/*
 * Keeps one box per type, built and updated from server box DTOs, along with the last opened box
 * type and the award list.
 */
using System.Collections.Generic;
using System.Collections;
using bralania.god.basal;
using dto;
using bralania.god.main;

namespace bralania.god.treasurebox {
    public class TreasureBoxOwner {

        private Dictionary<TreasureBoxType, TreasureBoxImpl> boxMap = new Dictionary<TreasureBoxType, TreasureBoxImpl>();
        public TreasureBoxOwner() {
            this.Awards = new List<Award>();
        }

        public void ChangeBox(TreasureBoxDTO dto) {

            TreasureBoxType type = (TreasureBoxType)dto.boxType;

            TreasureBoxImpl box;

            if (this.boxMap.ContainsKey(type)) {
                box = this.boxMap[type];
            } else {

                // ID and type are fixed when a type is first seen; later DTOs update only the
                // fields below.
                box = new TreasureBoxImpl();
                box.ID = dto.id;
                box.Type = type;
                this.boxMap[type] = box;
            }

            // Each update restarts the box's cooldown countdown.
            box.FreeSpace = dto.freeSpace;
            box.NeedTimes = dto.needTimes;
            box.Cost = ActionResult.Create(dto.cost);
        }

        public ICollection GetBoxList() {
            return this.boxMap.Values;
        }

        public bool HasBox(TreasureBoxType type) {
            return this.boxMap.ContainsKey(type);
        }

        public TreasureBox GetBoxByType(TreasureBoxType type) {

            // Throws if no box of this type has arrived; HasBox can check first.
            return this.boxMap[type];
        }

        public TreasureBoxType OpenBoxType { get; set; }

        public List<Award> Awards { get; private set; }

        public bool HasFree() {

            // Returns true as soon as any single box reports a free open.
            foreach (TreasureBox box in this.GetBoxList()) {
                if (box.HasFree()) {
                    return true;
                }
            }

            return false;
        }
    }
}
