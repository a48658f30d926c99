/*
 * Handles the server's reply to the trial classify request by rebuilding TrialOwner's trial list
 * and raising onChangedTrialDomain.
 */
using bralania.god.basal;
using bralania.god.server;
using dto;
namespace bralania.god.trial {
    class TrialSOHandler : SOHandler {
        protected override void OnInit() {
            AddListen(TrialService.OPERATION_ID_GetTrialClassifyInfo, this.GetTrialClassifyInfoHandler, SOListenType.SUCCEED);
        }

        private void GetTrialClassifyInfoHandler(GodResponse response) {

            if (response.Succeed) {
                TrialInfoDTO data = response.GetDTO<TrialInfoDTO>();

                TrialOwner owner = God.GetDomain<TrialOwner>();

                if (owner.GetTrialList().Count > 0) {
                    // Old trials are cleared first, so the owner holds only the classify just
                    // received.
                    owner.ClearTrialMap();
                }

                foreach (TrialDTO tDTO in data.trialList) {
                    TrialInfo info = new TrialInfo();
                    info.ItemID = tDTO.itemID;
                    info.Open = tDTO.open;
                    info.RemainTimes = tDTO.remainTimes;
                    // Every trial takes its classify from the response itself, not from its own
                    // entry.
                    info.Classify = (TrialClassify)data.classify;
                    info.TrialLevelType = (TrialLevel)tDTO.level;
                    info.SetSpaceTime(tDTO.spaceTime);

                    owner.UpdateTrial(info);
                }

                // Raised with null args only after all trials are stored, so listeners see the
                // full list.
                TrialEventsEx.GetTrialEvents(God.Context).onChangedTrialDomain.Trigger(this, null);
            }

        }

    }
}
