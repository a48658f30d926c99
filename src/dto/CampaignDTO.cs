/*
 * Groups a campaign's chapters under an int campaign type. Each chapter in the list carries its
 * own boxes and levels, so one object can hold a whole tree. Alongside these sits the
 * change-record block shared with the other DTOs of this document. Properties read and write the
 * public fields directly, and DTO_ID returns the constant from the class attribute.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto
{
/// <summary>
/// GameID 10330100 is the same number DTO_ID returns, so the attribute and the override must be
/// edited together.
/// </summary>
[ProtoExContract( GameID = 10330100 )]
public class CampaignDTO : DTO, WithAlterDTO
{
    #region fields
	/// <summary>
	/// A plain int with no enum or range check. A new instance holds 0.
	/// </summary>
	[ProtoExField( FieldID = 1 )]
	public int __campaignType__;

	/// <summary>
	/// Top of the tree: campaign to chapters, then to boxes and levels. Null until assigned. The
	/// same element type also appears singly in ___campaignChapterAlter__ at 100700, which is a
	/// separate field.
	/// </summary>
	[ProtoExField( FieldID = 2 )]
	public List<CampaignChapterDTO> __campaignList__;

	/// <summary>
	/// Start of the change-record block. Its numbers and types match the other DTOs in this
	/// document, each stepping by 100 from here.
	/// </summary>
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

	/// <summary>
	/// This list and the shop list after it hold bare ints rather than DTO objects.
	/// </summary>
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
    /// Leaves campaignType at 0 and campaignList plus every block field null. Nothing is created
    /// here.
    /// </summary>
    public CampaignDTO()
    {
    }

    #region properties
    
	public int campaignType
	{
		get
		{
			return __campaignType__;
		}

		set
		{
			__campaignType__ = value;
		}
	}

	/// <summary>
	/// The setter stores the caller's list without copying it. Later changes the caller makes to
	/// that list show up here too, and the getter hands out the same instance.
	/// </summary>
	public List<CampaignChapterDTO> campaignList
	{
		get
		{
			return __campaignList__;
		}

		set
		{
			__campaignList__ = value;
		}
	}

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
	/// A single chapter object, separate from the chapters in campaignList. Setting one does not
	/// add to or replace the other.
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
    /// Fixed override of the base DTO member. It depends on no field and always yields 10330100.
    /// </summary>
    public override int DTO_ID
    {
        get
        {
            return 10330100;
        }
    }
    
    #endregion

}
}
