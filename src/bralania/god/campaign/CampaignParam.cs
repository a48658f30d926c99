namespace bralania.god.campaign
{
    /// <summary>
    /// Which campaign type, chapter and level the campaign views show now.
    /// </summary>
    public class CampaignParam
    {
        public CampaignParam(int itemID, int chapter, CampaignType type)
        {
            this.CurrItemID = itemID;
            this.CurrChapter = chapter;
            this.CurrCampaignType = type;
        }

        public CampaignParam(CampaignLevelsModel model)
            : this(model.ItemID, model.Chapter, model.GetCampaignType())
        {
        }

        public int CurrItemID { get; set; }

        public int CurrChapter { get; set; }

        public CampaignType CurrCampaignType { get; set; }
    }
}
