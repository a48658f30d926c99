/*
 * Models one campaign chapter: its number, a current star count, a list of CampaignBoxDTO entries
 * and a list of CampaignLevelsDTO entries, plus the shared change-record block. CampaignDTO
 * collects these in its campaignList. Properties map one to one onto the public fields with no
 * checks or conversions. The type can contain itself through ___campaignChapterAlter__, and DTO_ID
 * returns the attribute's GameID.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto
{
/// <summary>
/// GameID 10330400 is repeated as the return value of DTO_ID. Both must change together.
/// </summary>
[ProtoExContract( GameID = 10330400 )]
public class CampaignChapterDTO : DTO, WithAlterDTO
{
    #region fields
	/// <summary>
	/// Own fields use numbers 1 to 4, kept apart from the change-record block that starts at
	/// 100000.
	/// </summary>
	[ProtoExField( FieldID = 1 )]
	public int __chapterNum__;

	/// <summary>
	/// A plain int with no bounds. A new chapter reports 0 stars until set.
	/// </summary>
	[ProtoExField( FieldID = 2 )]
	public int __currentStar__;

	/// <summary>
	/// Each CampaignBoxDTO in this list carries its own change-record block, including a
	/// CampaignChapterDTO field, so chapters and boxes can nest inside one another.
	/// </summary>
	[ProtoExField( FieldID = 3 )]
	public List<CampaignBoxDTO> __boxList__;

	/// <summary>
	/// Same element type as ___campaignLevelsAlterList__ at 100500, but it is a separate field with
	/// its own number. Filling one leaves the other untouched.
	/// </summary>
	[ProtoExField( FieldID = 4 )]
	public List<CampaignLevelsDTO> __levelsList__;

	[ProtoExField( FieldID = 100000 )]
	public List<ResourcesAlterDTO> ___resourcesAlterList__;

	[ProtoExField( FieldID = 100100 )]
	public List<FighterReceiveDTO> ___fighterReceiveList__;

	[ProtoExField( FieldID = 100200 )]
	public List<GoodsAlterDTO> ___goodsAlterList__;

	[ProtoExField( FieldID = 100300 )]
	public List<MissionAlterDTO> ___missionAlterList__;

	[ProtoExField( FieldID = 100400 )]
	public VipDTO ___vipAlter__;

	[ProtoExField( FieldID = 100500 )]
	public List<CampaignLevelsDTO> ___campaignLevelsAlterList__;

	/// <summary>
	/// A field of this very type, so a chapter can hold another chapter. How deep that goes is
	/// bounded only by where a null appears.
	/// </summary>
	[ProtoExField( FieldID = 100700 )]
	public CampaignChapterDTO ___campaignChapterAlter__;

	[ProtoExField( FieldID = 100800 )]
	public AwardListDTO ___campaignGodAward__;

	[ProtoExField( FieldID = 100900 )]
	public List<ShopStateDTO> ___shopStateAlterList__;

	[ProtoExField( FieldID = 101000 )]
	public List<ExpeditionChallangeLevelsDTO> ___expeditionChallangeLevels__;

	[ProtoExField( FieldID = 101100 )]
	public TotemSecretDTO ___totemSecretUpdate__;

	[ProtoExField( FieldID = 101200 )]
	public List<FighterReceiveExpDTO> ___receiveExps__;

	[ProtoExField( FieldID = 101300 )]
	public ColosseoRankAlertDTO ___colosseoRankAlter__;

	[ProtoExField( FieldID = 101400 )]
	public NewMailDTO ___newMail__;

	[ProtoExField( FieldID = 101500 )]
	public List<TrialDTO> ___trialAlterList__;

	[ProtoExField( FieldID = 101600 )]
	public List<int> ___openFuncSysList__;

	[ProtoExField( FieldID = 101700 )]
	public List<int> ___shopAlterList__;

	[ProtoExField( FieldID = 101800 )]
	public List<FightStatusChangeDTO> ___fightStatusChangeList__;

	[ProtoExField( FieldID = 101900 )]
	public TeamInfoDTO ___expeditionTeamStatusAlter__;

	[ProtoExField( FieldID = 102000 )]
	public GameDTO ___game__;

	[ProtoExField( FieldID = 102100 )]
	public List<PayPlanDTO> ___payPlanAlterList__;

	[ProtoExField( FieldID = 102200 )]
	public UnionCastleDTO ___castle__;

	[ProtoExField( FieldID = 102300 )]
	public UnionWarInfoDTO ___unionWarInfo__;

    #endregion

    /// <summary>
    /// Empty constructor: chapterNum and currentStar are 0, while boxList, levelsList and every
    /// block field are null.
    /// </summary>
    public CampaignChapterDTO()
    {
    }

    #region properties
    
	public int chapterNum
	{
		get
		{
			return __chapterNum__;
		}

		set
		{
			__chapterNum__ = value;
		}
	}

	public int currentStar
	{
		get
		{
			return __currentStar__;
		}

		set
		{
			__currentStar__ = value;
		}
	}

	/// <summary>
	/// boxList and levelsList return the stored list itself, so edits through the getter change
	/// this chapter. Both are null on a new instance.
	/// </summary>
	public List<CampaignBoxDTO> boxList
	{
		get
		{
			return __boxList__;
		}

		set
		{
			__boxList__ = value;
		}
	}

	public List<CampaignLevelsDTO> levelsList
	{
		get
		{
			return __levelsList__;
		}

		set
		{
			__levelsList__ = value;
		}
	}

	/// <summary>
	/// Like every list property in the block, this one stores whatever reference it is given,
	/// including null, without copying.
	/// </summary>
	public List<ResourcesAlterDTO> _resourcesAlterList
	{
		get
		{
			return ___resourcesAlterList__;
		}
		
		set
		{
			___resourcesAlterList__ = value;
		}
	}
	
	public List<FighterReceiveDTO> _fighterReceiveList
	{
		get
		{
			return ___fighterReceiveList__;
		}
		
		set
		{
			___fighterReceiveList__ = value;
		}
	}
	
	public List<GoodsAlterDTO> _goodsAlterList
	{
		get
		{
			return ___goodsAlterList__;
		}
		
		set
		{
			___goodsAlterList__ = value;
		}
	}
	
	public List<MissionAlterDTO> _missionAlterList
	{
		get
		{
			return ___missionAlterList__;
		}
		
		set
		{
			___missionAlterList__ = value;
		}
	}
	
	public VipDTO _vipAlter
	{
		get
		{
			return ___vipAlter__;
		}
		
		set
		{
			___vipAlter__ = value;
		}
	}
	
	public List<CampaignLevelsDTO> _campaignLevelsAlterList
	{
		get
		{
			return ___campaignLevelsAlterList__;
		}
		
		set
		{
			___campaignLevelsAlterList__ = value;
		}
	}
	
	/// <summary>
	/// Returns or stores a CampaignChapterDTO of the same class. Setting it to this same object
	/// makes the chapter refer to itself.
	/// </summary>
	public CampaignChapterDTO _campaignChapterAlter
	{
		get
		{
			return ___campaignChapterAlter__;
		}
		
		set
		{
			___campaignChapterAlter__ = value;
		}
	}
	
	public AwardListDTO _campaignGodAward
	{
		get
		{
			return ___campaignGodAward__;
		}
		
		set
		{
			___campaignGodAward__ = value;
		}
	}
	
	public List<ShopStateDTO> _shopStateAlterList
	{
		get
		{
			return ___shopStateAlterList__;
		}
		
		set
		{
			___shopStateAlterList__ = value;
		}
	}
	
	public List<ExpeditionChallangeLevelsDTO> _expeditionChallangeLevels
	{
		get
		{
			return ___expeditionChallangeLevels__;
		}
		
		set
		{
			___expeditionChallangeLevels__ = value;
		}
	}
	
	public TotemSecretDTO _totemSecretUpdate
	{
		get
		{
			return ___totemSecretUpdate__;
		}
		
		set
		{
			___totemSecretUpdate__ = value;
		}
	}
	
	public List<FighterReceiveExpDTO> _receiveExps
	{
		get
		{
			return ___receiveExps__;
		}
		
		set
		{
			___receiveExps__ = value;
		}
	}
	
	public ColosseoRankAlertDTO _colosseoRankAlter
	{
		get
		{
			return ___colosseoRankAlter__;
		}
		
		set
		{
			___colosseoRankAlter__ = value;
		}
	}
	
	public NewMailDTO _newMail
	{
		get
		{
			return ___newMail__;
		}
		
		set
		{
			___newMail__ = value;
		}
	}
	
	public List<TrialDTO> _trialAlterList
	{
		get
		{
			return ___trialAlterList__;
		}
		
		set
		{
			___trialAlterList__ = value;
		}
	}
	
	public List<int> _openFuncSysList
	{
		get
		{
			return ___openFuncSysList__;
		}
		
		set
		{
			___openFuncSysList__ = value;
		}
	}
	
	public List<int> _shopAlterList
	{
		get
		{
			return ___shopAlterList__;
		}
		
		set
		{
			___shopAlterList__ = value;
		}
	}
	
	public List<FightStatusChangeDTO> _fightStatusChangeList
	{
		get
		{
			return ___fightStatusChangeList__;
		}
		
		set
		{
			___fightStatusChangeList__ = value;
		}
	}
	
	public TeamInfoDTO _expeditionTeamStatusAlter
	{
		get
		{
			return ___expeditionTeamStatusAlter__;
		}
		
		set
		{
			___expeditionTeamStatusAlter__ = value;
		}
	}
	
	public GameDTO _game
	{
		get
		{
			return ___game__;
		}
		
		set
		{
			___game__ = value;
		}
	}
	
	public List<PayPlanDTO> _payPlanAlterList
	{
		get
		{
			return ___payPlanAlterList__;
		}
		
		set
		{
			___payPlanAlterList__ = value;
		}
	}
	
	public UnionCastleDTO _castle
	{
		get
		{
			return ___castle__;
		}
		
		set
		{
			___castle__ = value;
		}
	}
	
	public UnionWarInfoDTO _unionWarInfo
	{
		get
		{
			return ___unionWarInfo__;
		}
		
		set
		{
			___unionWarInfo__ = value;
		}
	}

    #endregion

    #region DTO implement

    /// <summary>
    /// Fixed override of the base DTO member. It returns 10330400 no matter what the fields hold.
    /// </summary>
    public override int DTO_ID
    {
        get
        {
            return 10330400;
        }
    }
    
    #endregion

}
}
