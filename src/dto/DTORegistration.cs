/*
 * Keeps a static two-way lookup between integer DTO IDs and DTO types. Init fills it through
 * RegisterDTOs, and it is then read through GetDTOType, GetDTO_ID and GetDTOTypes. RegisterDTO
 * writes each new pair into both dictionaries together, so either direction resolves to the other.
 * Registering an ID that is already held does nothing when the type matches, and only logs through
 * Unity's Debug.LogError when the type differs. The lookups index the dictionaries directly, so
 * Init has to run before they are used, and an unregistered key throws instead of returning a
 * default.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace dto
{
    /// <summary>
    /// DTOID注册类
    /// </summary>
    public static class DTORegistration
    {
        /// <summary>
        /// Forward map from ID to type. Its key set alone decides whether RegisterDTO treats an ID
        /// as new.
        /// </summary>
        private static Dictionary<int, Type> idTypeMap = new Dictionary<int, Type>();
        /// <summary>
        /// Reverse map from type to ID, written by RegisterDTO in the same step as idTypeMap. Its
        /// keys are what GetDTOTypes hands out.
        /// </summary>
        private static Dictionary<Type, int> typeIDMap = new Dictionary<Type, int>();

        /// <summary>
        /// Adds the pair to both maps when the ID is new. Calling it again with the same ID and the
        /// same type is a no-op, so Init can run more than once without errors or log output. The
        /// same ID with another type keeps the first type and only logs. A type must not be given a
        /// second, different ID, because typeIDMap.Add throws ArgumentException for a type key that
        /// is already present.
        /// </summary>
        public static void RegisterDTO(int DTO_ID, Type DTOType)
        {
            if (!idTypeMap.ContainsKey(DTO_ID))
            {
                idTypeMap.Add(DTO_ID, DTOType);
                typeIDMap.Add(DTOType, DTO_ID);
            }
            else if (idTypeMap[DTO_ID] != DTOType)
            {
                // The message puts the rejected type first and the type already held second. For
                // example, if types A and then B are registered under the same ID, the log shows
                // the ID followed by [B|A].
                Debug.LogError("DTO_ID 重复 -> ID:" + DTO_ID + "@[" + DTOType.Name + "|" + idTypeMap[DTO_ID].Name + "]");
            }
        }

        /// <summary>
        /// Returns typeIDMap's live Keys view, not a snapshot, so it reflects later registrations.
        /// Enumerating it while RegisterDTO adds entries makes the enumerator throw. Dictionary
        /// does not guarantee the order of the types.
        /// </summary>
        public static IEnumerable<Type> GetDTOTypes()
        {
            return typeIDMap.Keys;
        }
        /// <summary>
        /// Reverse lookup through the dictionary indexer. After Init, typeof(DropAwardDTO) gives
        /// 10230700. A type that was never registered raises KeyNotFoundException, and a null type
        /// raises ArgumentNullException.
        /// </summary>
        public static int GetDTO_ID(Type DTOType)
        {
            return typeIDMap[DTOType];
        }
        /// <summary>
        /// Forward lookup for turning a received ID back into a type. After Init,
        /// GetDTOType(10000600) returns typeof(DemandResultDTO), and an ID with no registration
        /// raises KeyNotFoundException.
        /// </summary>
        public static Type GetDTOType(int DTO_ID)
        {
            return idTypeMap[DTO_ID];
        }
        /// <summary>
        /// The only public way to fill the maps. The class has no static constructor calling it, so
        /// every lookup above fails until some caller runs Init.
        /// </summary>
        public static void Init()
        {
            RegisterDTOs();
        }
        /// <summary>
        /// Registers every known pair in one pass. Line order does not matter unless two lines
        /// share an ID; then the earlier line wins and the later one is only logged. Each ID here
        /// should equal the ProtoExContract value and the DTO_ID override of the same type, as
        /// DemandResultDTO (10000600) and DropAwardDTO (10230700) do. Otherwise GetDTO_ID and the
        /// instance's own DTO_ID report different numbers.
        /// </summary>
        private static void RegisterDTOs()
        {
            RegisterDTO(10970100, typeof(ActivitySwitchDTO));
            RegisterDTO(10970200, typeof(ActivitySwitchListDTO));
            RegisterDTO(10000200, typeof(ActionResultDTO));
            RegisterDTO(10000000, typeof(AwardDTO));
            RegisterDTO(10000100, typeof(AwardListDTO));
            RegisterDTO(10000600, typeof(DemandResultDTO));
            RegisterDTO(10000800, typeof(FightAbilitysDTO));
            RegisterDTO(10000601, typeof(TryToDoFailDTO));
            RegisterDTO(10230900, typeof(BattleFinishDTO));
            RegisterDTO(10230200, typeof(BattleFormationDTO));
            RegisterDTO(10230600, typeof(BattleResultDTO));
            RegisterDTO(10230400, typeof(BattleSkillDTO));
            RegisterDTO(10230100, typeof(BattleTeamDTO));
            RegisterDTO(10230000, typeof(BattlefieldDTO));
            RegisterDTO(10230300, typeof(BattlerDTO));
            RegisterDTO(10231000, typeof(BattlerSettlementDTO));
            RegisterDTO(10230800, typeof(BuffPackDTO));
            RegisterDTO(10230700, typeof(DropAwardDTO));
            RegisterDTO(10230500, typeof(EmbattleDTO));
            RegisterDTO(10330200, typeof(CampaignBoxDTO));
            RegisterDTO(10330400, typeof(CampaignChapterDTO));
            RegisterDTO(10330100, typeof(CampaignDTO));
            RegisterDTO(10330300, typeof(CampaignLevelsDTO));
            RegisterDTO(10330500, typeof(CampaignListDTO));
            RegisterDTO(10330800, typeof(CampaignMopUpAwardDTO));
            RegisterDTO(10330700, typeof(CampaignMopUpDTO));
            RegisterDTO(10330600, typeof(CampaignStarRankListDTO));
            RegisterDTO(10530100, typeof(ChannelDTO));
            RegisterDTO(10530200, typeof(ChatDTO));
            RegisterDTO(10530408, typeof(PayReturnParamDTO));
            RegisterDTO(10530402, typeof(PlayerRenameDTO));
            RegisterDTO(10530406, typeof(TextActionDTO));
            RegisterDTO(10530300, typeof(TextAttributeDTO));
            RegisterDTO(10530409, typeof(TextCardDTO));
            RegisterDTO(10530405, typeof(TextFighterDTO));
            RegisterDTO(10530410, typeof(TextItemDTO));
            RegisterDTO(10530411, typeof(TextNumberDTO));
            RegisterDTO(10530407, typeof(TextOSActivityDTO));
            RegisterDTO(10530401, typeof(TextPlayerDTO));
            RegisterDTO(10530414, typeof(TextRankAwardDTO));
            RegisterDTO(10530412, typeof(TextUnionCastleLevelsDTO));
            RegisterDTO(10530404, typeof(TextUnionDTO));
            RegisterDTO(10530413, typeof(TextUnionWarSituationDTO));
            RegisterDTO(10010600, typeof(DBKeyListDTO));
            RegisterDTO(10010400, typeof(DBPairDTO));
            RegisterDTO(10010500, typeof(DBPairListDTO));
            RegisterDTO(10470700, typeof(ColosseoDynamicLogDTO));
            RegisterDTO(10470800, typeof(ColosseoDynamicLogListDTO));
            RegisterDTO(10470300, typeof(ColosseoOpponentDTO));
            RegisterDTO(10470400, typeof(ColosseoOpponentListDTO));
            RegisterDTO(10470500, typeof(ColosseoPlayerDTO));
            RegisterDTO(10470600, typeof(ColosseoRankAlertDTO));
            RegisterDTO(10470100, typeof(LuckyGuyDTO));
            RegisterDTO(10470200, typeof(LuckyGuyRankDTO));
            RegisterDTO(10380100, typeof(EquipDTO));
            RegisterDTO(10380300, typeof(EquipWearDTO));
            RegisterDTO(10710500, typeof(ExpeditionChallangeAwardDTO));
            RegisterDTO(10710300, typeof(ExpeditionChallangeLevelsDTO));
            RegisterDTO(10710400, typeof(ExpeditionChallangeLevelsListDTO));
            RegisterDTO(10710100, typeof(ExpeditionDTO));
            RegisterDTO(10710200, typeof(ExpeditionLevelsDTO));
            RegisterDTO(10131300, typeof(FightStatusChangeDTO));
            RegisterDTO(10131200, typeof(FightStatusDTO));
            RegisterDTO(10130300, typeof(FighterDTO));
            RegisterDTO(10131000, typeof(FighterInfoDTO));
            RegisterDTO(10130400, typeof(FighterListDTO));
            RegisterDTO(10130900, typeof(FighterReceiveDTO));
            RegisterDTO(10131100, typeof(FighterReceiveExpDTO));
            RegisterDTO(10220200, typeof(FormationDTO));
            RegisterDTO(10220300, typeof(FormationInfoDTO));
            RegisterDTO(10220100, typeof(FormationListDTO));
            RegisterDTO(10220400, typeof(TeamInfoDTO));
            RegisterDTO(10900100, typeof(FundAwardDTO));
            RegisterDTO(10900200, typeof(FundDTO));
            RegisterDTO(10900300, typeof(FundInfoDTO));
            RegisterDTO(10690200, typeof(HandBookCollectDTO));
            RegisterDTO(10690100, typeof(HandBookDTO));
            // IDs do not all have the same width. BaseDTO takes 100000 here and TestDTO takes 1000
            // a few lines down, and both go through the same checks as the eight-digit entries.
            RegisterDTO(100000, typeof(BaseDTO));
            RegisterDTO(10010300, typeof(LoginDTO));
            RegisterDTO(10010200, typeof(ReloginDTO));
            RegisterDTO(1000, typeof(TestDTO));
            RegisterDTO(10640500, typeof(GainAllMailResultDTO));
            RegisterDTO(10640100, typeof(MailBoxDTO));
            RegisterDTO(10640200, typeof(MailDTO));
            RegisterDTO(10640400, typeof(NewMailDTO));
            RegisterDTO(10310100, typeof(MissionAlterDTO));
            RegisterDTO(10310400, typeof(MissionConditionDTO));
            RegisterDTO(10310200, typeof(MissionDTO));
            RegisterDTO(10310300, typeof(MissionListDTO));
            RegisterDTO(10310500, typeof(MissionPackDTO));
            RegisterDTO(10310600, typeof(MissionPackListDTO));
            RegisterDTO(10370500, typeof(GoodsAlterDTO));
            RegisterDTO(10370600, typeof(GoodsCompositeOrderDTO));
            RegisterDTO(10370700, typeof(GoodsCompositeOrderListDTO));
            RegisterDTO(10370100, typeof(GoodsDTO));
            RegisterDTO(10370200, typeof(GoodsListDTO));
            RegisterDTO(10370300, typeof(GoodsSaleOrderDTO));
            RegisterDTO(10370400, typeof(GoodsSaleOrderListDTO));
            RegisterDTO(10870100, typeof(PayPlanDTO));
            RegisterDTO(10870200, typeof(PayPlanListDTO));
            RegisterDTO(10870300, typeof(PayPlanOrderDTO));
            RegisterDTO(10010000, typeof(GameDTO));
            RegisterDTO(10010800, typeof(LoadModDTO));
            // PlayerDTO (10010101) and RoleDTO (10010100) differ only in their last digit, yet
            // each is its own key. A new type needs an ID that appears nowhere else in this list.
            RegisterDTO(10010101, typeof(PlayerDTO));
            RegisterDTO(10010700, typeof(RemindDTO));
            RegisterDTO(10010100, typeof(RoleDTO));
            RegisterDTO(10350400, typeof(LimitTimeRankDTO));
            RegisterDTO(10350200, typeof(RankDTO));
            RegisterDTO(10350100, typeof(RanklistDTO));
            RegisterDTO(10350300, typeof(RanklistRankFieldDTO));
            RegisterDTO(10100200, typeof(ResourcesAlterDTO));
            RegisterDTO(10100300, typeof(ResourcesBuyDTO));
            RegisterDTO(10100400, typeof(ResourcesBuyListDTO));
            RegisterDTO(10100000, typeof(ResourcesDTO));
            RegisterDTO(10100100, typeof(ResourcesListDTO));
            RegisterDTO(10610100, typeof(TotemSecretDTO));
            RegisterDTO(10420200, typeof(ShopGoodsDTO));
            RegisterDTO(10420100, typeof(ShopInfoDTO));
            RegisterDTO(10420400, typeof(ShopListDTO));
            RegisterDTO(10420300, typeof(ShopStateDTO));
            RegisterDTO(10760100, typeof(SignRecordDTO));
            RegisterDTO(10760200, typeof(SignRewardItemDTO));
            RegisterDTO(10150100, typeof(SkillDTO));
            RegisterDTO(10150200, typeof(SkillUpgradeRequestDTO));
            RegisterDTO(10150300, typeof(SkillUpgradeRequestListDTO));
            RegisterDTO(10400400, typeof(BoxAwardDTO));
            RegisterDTO(10400100, typeof(TreasureBoxDTO));
            RegisterDTO(10400200, typeof(TreasureBoxListDTO));
            RegisterDTO(10490100, typeof(TrialDTO));
            RegisterDTO(10490200, typeof(TrialInfoDTO));
            RegisterDTO(10660300, typeof(UnionApplicantDTO));
            RegisterDTO(10660400, typeof(UnionApplicantListDTO));
            RegisterDTO(10660200, typeof(UnionDTO));
            RegisterDTO(10661100, typeof(UnionDismissDTO));
            RegisterDTO(10661000, typeof(UnionFeastDTO));
            RegisterDTO(10660100, typeof(UnionMemberDTO));
            RegisterDTO(10660600, typeof(UnionMemberListDTO));
            RegisterDTO(10660900, typeof(UnionMemberQuitDTO));
            RegisterDTO(10660500, typeof(UnionStateDTO));
            RegisterDTO(10921600, typeof(RepairCastleResultDTO));
            RegisterDTO(10921100, typeof(UnionCastleDTO));
            RegisterDTO(10921200, typeof(UnionCastleInfoDTO));
            RegisterDTO(10921300, typeof(UnionCastleLevelsDTO));
            RegisterDTO(10921400, typeof(UnionWarCampDTO));
            RegisterDTO(10921500, typeof(UnionWarDTO));
            RegisterDTO(10921700, typeof(UnionWarInfoDTO));
            RegisterDTO(10620100, typeof(VipDTO));
            RegisterDTO(10520400, typeof(CostGoodsDTO));
            RegisterDTO(10520500, typeof(CostGoodsListDTO));
            RegisterDTO(10520300, typeof(WareDTO));
            RegisterDTO(10520200, typeof(WareOneKeyStrengthenResultDTO));
            RegisterDTO(10520100, typeof(WareStrengthenResultDTO));
        }
    }
}
