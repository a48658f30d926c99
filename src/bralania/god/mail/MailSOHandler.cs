/*
 * Turns mail server responses into client state. The get-list, read and gain-appendix responses
 * each carry a whole MailBoxDTO, and each one replaces the mailbox in MailOwner. The new-mail flag
 * is cleared, the owner is emptied, a Mail is built from every DTO and the mail-owner change event
 * fires. The gain-all response carries its mailbox plus an award list, which is shown as a goods
 * reward after the mailbox is rebuilt.
 */
using System.Collections.Generic;
using bralania.god.basal;
using dto;
using bralania.god.common;

namespace bralania.god.mail
{
    class MailSOHandler : SOHandler
    {
        protected override void OnInit()
        {

            AddListen(server.MailService.OPERATION_ID_GetMailList, MailBoxRequestHandler, SOListenType.SUCCEED);
            AddListen(server.MailService.OPERATION_ID_ReadMail, MailBoxRequestHandler, SOListenType.SUCCEED);
            AddListen(server.MailService.OPERATION_ID_GainAppendix, MailBoxRequestHandler, SOListenType.SUCCEED);
            AddListen(server.MailService.OPERATION_ID_GainAllAppendix, GainAllAppendixHandler, SOListenType.SUCCEED);

        }

        private void MailBoxRequestHandler(GodResponse response)
        {
            if (response.Succeed)
            {
                MailBoxDTO mailBoxDto = response.GetDTO<MailBoxDTO>();
                MailBoxDTOHandler(mailBoxDto);
            }
        }

        private void MailBoxDTOHandler(MailBoxDTO dto)
        {
            DomainUtil.MailOwner.NewMail = false;
            // Clearing before adding makes each response a full snapshot. A null mailList leaves
            // the box empty but still fires the change event.
            GetMailOwner().Clear();
            if(dto.mailList!=null)
            {
            foreach (MailDTO mailDto in dto.mailList)
            {
                Mail mail = new Mail();
                mail.MailID = mailDto.mailID;
                // contentType and mailState are cast straight to the enums, so their numeric
                // values must match the enum values.
                mail.ContentType = (TextContentType)mailDto.contentType;
                mail.Title = mailDto.title;
                mail.Content = mailDto.content;
                mail.MailStatus = (MailStatus)mailDto.mailState;
                mail.SendTime = mailDto.time;
                mail.ExistTime = mailDto.existTime;
                mail.IsGained = mailDto.gained;
                mail.Appendix = AwardList.Create(mailDto.appendix);
                // Parameters come from the DTO's attribute list together with mail.GetModel(),
                // after the other fields are set.
                mail.ParamList = GetMailParamList(mailDto.attributeList, mail);

                GetMailOwner().AddMail(mail);
            }
            }
            God.Context.GetMailEvents().GetOnMailOwnerChange().Trigger(this,null);
        }

        private void GainAllAppendixHandler(GodResponse response)
        {
            if(response.Succeed)
            {
                GainAllMailResultDTO gainAllMailResultDto = response.GetDTO<GainAllMailResultDTO>();
                MailBoxDTOHandler(gainAllMailResultDto.mailBox);
                MissionUtil.ShowGoodsReward(new AwardPack(AwardList.Create(gainAllMailResultDto.awardList).GetAwardList()));
            }
        }

        private List<object> GetMailParamList(List<TextAttributeDTO> attrDTOList, Mail mail)
        {
            return TextAttributeProcessor.GetShowParamStrList(attrDTOList, mail.GetModel());
        }

        private MailOwner GetMailOwner()
        {
            return God.GetDomain<MailOwner>();
        }
    }
}
