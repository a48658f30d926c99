/*
 * Declares four message types for item counts, each carrying its own payload plus an identical
 * block of change fields. Every field is marked with a ProtoExField number: the payload uses small
 * tags starting at 1, and the shared block uses tags from 100000 to 102300. Each class is also
 * marked with a ProtoExContract number, and its DTO_ID override returns that same number.
 * Properties only read and write their matching public field. No field has an initializer, so
 * every list and object field stays null until something assigns it.
 */
using bralania.core;
namespace dto {
// ## 数据 [GoodsAlterDTO]  {asc_dec_goods_list}
//获得或失去了道具
[ProtoExContract(10370500)]
public class GoodsAlterDTO : DTO, WithAlterDTO{

	//道具ID
    [ProtoExField(1)] //开始标签
	public int __itemID__;	

	//当前拥有道具个数
    [ProtoExField(2)] //开始标签
	public int __current__;	

	//获得或失去个数（正数代表获得，负数代表失去）
    [ProtoExField(3)] //开始标签
	public int __alter__;	



    /// <summary>
    /// Start of the shared change block at tag 100000, well above the payload tags 1 to 3. The same
    /// fields, with the same tags, types and names, are repeated in each class in this file, so an
    /// edit to the block in one class needs the same edit in the other three to keep them alike.
    /// </summary>
    [ProtoExField(100000)] //开始标签
	public System.Collections.Generic.List<ResourcesAlterDTO> ___resourcesAlterList__;

    /// <summary>
    /// Within the block, tags rise by 100 from one field to the next, leaving unused numbers
    /// between neighbours.
    /// </summary>
    [ProtoExField(100100)] //开始标签
	public System.Collections.Generic.List<FighterReceiveDTO> ___fighterReceiveList__;

    /// <summary>
    /// The element type is this same class, so a GoodsAlterDTO can hold further GoodsAlterDTO
    /// entries, each with its own full change block. The nesting stops only where a list is left
    /// null or empty.
    /// </summary>
    [ProtoExField(100200)] //开始标签
	public System.Collections.Generic.List<GoodsAlterDTO> ___goodsAlterList__;

    [ProtoExField(100300)] //开始标签
	public System.Collections.Generic.List<MissionAlterDTO> ___missionAlterList__;

    /// <summary>
    /// Unlike the list fields around it, this entry holds a single object rather than a list. It
    /// stays null unless assigned.
    /// </summary>
    [ProtoExField(100400)] //开始标签
	public VipDTO ___vipAlter__;

    [ProtoExField(100500)] //开始标签
	public System.Collections.Generic.List<CampaignLevelsDTO> ___campaignLevelsAlterList__;

    /// <summary>
    /// No field in the block uses tag 100600; the numbers go straight from 100500 to this one.
    /// </summary>
    [ProtoExField(100700)] //开始标签
	public CampaignChapterDTO ___campaignChapterAlter__;

    [ProtoExField(100800)] //开始标签
	public AwardListDTO ___campaignGodAward__;

    [ProtoExField(100900)] //开始标签
	public System.Collections.Generic.List<ShopStateDTO> ___shopStateAlterList__;

    [ProtoExField(101000)] //开始标签
	public System.Collections.Generic.List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;

    [ProtoExField(101100)] //开始标签
	public TotemSecretDTO ___totemSecretUpdate__;

    [ProtoExField(101200)] //开始标签
	public System.Collections.Generic.List<FighterReceiveExpDTO> ___receiveExps__;

    [ProtoExField(101300)] //开始标签
	public ColosseoRankAlertDTO ___colosseoRankAlter__;

    [ProtoExField(101400)] //开始标签
	public NewMailDTO ___newMail__;

    [ProtoExField(101500)] //开始标签
	public System.Collections.Generic.List<TrialDTO> ___trialAlterList__;

    /// <summary>
    /// This field and the next hold plain int values rather than nested DTOs. System.Int32 here and
    /// int in the matching properties name the same type.
    /// </summary>
    [ProtoExField(101600)] //开始标签
	public System.Collections.Generic.List<System.Int32> ___openFuncSysList__;

    [ProtoExField(101700)] //开始标签
	public System.Collections.Generic.List<System.Int32> ___shopAlterList__;

    [ProtoExField(101800)] //开始标签
	public System.Collections.Generic.List<FightStatusChangeDTO> ___fightStatusChangeList__;

    [ProtoExField(101900)] //开始标签
	public TeamInfoDTO ___expeditionTeamStatusAlter__;

    [ProtoExField(102000)] //开始标签
	public GameDTO ___game__;

    [ProtoExField(102100)] //开始标签
	public System.Collections.Generic.List<PayPlanDTO> ___payPlanAlterList__;

