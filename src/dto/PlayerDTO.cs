/*
 * Describes a player: a server id, lists of opened function and module ids, a player id, a name,
 * and gender and head values, plus the shared block of optional alter fields. Fields carry
 * ProtoExField tags, and the class carries contract number 10010101, which DTO_ID repeats. Every
 * property reads or writes a public backing field directly, so the object keeps no derived state
 * and its members can be filled in any order.
 */
using System;
using System.Collections.Generic;
using bralania.core;

namespace dto
{
	//角色信息
	[ProtoExContract(10010101)]
    public class PlayerDTO : DTO, WithAlterDTO
    {
        /// <summary>
        /// Tags 103, 101 and 102 are declared before tags 1 to 4, so source position does not
        /// follow tag order. The tags in use outside the alter block are 1 to 4 and 101 to 103, so
        /// a new field needs a number read off the attributes rather than counted from the list.
        /// </summary>
        [ProtoExField(103)]
        public int __serverID__;
		
		/// <summary>
		/// __openFuncSyses__ at tag 101 is a different list from ___openFuncSysList__ at tag
		/// 101600, though both hold Int32 values; writing one leaves the other as it was.
		/// </summary>
		[ProtoExField(101)]
        public List<Int32> __openFuncSyses__;
		
		[ProtoExField(102)]
        public List<Int32> __openModSyses__;
		
		/// <summary>
		/// playerID is a long, while serverID, gender and head are ints. All four read 0 until set,
		/// so 0 cannot be told apart from an unset value here.
		/// </summary>
		[ProtoExField(1)]
        public long __playerID__;
		
		/// <summary>
		/// name reads null until assigned, and the setter takes null or an empty string without any
		/// check.
		/// </summary>
		[ProtoExField(2)]
        public string __name__;
		
		[ProtoExField(3)]
        public int __gender__;
		
		[ProtoExField(4)]
        public int __head__;
		
		#region generator alter code

        /// <summary>
        /// The alter block repeats the tags of the other DTOs in this document, 100000 to 102300 in
        /// steps of 100 with 100600 unused. Its lowest tag is far above 103, the highest player
        /// tag, so the two groups do not collide.
        /// </summary>
        [ProtoExField(100000)] 
        public List<ResourcesAlterDTO> ___resourcesAlterList__;
        [ProtoExField(100100)] 
        public List<FighterReceiveDTO> ___fighterReceiveList__;
        [ProtoExField(100200)] 
        public List<GoodsAlterDTO> ___goodsAlterList__;
        [ProtoExField(100300)] 
        public List<MissionAlterDTO> ___missionAlterList__;
        [ProtoExField(100400)] 
        public VipDTO ___vipAlter__;
        [ProtoExField(100500)] 
        public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;
        [ProtoExField(100700)] 
        public CampaignChapterDTO ___campaignChapterAlter__;
        [ProtoExField(100800)] 
        public AwardListDTO ___campaignGodAward__;
        [ProtoExField(100900)] 
        public List<ShopStateDTO> ___shopStateAlterList__;
        [ProtoExField(101000)] 
        public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;
        [ProtoExField(101100)] 
        public TotemSecretDTO ___totemSecretUpdate__;
        [ProtoExField(101200)] 
        public List<FighterReceiveExpDTO> ___receiveExps__;
        [ProtoExField(101300)] 
        public ColosseoRankAlertDTO ___colosseoRankAlter__;
        [ProtoExField(101400)] 
        public NewMailDTO ___newMail__;
        [ProtoExField(101500)] 
        public List<TrialDTO> ___trialAlterList__;
        [ProtoExField(101600)] 
        public List<Int32> ___openFuncSysList__;
        [ProtoExField(101700)] 
        public List<Int32> ___shopAlterList__;
        [ProtoExField(101800)] 
        public List<FightStatusChangeDTO> ___fightStatusChangeList__;
        [ProtoExField(101900)] 
        public TeamInfoDTO ___expeditionTeamStatusAlter__;
        [ProtoExField(102000)] 
        public GameDTO ___game__;
        [ProtoExField(102100)] 
        public List<PayPlanDTO> ___payPlanAlterList__;
        [ProtoExField(102200)] 
        public UnionCastleDTO ___castle__;
        [ProtoExField(102300)] 
        public UnionWarInfoDTO ___unionWarInfo__;
        
