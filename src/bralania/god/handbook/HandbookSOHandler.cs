/*
 * Handles successful handbook-info responses from the server. Every item ID in every collected
 * group is recorded on the handbook owner, and then the shared owner-change event is raised with
 * the owner as sender.
 */
using dto;
using bralania.god.basal;
using bralania.god.server;
using UnityEngine;

namespace bralania.god.handbook
{
    internal class HandbookSOHandler : SOHandler
    {
        public HandbookSOHandler()
        {
        }

        protected override void OnInit()
        {
            // Registered with the SUCCEED listen type, so the handler is set up for successful
            // responses.
            AddListen(HandBookService.OPERATION_ID_GetHandBookInfO, HandBookHandler, SOListenType.SUCCEED);

        }

        private void HandBookHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                HandBookDTO dto = response.GetDTO<HandBookDTO>();
                // A null collect list adds nothing, but the change event below is still raised.
                if (dto.collectList != null)
                {
                    foreach (HandBookCollectDTO item in dto.collectList)
                    {
                        foreach (int itemID in item.itemIDList)
                        {
                            GetHandBookOwner().AddHadGeted(itemID);
                        }

                    }
                }

                // The extension methods are called as plain static methods. The owner is passed as
                // sender, with null event arguments.
                HandbookEventsEX.GetOnHandBookOwnerChange(HandbookEventsEX.GetHandbookEvents(God.Context)).Trigger(GetHandBookOwner(), null);



            }

        }


        private HandBookOwner GetHandBookOwner()
        {
            return God.GetDomain<HandBookOwner>();
        }
    }
}
