/*
 * Carries one message's payload: three integer values of its own plus a block of optional change
 * records, each field tagged with a ProtoExField number. Every field is public and is also
 * reachable through a property that reads or writes it directly, so both paths see the same
 * storage. Nothing is computed. The only behaviour is DTO_ID, which reports the same constant that
 * the class attribute declares. No call order is needed, and a new instance starts with every
 * reference field null.
 */
using System.Collections.Generic;
using bralania.core;

namespace dto
{
/// <summary>
/// The GameID here and the value DTO_ID returns are the same number, 10230800. Changing one without
/// the other leaves the attribute and the override disagreeing.
/// </summary>
[ProtoExContract( GameID = 10230800 )]
public class BuffPackDTO : DTO, WithAlterDTO
{
    #region fields
	/// <summary>
	/// Field numbers 1 to 3 hold this type's own data. The block from 100000 upward holds the
	/// change records. Keeping own fields at small numbers keeps the two ranges apart.
	/// </summary>
	[ProtoExField( FieldID = 1 )]
	public int __succPro__;

	[ProtoExField( FieldID = 2 )]
	public int __succLevel__;

	[ProtoExField( FieldID = 3 )]
	public int __releasePoint__;

	/// <summary>
	/// First entry of the change-record block. The same numbers and types appear in every DTO of
	/// this document, stepping by 100. Keeping the block identical across classes means a new entry
	/// needs the same number in each of them.
	/// </summary>
	[ProtoExField( FieldID = 100000 )]
	public List<ResourcesAlterDTO> ___resourcesAlterList__;

	[ProtoExField( FieldID = 100100 )]
	public List<FighterReceiveDTO> ___fighterReceiveList__;

	[ProtoExField( FieldID = 100200 )]
	public List<GoodsAlterDTO> ___goodsAlterList__;

	[ProtoExField( FieldID = 100300 )]
	public List<MissionAlterDTO> ___missionAlterList__;

	/// <summary>
	/// Unlike most of the block, this is a single object rather than a list. It stays null unless
	/// set.
	/// </summary>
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
	/// This entry and the shop list below hold bare int values instead of DTO objects.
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
    /// Sets nothing, so succPro, succLevel and releasePoint start at 0 and every list and object
    /// field starts null. Code that adds to a list must first assign one.
    /// </summary>
    public BuffPackDTO()
    {
    }

    #region properties
    
	/// <summary>
	/// The three int properties accept any value, including negatives, with no range check.
	/// </summary>
	public int succPro
	{
		get
		{
			return __succPro__;
		}

		set
		{
			__succPro__ = value;
		}
	}

	public int succLevel
	{
		get
		{
			return __succLevel__;
		}

		set
		{
			__succLevel__ = value;
		}
	}

	public int releasePoint
	{
		get
		{
			return __releasePoint__;
		}

		set
		{
			__releasePoint__ = value;
		}
	}

	/// <summary>
	/// Each list property hands out and stores the list reference itself, not a copy. Adding to the
	/// list returned by the getter changes what this DTO holds, and a null passed to the setter is
	/// stored as null.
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
    /// Overrides the base DTO member with a fixed number. The result is the same for every instance
    /// and depends on no field.
    /// </summary>
    public override int DTO_ID
    {
        get
        {
            return 10230800;
        }
    }
    
    #endregion

}
}