        /// <summary>
        /// Each property from here on stores or returns its backing field unchanged, with no
        /// copying, defaulting or validation.
        /// </summary>
        public int serverID
        {
            set { __serverID__ = value; }
            get { return __serverID__; }
        }
        /// <summary>
        /// openFuncSyses and openModSyses hand back the stored lists themselves, so code that adds
        /// an id to a returned list edits this player object.
        /// </summary>
        public List<Int32> openFuncSyses
        {
            set { __openFuncSyses__ = value; }
            get { return __openFuncSyses__; }
        }
        public List<Int32> openModSyses
        {
            set { __openModSyses__ = value; }
            get { return __openModSyses__; }
        }
        public long playerID
        {
            set { __playerID__ = value; }
            get { return __playerID__; }
        }
        public string name
        {
            set { __name__ = value; }
            get { return __name__; }
        }
        public int gender
        {
            set { __gender__ = value; }
            get { return __gender__; }
        }
        public int head
        {
            set { __head__ = value; }
            get { return __head__; }
        }
        public List<ResourcesAlterDTO> _resourcesAlterList
        {
            set { ___resourcesAlterList__ = value; }
            get { return ___resourcesAlterList__; }
        }
        public List<FighterReceiveDTO> _fighterReceiveList
        {
            set { ___fighterReceiveList__ = value; }
            get { return ___fighterReceiveList__; }
        }
        public List<GoodsAlterDTO> _goodsAlterList
        {
            set { ___goodsAlterList__ = value; }
            get { return ___goodsAlterList__; }
        }
        public List<MissionAlterDTO> _missionAlterList
        {
            set { ___missionAlterList__ = value; }
            get { return ___missionAlterList__; }
        }
        public VipDTO _vipAlter
        {
            set { ___vipAlter__ = value; }
            get { return ___vipAlter__; }
        }
        public List<CampaignLevelsDTO> _campaignLevelsAlterList
        {
            set { ___campaignLevelsAlterList__ = value; }
            get { return ___campaignLevelsAlterList__; }
        }
        public CampaignChapterDTO _campaignChapterAlter
        {
            set { ___campaignChapterAlter__ = value; }
            get { return ___campaignChapterAlter__; }
        }
        public AwardListDTO _campaignGodAward
        {
            set { ___campaignGodAward__ = value; }
            get { return ___campaignGodAward__; }
        }
        public List<ShopStateDTO> _shopStateAlterList
        {
            set { ___shopStateAlterList__ = value; }
            get { return ___shopStateAlterList__; }
        }
        public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels
        {
            set { ___expeditionChallangeLevels__ = value; }
            get { return ___expeditionChallangeLevels__; }
        }
        public TotemSecretDTO _totemSecretUpdate
        {
            set { ___totemSecretUpdate__ = value; }
            get { return ___totemSecretUpdate__; }
        }
        public List<FighterReceiveExpDTO> _receiveExps
        {
            set { ___receiveExps__ = value; }
            get { return ___receiveExps__; }
        }
        public ColosseoRankAlertDTO _colosseoRankAlter
        {
            set { ___colosseoRankAlter__ = value; }
            get { return ___colosseoRankAlter__; }
        }
        public NewMailDTO _newMail
        {
            set { ___newMail__ = value; }
            get { return ___newMail__; }
        }
        public List<TrialDTO> _trialAlterList
        {
            set { ___trialAlterList__ = value; }
            get { return ___trialAlterList__; }
        }
        /// <summary>
        /// _openFuncSysList reaches the tag 101600 list, not the openFuncSyses list at tag 101; the
        /// two names differ only in their endings and leading underscore.
        /// </summary>
        public List<Int32> _openFuncSysList
        {
            set { ___openFuncSysList__ = value; }
            get { return ___openFuncSysList__; }
        }
        public List<Int32> _shopAlterList
        {
            set { ___shopAlterList__ = value; }
            get { return ___shopAlterList__; }
        }
        public List<FightStatusChangeDTO> _fightStatusChangeList
        {
            set { ___fightStatusChangeList__ = value; }
            get { return ___fightStatusChangeList__; }
        }
        public TeamInfoDTO _expeditionTeamStatusAlter
        {
            set { ___expeditionTeamStatusAlter__ = value; }
            get { return ___expeditionTeamStatusAlter__; }
        }
        public GameDTO _game
        {
            set { ___game__ = value; }
            get { return ___game__; }
        }
        /// <summary>
        /// _payPlanAlterList gives this player object PayPlanDTO entries under tag 102100, the same
        /// tag PayPlanListDTO and PayPlanOrderDTO use for it.
        /// </summary>
        public List<PayPlanDTO> _payPlanAlterList
        {
            set { ___payPlanAlterList__ = value; }
            get { return ___payPlanAlterList__; }
        }
        public UnionCastleDTO _castle
        {
            set { ___castle__ = value; }
            get { return ___castle__; }
        }
        public UnionWarInfoDTO _unionWarInfo
        {
            set { ___unionWarInfo__ = value; }
            get { return ___unionWarInfo__; }
        }
        
        #endregion

		/// <summary>
		/// Returns 10010101, matching the ProtoExContract attribute; changing one alone leaves the
		/// class with two different numbers.
		/// </summary>
		public override int DTO_ID {
		    get {
		        return 10010101;
		    }
		}
		
    }
}