    [ProtoExField(102200)] //开始标签
	public UnionCastleDTO ___castle__;

    /// <summary>
    /// This is the highest tag in the class and ends the shared block.
    /// </summary>
    [ProtoExField(102300)] //开始标签
	public UnionWarInfoDTO ___unionWarInfo__;

    //属性
	public int itemID{ 
		// The setter stores the given value as is, with no range or sign check, so zero and
		// negative IDs reach the field unchanged.
		set{ __itemID__=value;}
		get{ return __itemID__;} 
	}

    //属性
	public int current{ 
		// current is stored without any check. Nothing here keeps it consistent with alter or with
		// any other field.
		set{ __current__=value;}
		get{ return __current__;} 
	}

    //属性
	public int alter{ 
		// The setter accepts any int. The sign rule in the field comment is not enforced here, so
		// a zero or any other value is stored unchanged.
		set{ __alter__=value;}
		get{ return __alter__;} 
	}

    //属性
	public System.Collections.Generic.List< ResourcesAlterDTO > _resourcesAlterList{ 
		// The setter keeps the list reference it is given, not a copy. Later changes made through
		// the caller's list therefore show up in this object, and the reverse is also true.
		set{ ___resourcesAlterList__=value;}
		// The getter returns null when nothing was assigned, because the field has no initializer.
		// Callers need a null check before iterating over the result.
		get{ return ___resourcesAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< FighterReceiveDTO > _fighterReceiveList{ 
		set{ ___fighterReceiveList__=value;}
		get{ return ___fighterReceiveList__;} 
	 }

    //属性
	public System.Collections.Generic.List< GoodsAlterDTO > _goodsAlterList{ 
		set{ ___goodsAlterList__=value;}
		// The getter returns the nested list of GoodsAlterDTO as stored. Walking it recursively
		// reaches each entry's own _goodsAlterList in turn.
		get{ return ___goodsAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< MissionAlterDTO > _missionAlterList{ 
		set{ ___missionAlterList__=value;}
		get{ return ___missionAlterList__;} 
	 }

    //属性
	public VipDTO _vipAlter{ 
		// The setter stores the object reference, and null is accepted. The getter hands back that
		// same instance, so edits through it change this message.
		set{ ___vipAlter__=value;}
		get{ return ___vipAlter__;} 
	 }

    //属性
	public System.Collections.Generic.List< CampaignLevelsDTO > _campaignLevelsAlterList{ 
		set{ ___campaignLevelsAlterList__=value;}
		get{ return ___campaignLevelsAlterList__;} 
	 }

    //属性
	public CampaignChapterDTO _campaignChapterAlter{ 
		set{ ___campaignChapterAlter__=value;}
		get{ return ___campaignChapterAlter__;} 
	 }

    //属性
	public AwardListDTO _campaignGodAward{ 
		set{ ___campaignGodAward__=value;}
		get{ return ___campaignGodAward__;} 
	 }

    //属性
	public System.Collections.Generic.List< ShopStateDTO > _shopStateAlterList{ 
		set{ ___shopStateAlterList__=value;}
		get{ return ___shopStateAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< ExpeditionChallangeLevelsDTO > _expeditionChallangeLevels{ 
		set{ ___expeditionChallangeLevels__=value;}
		get{ return ___expeditionChallangeLevels__;} 
	 }

    //属性
	public TotemSecretDTO _totemSecretUpdate{ 
		set{ ___totemSecretUpdate__=value;}
		get{ return ___totemSecretUpdate__;} 
	 }

    //属性
	public System.Collections.Generic.List< FighterReceiveExpDTO > _receiveExps{ 
		set{ ___receiveExps__=value;}
		get{ return ___receiveExps__;} 
	 }

    //属性
	public ColosseoRankAlertDTO _colosseoRankAlter{ 
		set{ ___colosseoRankAlter__=value;}
		get{ return ___colosseoRankAlter__;} 
	 }

    //属性
	public NewMailDTO _newMail{ 
		set{ ___newMail__=value;}
		get{ return ___newMail__;} 
	 }

    //属性
	public System.Collections.Generic.List< TrialDTO > _trialAlterList{ 
		set{ ___trialAlterList__=value;}
		get{ return ___trialAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< int > _openFuncSysList{ 
		// The property's List<int> and the field's List<System.Int32> are the same type, so
		// assignment passes the reference through without conversion.
		set{ ___openFuncSysList__=value;}
		get{ return ___openFuncSysList__;} 
	 }

    //属性
	public System.Collections.Generic.List< int > _shopAlterList{ 
		set{ ___shopAlterList__=value;}
		get{ return ___shopAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< FightStatusChangeDTO > _fightStatusChangeList{ 
		set{ ___fightStatusChangeList__=value;}
		get{ return ___fightStatusChangeList__;} 
	 }

    //属性
	public TeamInfoDTO _expeditionTeamStatusAlter{ 
		set{ ___expeditionTeamStatusAlter__=value;}
		get{ return ___expeditionTeamStatusAlter__;} 
	 }

    //属性
	public GameDTO _game{ 
		// The setter stores a GameDTO reference unchecked. Like every block property, it is
		// independent of the payload fields above.
		set{ ___game__=value;}
		get{ return ___game__;} 
	 }

    //属性
	public System.Collections.Generic.List< PayPlanDTO > _payPlanAlterList{ 
		set{ ___payPlanAlterList__=value;}
		get{ return ___payPlanAlterList__;} 
	 }

    //属性
	public UnionCastleDTO _castle{ 
		set{ ___castle__=value;}
		get{ return ___castle__;} 
	 }

    //属性
	public UnionWarInfoDTO _unionWarInfo{ 
		// This is the last wrapper in the class. Like the others, it adds no logic beyond reading
		// and writing its field.
		set{ ___unionWarInfo__=value;}
		get{ return ___unionWarInfo__;} 
	 }
    /// <summary>
    /// DTO_ID returns the same number given to ProtoExContract on this class. The two numbers are
    /// written separately, so changing one requires the same change to the other.
    /// </summary>
    public override int DTO_ID{
        // DTO_ID is a constant and does not depend on any field value. It is 10370500 for every
        // instance.
        get{return 10370500;}
    }
}
// ## 数据 [GoodsCompositeOrderDTO]  {asc_dec_goods_type}
//返回某个道具组成的实体数量。
[ProtoExContract(10370600)]
public class GoodsCompositeOrderDTO : DTO, WithAlterDTO{

	//道具ID
    [ProtoExField(1)] //开始标签
	public int __goodsID__;	

	//当前合成数量
    [ProtoExField(2)] //开始标签
	public int __compositeNumber__;	



    /// <summary>
    /// This is the same change block as in GoodsAlterDTO. Here it follows only two payload tags, 1
    /// and 2.
    /// </summary>
    [ProtoExField(100000)] //开始标签
	public System.Collections.Generic.List<ResourcesAlterDTO> ___resourcesAlterList__;

    [ProtoExField(100100)] //开始标签
	public System.Collections.Generic.List<FighterReceiveDTO> ___fighterReceiveList__;

    /// <summary>
    /// A composite-order message can also carry GoodsAlterDTO entries, and those entries may nest
    /// further ones through their own list at this tag.
    /// </summary>
    [ProtoExField(100200)] //开始标签
	public System.Collections.Generic.List<GoodsAlterDTO> ___goodsAlterList__;

    [ProtoExField(100300)] //开始标签
	public System.Collections.Generic.List<MissionAlterDTO> ___missionAlterList__;

    /// <summary>
    /// This field holds a single VipDTO reference, null unless set, exactly as in the other
    /// classes.
    /// </summary>
    [ProtoExField(100400)] //开始标签
	public VipDTO ___vipAlter__;

    [ProtoExField(100500)] //开始标签
	public System.Collections.Generic.List<CampaignLevelsDTO> ___campaignLevelsAlterList__;

    [ProtoExField(100700)] //开始标签
	public CampaignChapterDTO ___campaignChapterAlter__;

    [ProtoExField(100800)] //开始标签
	public AwardListDTO ___campaignGodAward__;

    [ProtoExField(100900)] //开始标签
	public System.Collections.Generic.List<ShopStateDTO> ___shopStateAlterList__;

    [ProtoExField(101000)] //开始标签
	public System.Collections.Generic.List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;

    [ProtoExField(101100)] //开始标签
	public TotemSecretDTO ___totemSecretUpdate__;

    [ProtoExField(101200)] //开始标签
	public System.Collections.Generic.List<FighterReceiveExpDTO> ___receiveExps__;

    [ProtoExField(101300)] //开始标签
	public ColosseoRankAlertDTO ___colosseoRankAlter__;

    /// <summary>
    /// This field holds a single NewMailDTO reference. Nothing in this class fills it, so it stays
    /// null until assigned.
    /// </summary>
    [ProtoExField(101400)] //开始标签
	public NewMailDTO ___newMail__;

    [ProtoExField(101500)] //开始标签
	public System.Collections.Generic.List<TrialDTO> ___trialAlterList__;

    [ProtoExField(101600)] //开始标签
	public System.Collections.Generic.List<System.Int32> ___openFuncSysList__;

    [ProtoExField(101700)] //开始标签
	public System.Collections.Generic.List<System.Int32> ___shopAlterList__;

    [ProtoExField(101800)] //开始标签
	public System.Collections.Generic.List<FightStatusChangeDTO> ___fightStatusChangeList__;

    [ProtoExField(101900)] //开始标签
	public TeamInfoDTO ___expeditionTeamStatusAlter__;

    [ProtoExField(102000)] //开始标签
	public GameDTO ___game__;

    [ProtoExField(102100)] //开始标签
	public System.Collections.Generic.List<PayPlanDTO> ___payPlanAlterList__;

    [ProtoExField(102200)] //开始标签
	public UnionCastleDTO ___castle__;

    [ProtoExField(102300)] //开始标签
	public UnionWarInfoDTO ___unionWarInfo__;

    //属性
	public int goodsID{ 
		// The setter wraps __goodsID__ with no lookup or validation. This class names its ID field
		// goodsID, while GoodsAlterDTO and GoodsDTO name theirs itemID.
		set{ __goodsID__=value;}
		get{ return __goodsID__;} 
	}

    //属性
	public int compositeNumber{ 
		// compositeNumber is stored unchecked. Zero or negative values pass straight through to
		// the field.
		set{ __compositeNumber__=value;}
		get{ return __compositeNumber__;} 
	}

    //属性
	public System.Collections.Generic.List< ResourcesAlterDTO > _resourcesAlterList{ 
		// This property and the ones after it follow the same pattern as in GoodsAlterDTO: the
		// setter stores a reference, and the getter returns it or null.
		set{ ___resourcesAlterList__=value;}
		get{ return ___resourcesAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< FighterReceiveDTO > _fighterReceiveList{ 
		set{ ___fighterReceiveList__=value;}
		get{ return ___fighterReceiveList__;} 
	 }

    //属性
	public System.Collections.Generic.List< GoodsAlterDTO > _goodsAlterList{ 
		set{ ___goodsAlterList__=value;}
		get{ return ___goodsAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< MissionAlterDTO > _missionAlterList{ 
		set{ ___missionAlterList__=value;}
		get{ return ___missionAlterList__;} 
	 }

    //属性
	public VipDTO _vipAlter{ 
		set{ ___vipAlter__=value;}
		get{ return ___vipAlter__;} 
	 }

    //属性
	public System.Collections.Generic.List< CampaignLevelsDTO > _campaignLevelsAlterList{ 
		set{ ___campaignLevelsAlterList__=value;}
		get{ return ___campaignLevelsAlterList__;} 
	 }

    //属性
	public CampaignChapterDTO _campaignChapterAlter{ 
		set{ ___campaignChapterAlter__=value;}
		get{ return ___campaignChapterAlter__;} 
	 }

    //属性
	public AwardListDTO _campaignGodAward{ 
		set{ ___campaignGodAward__=value;}
		get{ return ___campaignGodAward__;} 
	 }

    //属性
	public System.Collections.Generic.List< ShopStateDTO > _shopStateAlterList{ 
		set{ ___shopStateAlterList__=value;}
		get{ return ___shopStateAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< ExpeditionChallangeLevelsDTO > _expeditionChallangeLevels{ 
		set{ ___expeditionChallangeLevels__=value;}
		get{ return ___expeditionChallangeLevels__;} 
	 }

    //属性
	public TotemSecretDTO _totemSecretUpdate{ 
		set{ ___totemSecretUpdate__=value;}
		get{ return ___totemSecretUpdate__;} 
	 }

    //属性
	public System.Collections.Generic.List< FighterReceiveExpDTO > _receiveExps{ 
		set{ ___receiveExps__=value;}
		get{ return ___receiveExps__;} 
	 }

    //属性
	public ColosseoRankAlertDTO _colosseoRankAlter{ 
		set{ ___colosseoRankAlter__=value;}
		get{ return ___colosseoRankAlter__;} 
	 }

    //属性
	public NewMailDTO _newMail{ 
		set{ ___newMail__=value;}
		get{ return ___newMail__;} 
	 }

    //属性
	public System.Collections.Generic.List< TrialDTO > _trialAlterList{ 
		set{ ___trialAlterList__=value;}
		get{ return ___trialAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< int > _openFuncSysList{ 
		set{ ___openFuncSysList__=value;}
		get{ return ___openFuncSysList__;} 
	 }

    //属性
	public System.Collections.Generic.List< int > _shopAlterList{ 
		set{ ___shopAlterList__=value;}
		get{ return ___shopAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< FightStatusChangeDTO > _fightStatusChangeList{ 
		set{ ___fightStatusChangeList__=value;}
		get{ return ___fightStatusChangeList__;} 
	 }

    //属性
	public TeamInfoDTO _expeditionTeamStatusAlter{ 
		set{ ___expeditionTeamStatusAlter__=value;}
		get{ return ___expeditionTeamStatusAlter__;} 
	 }

    //属性
	public GameDTO _game{ 
		set{ ___game__=value;}
		get{ return ___game__;} 
	 }

    //属性
	public System.Collections.Generic.List< PayPlanDTO > _payPlanAlterList{ 
		set{ ___payPlanAlterList__=value;}
		get{ return ___payPlanAlterList__;} 
	 }

    //属性
	public UnionCastleDTO _castle{ 
		set{ ___castle__=value;}
		get{ return ___castle__;} 
	 }

    //属性
	public UnionWarInfoDTO _unionWarInfo{ 
		set{ ___unionWarInfo__=value;}
		get{ return ___unionWarInfo__;} 
	 }
    /// <summary>
    /// Returns 10370600, which matches ProtoExContract and is 100 above the 10370500 used by
    /// GoodsAlterDTO.
    /// </summary>
    public override int DTO_ID{
        get{return 10370600;}
    }
}
// ## 数据 [GoodsCompositeOrderListDTO]  {asc_dec_goods_type}
//返回道具组成的某些实体数量列表。
[ProtoExContract(10370700)]
public class GoodsCompositeOrderListDTO : DTO, WithAlterDTO{

	//某些实体合成信息
    [ProtoExField(1)] //开始标签
	public System.Collections.Generic.List<GoodsCompositeOrderDTO> __goodsList__;	



    /// <summary>
    /// The list message carries its own change block in addition to the blocks inside each nested
    /// GoodsCompositeOrderDTO. The same kind of block can therefore appear at two levels of one
    /// message.
    /// </summary>
    [ProtoExField(100000)] //开始标签
	public System.Collections.Generic.List<ResourcesAlterDTO> ___resourcesAlterList__;

    [ProtoExField(100100)] //开始标签
	public System.Collections.Generic.List<FighterReceiveDTO> ___fighterReceiveList__;

    /// <summary>
    /// As elsewhere, the elements are GoodsAlterDTO, so this message can nest entries three levels
    /// deep and beyond through their own lists.
    /// </summary>
    [ProtoExField(100200)] //开始标签
	public System.Collections.Generic.List<GoodsAlterDTO> ___goodsAlterList__;

    [ProtoExField(100300)] //开始标签
	public System.Collections.Generic.List<MissionAlterDTO> ___missionAlterList__;

    [ProtoExField(100400)] //开始标签
	public VipDTO ___vipAlter__;

    [ProtoExField(100500)] //开始标签
	public System.Collections.Generic.List<CampaignLevelsDTO> ___campaignLevelsAlterList__;

    [ProtoExField(100700)] //开始标签
	public CampaignChapterDTO ___campaignChapterAlter__;

    [ProtoExField(100800)] //开始标签
	public AwardListDTO ___campaignGodAward__;

    [ProtoExField(100900)] //开始标签
	public System.Collections.Generic.List<ShopStateDTO> ___shopStateAlterList__;

    [ProtoExField(101000)] //开始标签
	public System.Collections.Generic.List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;

    [ProtoExField(101100)] //开始标签
	public TotemSecretDTO ___totemSecretUpdate__;

    [ProtoExField(101200)] //开始标签
	public System.Collections.Generic.List<FighterReceiveExpDTO> ___receiveExps__;

    [ProtoExField(101300)] //开始标签
	public ColosseoRankAlertDTO ___colosseoRankAlter__;

    [ProtoExField(101400)] //开始标签
	public NewMailDTO ___newMail__;

    [ProtoExField(101500)] //开始标签
	public System.Collections.Generic.List<TrialDTO> ___trialAlterList__;

    [ProtoExField(101600)] //开始标签
	public System.Collections.Generic.List<System.Int32> ___openFuncSysList__;

    [ProtoExField(101700)] //开始标签
	public System.Collections.Generic.List<System.Int32> ___shopAlterList__;

    [ProtoExField(101800)] //开始标签
	public System.Collections.Generic.List<FightStatusChangeDTO> ___fightStatusChangeList__;

    [ProtoExField(101900)] //开始标签
	public TeamInfoDTO ___expeditionTeamStatusAlter__;

    [ProtoExField(102000)] //开始标签
	public GameDTO ___game__;

    [ProtoExField(102100)] //开始标签
	public System.Collections.Generic.List<PayPlanDTO> ___payPlanAlterList__;

    [ProtoExField(102200)] //开始标签
	public UnionCastleDTO ___castle__;

    /// <summary>
    /// The block ends at tag 102300 here too, matching the other classes field for field.
    /// </summary>
    [ProtoExField(102300)] //开始标签
	public UnionWarInfoDTO ___unionWarInfo__;

    //属性
	public System.Collections.Generic.List< GoodsCompositeOrderDTO > goodsList{ 
		// The setter stores the list reference as given. Each entry is a GoodsCompositeOrderDTO
		// with its own goodsID and compositeNumber. The list may be null, empty or contain
		// duplicates; nothing here checks it.
		set{ __goodsList__=value;}
		// Reading goodsList right after construction gives null, not an empty list, because
		// __goodsList__ has no initializer.
		get{ return __goodsList__;} 
	}

    //属性
	public System.Collections.Generic.List< ResourcesAlterDTO > _resourcesAlterList{ 
		set{ ___resourcesAlterList__=value;}
		get{ return ___resourcesAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< FighterReceiveDTO > _fighterReceiveList{ 
		set{ ___fighterReceiveList__=value;}
		get{ return ___fighterReceiveList__;} 
	 }

    //属性
	public System.Collections.Generic.List< GoodsAlterDTO > _goodsAlterList{ 
		// The property returns the list stored at tag 100200. It is separate from the
		// GoodsAlterDTO lists held inside each goodsList entry.
		set{ ___goodsAlterList__=value;}
		get{ return ___goodsAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< MissionAlterDTO > _missionAlterList{ 
		set{ ___missionAlterList__=value;}
		get{ return ___missionAlterList__;} 
	 }

    //属性
	public VipDTO _vipAlter{ 
		set{ ___vipAlter__=value;}
		get{ return ___vipAlter__;} 
	 }

    //属性
	public System.Collections.Generic.List< CampaignLevelsDTO > _campaignLevelsAlterList{ 
		set{ ___campaignLevelsAlterList__=value;}
		get{ return ___campaignLevelsAlterList__;} 
	 }

    //属性
	public CampaignChapterDTO _campaignChapterAlter{ 
		set{ ___campaignChapterAlter__=value;}
		get{ return ___campaignChapterAlter__;} 
	 }

    //属性
	public AwardListDTO _campaignGodAward{ 
		set{ ___campaignGodAward__=value;}
		get{ return ___campaignGodAward__;} 
	 }

    //属性
	public System.Collections.Generic.List< ShopStateDTO > _shopStateAlterList{ 
		set{ ___shopStateAlterList__=value;}
		get{ return ___shopStateAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< ExpeditionChallangeLevelsDTO > _expeditionChallangeLevels{ 
		set{ ___expeditionChallangeLevels__=value;}
		get{ return ___expeditionChallangeLevels__;} 
	 }

    //属性
	public TotemSecretDTO _totemSecretUpdate{ 
		set{ ___totemSecretUpdate__=value;}
		get{ return ___totemSecretUpdate__;} 
	 }

    //属性
	public System.Collections.Generic.List< FighterReceiveExpDTO > _receiveExps{ 
		set{ ___receiveExps__=value;}
		get{ return ___receiveExps__;} 
	 }

    //属性
	public ColosseoRankAlertDTO _colosseoRankAlter{ 
		set{ ___colosseoRankAlter__=value;}
		get{ return ___colosseoRankAlter__;} 
	 }

    //属性
	public NewMailDTO _newMail{ 
		set{ ___newMail__=value;}
		get{ return ___newMail__;} 
	 }

    //属性
	public System.Collections.Generic.List< TrialDTO > _trialAlterList{ 
		set{ ___trialAlterList__=value;}
		get{ return ___trialAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< int > _openFuncSysList{ 
		set{ ___openFuncSysList__=value;}
		get{ return ___openFuncSysList__;} 
	 }

    //属性
	public System.Collections.Generic.List< int > _shopAlterList{ 
		set{ ___shopAlterList__=value;}
		get{ return ___shopAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< FightStatusChangeDTO > _fightStatusChangeList{ 
		set{ ___fightStatusChangeList__=value;}
		get{ return ___fightStatusChangeList__;} 
	 }

    //属性
	public TeamInfoDTO _expeditionTeamStatusAlter{ 
		set{ ___expeditionTeamStatusAlter__=value;}
		get{ return ___expeditionTeamStatusAlter__;} 
	 }

    //属性
	public GameDTO _game{ 
		set{ ___game__=value;}
		get{ return ___game__;} 
	 }

    //属性
	public System.Collections.Generic.List< PayPlanDTO > _payPlanAlterList{ 
		set{ ___payPlanAlterList__=value;}
		get{ return ___payPlanAlterList__;} 
	 }

    //属性
	public UnionCastleDTO _castle{ 
		set{ ___castle__=value;}
		get{ return ___castle__;} 
	 }

    //属性
	public UnionWarInfoDTO _unionWarInfo{ 
		set{ ___unionWarInfo__=value;}
		get{ return ___unionWarInfo__;} 
	 }
    /// <summary>
    /// Returns 10370700, the number on this class's ProtoExContract attribute.
    /// </summary>
    public override int DTO_ID{
        get{return 10370700;}
    }
}
// ## 数据 [GoodsDTO]  {asc_dec_goods_list}
//返回某个道具的信息。所需道具的数量在此返回。
[ProtoExContract(10370100)]
public class GoodsDTO : DTO, WithAlterDTO{

	//道具ID
    [ProtoExField(1)] //开始标签
	public int __itemID__;	

	//当前拥有的此道具数量
    [ProtoExField(2)] //开始标签
	public int __number__;	



    /// <summary>
    /// This is the same block again. GoodsDTO differs from GoodsAlterDTO only in its payload: it
    /// holds a count at tag 2 and has no field at tag 3.
    /// </summary>
    [ProtoExField(100000)] //开始标签
	public System.Collections.Generic.List<ResourcesAlterDTO> ___resourcesAlterList__;

    [ProtoExField(100100)] //开始标签
	public System.Collections.Generic.List<FighterReceiveDTO> ___fighterReceiveList__;

    /// <summary>
    /// Even a plain item-count message can nest GoodsAlterDTO entries here, each with its own
    /// change block.
    /// </summary>
    [ProtoExField(100200)] //开始标签
	public System.Collections.Generic.List<GoodsAlterDTO> ___goodsAlterList__;

    [ProtoExField(100300)] //开始标签
	public System.Collections.Generic.List<MissionAlterDTO> ___missionAlterList__;

    /// <summary>
    /// This field holds a single VipDTO reference, null unless assigned.
    /// </summary>
    [ProtoExField(100400)] //开始标签
	public VipDTO ___vipAlter__;

    [ProtoExField(100500)] //开始标签
	public System.Collections.Generic.List<CampaignLevelsDTO> ___campaignLevelsAlterList__;

    [ProtoExField(100700)] //开始标签
	public CampaignChapterDTO ___campaignChapterAlter__;

    [ProtoExField(100800)] //开始标签
	public AwardListDTO ___campaignGodAward__;

    [ProtoExField(100900)] //开始标签
	public System.Collections.Generic.List<ShopStateDTO> ___shopStateAlterList__;

    [ProtoExField(101000)] //开始标签
	public System.Collections.Generic.List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;

    [ProtoExField(101100)] //开始标签
	public TotemSecretDTO ___totemSecretUpdate__;

    [ProtoExField(101200)] //开始标签
	public System.Collections.Generic.List<FighterReceiveExpDTO> ___receiveExps__;

    [ProtoExField(101300)] //开始标签
	public ColosseoRankAlertDTO ___colosseoRankAlter__;

    [ProtoExField(101400)] //开始标签
	public NewMailDTO ___newMail__;

    [ProtoExField(101500)] //开始标签
	public System.Collections.Generic.List<TrialDTO> ___trialAlterList__;

    [ProtoExField(101600)] //开始标签
	public System.Collections.Generic.List<System.Int32> ___openFuncSysList__;

    [ProtoExField(101700)] //开始标签
	public System.Collections.Generic.List<System.Int32> ___shopAlterList__;

    [ProtoExField(101800)] //开始标签
	public System.Collections.Generic.List<FightStatusChangeDTO> ___fightStatusChangeList__;

    [ProtoExField(101900)] //开始标签
	public TeamInfoDTO ___expeditionTeamStatusAlter__;

    [ProtoExField(102000)] //开始标签
	public GameDTO ___game__;

    [ProtoExField(102100)] //开始标签
	public System.Collections.Generic.List<PayPlanDTO> ___payPlanAlterList__;

    [ProtoExField(102200)] //开始标签
	public UnionCastleDTO ___castle__;

    /// <summary>
    /// This is the final field of GoodsDTO, at tag 102300. It is the same tag used for this field
    /// in the other three classes.
    /// </summary>
    [ProtoExField(102300)] //开始标签
	public UnionWarInfoDTO ___unionWarInfo__;

    //属性
	public int itemID{ 
		// Tag 1 holds the item ID in both this class and GoodsAlterDTO, and both name the field
		// __itemID__.
		set{ __itemID__=value;}
		get{ return __itemID__;} 
	}

    //属性
	public int number{ 
		// number accepts any int without a check, including zero and negative values.
		set{ __number__=value;}
		get{ return __number__;} 
	}

    //属性
	public System.Collections.Generic.List< ResourcesAlterDTO > _resourcesAlterList{ 
		// The setter keeps the caller's list reference and makes no copy. The getter returns null
		// until something assigns it.
		set{ ___resourcesAlterList__=value;}
		get{ return ___resourcesAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< FighterReceiveDTO > _fighterReceiveList{ 
		set{ ___fighterReceiveList__=value;}
		get{ return ___fighterReceiveList__;} 
	 }

    //属性
	public System.Collections.Generic.List< GoodsAlterDTO > _goodsAlterList{ 
		set{ ___goodsAlterList__=value;}
		get{ return ___goodsAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< MissionAlterDTO > _missionAlterList{ 
		set{ ___missionAlterList__=value;}
		get{ return ___missionAlterList__;} 
	 }

    //属性
	public VipDTO _vipAlter{ 
		set{ ___vipAlter__=value;}
		get{ return ___vipAlter__;} 
	 }

    //属性
	public System.Collections.Generic.List< CampaignLevelsDTO > _campaignLevelsAlterList{ 
		set{ ___campaignLevelsAlterList__=value;}
		get{ return ___campaignLevelsAlterList__;} 
	 }

    //属性
	public CampaignChapterDTO _campaignChapterAlter{ 
		set{ ___campaignChapterAlter__=value;}
		get{ return ___campaignChapterAlter__;} 
	 }

    //属性
	public AwardListDTO _campaignGodAward{ 
		set{ ___campaignGodAward__=value;}
		get{ return ___campaignGodAward__;} 
	 }

    //属性
	public System.Collections.Generic.List< ShopStateDTO > _shopStateAlterList{ 
		set{ ___shopStateAlterList__=value;}
		get{ return ___shopStateAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< ExpeditionChallangeLevelsDTO > _expeditionChallangeLevels{ 
		set{ ___expeditionChallangeLevels__=value;}
		get{ return ___expeditionChallangeLevels__;} 
	 }

    //属性
	public TotemSecretDTO _totemSecretUpdate{ 
		set{ ___totemSecretUpdate__=value;}
		get{ return ___totemSecretUpdate__;} 
	 }

    //属性
	public System.Collections.Generic.List< FighterReceiveExpDTO > _receiveExps{ 
		set{ ___receiveExps__=value;}
		get{ return ___receiveExps__;} 
	 }

    //属性
	public ColosseoRankAlertDTO _colosseoRankAlter{ 
		set{ ___colosseoRankAlter__=value;}
		get{ return ___colosseoRankAlter__;} 
	 }

    //属性
	public NewMailDTO _newMail{ 
		set{ ___newMail__=value;}
		get{ return ___newMail__;} 
	 }

    //属性
	public System.Collections.Generic.List< TrialDTO > _trialAlterList{ 
		set{ ___trialAlterList__=value;}
		get{ return ___trialAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< int > _openFuncSysList{ 
		set{ ___openFuncSysList__=value;}
		get{ return ___openFuncSysList__;} 
	 }

    //属性
	public System.Collections.Generic.List< int > _shopAlterList{ 
		set{ ___shopAlterList__=value;}
		get{ return ___shopAlterList__;} 
	 }

    //属性
	public System.Collections.Generic.List< FightStatusChangeDTO > _fightStatusChangeList{ 
		set{ ___fightStatusChangeList__=value;}
		get{ return ___fightStatusChangeList__;} 
	 }

    //属性
	public TeamInfoDTO _expeditionTeamStatusAlter{ 
		set{ ___expeditionTeamStatusAlter__=value;}
		get{ return ___expeditionTeamStatusAlter__;} 
	 }

    //属性
	public GameDTO _game{ 
		set{ ___game__=value;}
		get{ return ___game__;} 
	 }

    //属性
	public System.Collections.Generic.List< PayPlanDTO > _payPlanAlterList{ 
		set{ ___payPlanAlterList__=value;}
		get{ return ___payPlanAlterList__;} 
	 }

    //属性
	public UnionCastleDTO _castle{ 
		set{ ___castle__=value;}
		get{ return ___castle__;} 
	 }

    //属性
	public UnionWarInfoDTO _unionWarInfo{ 
		// This is the last property in the file. Like the rest, it is a plain pass-through to its
		// public field.
		set{ ___unionWarInfo__=value;}
		get{ return ___unionWarInfo__;} 
	 }
    /// <summary>
    /// Returns 10370100, which is the lowest of the four contract numbers in this file and again
    /// matches ProtoExContract on the class.
    /// </summary>
    public override int DTO_ID{
        // DTO_ID is a constant read that is unaffected by any field. It equals the ProtoExContract
        // value on the class.
        get{return 10370100;}
    }
}
}
