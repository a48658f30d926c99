/*
 * Turns a typed parameter into display text, and a typed operation into an action, through two
 * enum-keyed delegate tables. Each table is filled once in a static constructor. The extension
 * methods GetContent and DoOperation then index the table directly, so a type with no registered
 * entry throws KeyNotFoundException. Each delegate casts the object parameter itself: most expect
 * a boxed int ID, and LIMIT_RANK_TYPE_DESC expects a TextRankAwardDTO.
 */
using System;
using System.Collections.Generic;
using bralania.core;
using bralania.god.ranking;
using bralania.god.mission;
using bralania.god.skill;
using bralania.god.union;
using bralania.god.campaign;
using dto;


public static class TextContentProcessTypes {
  private static Dictionary<TextContentProcessType,Func<object,string>> operationMap;
  static TextContentProcessTypes(){
    operationMap = new Dictionary<TextContentProcessType,Func<object,string>>();
    // NULL passes the value through ToString and turns a null parameter into an empty string.
    operationMap[TextContentProcessType.NULL] = delegate(object param) {
      return param != null ? param.ToString() : string.Empty;
    };
    operationMap[TextContentProcessType.ITEM_NAME] = delegate(object param) {
      // (int)param is an unboxing cast, so the parameter must be a boxed int; a boxed long or a
      // string throws InvalidCastException.
      return DomainUtil.ItemModelOwner.GetModel((int)param).Name;
    };
    operationMap[TextContentProcessType.UNION_POSITION] = delegate(object param) {
      return UnionPositions.GetDesc((UnionPosition)(int)param);
    };
    operationMap[TextContentProcessType.ACTION_NAME] = delegate(object param) {
      // HasModel is checked first because GodActionModelOwner.GetModel returns null for an unknown
      // ID; an unknown action therefore yields an empty string instead of a
      // NullReferenceException.
      return DomainUtil.GodActionModelOwner.HasModel((int)param) ? DomainUtil.GodActionModelOwner.GetModel((int)param).Desc : string.Empty;
    };
    operationMap[TextContentProcessType.FIGHTER_STAR] = delegate(object param) {
      // This assumes the item model for the ID is a FighterModel; any other model type makes the
      // cast throw.
      return ((bralania.god.fighter.FighterModel)DomainUtil.ItemModelOwner.GetModel((int)param)).InitStar.ToString();
    };
    operationMap[TextContentProcessType.ACTIVITY_NAME] = delegate(object param) {
      // The text key is the MissionType member name plus "_NAME".
      return God.GetPValue().GetText(Enums.GetName((MissionType)(int)param) + "_NAME", string.Empty);
    };
    operationMap[TextContentProcessType.CARD_NAME] = delegate(object param) {
      // The parameter is concatenated through ToString, so a parameter of 3 builds the key
      // "CARD_TYPE_3_NAME".
      return God.GetPValue().GetText("CARD_TYPE_" + param + "_NAME", string.Empty);
    };
    operationMap[TextContentProcessType.CARD_AWARD_NUM] = delegate(object param) {
      return God.GetPValue().GetText("CARD_TYPE_" + param + "_AWARD_NUM", string.Empty);
    };

    operationMap[TextContentProcessType.UNION_WAR_RESULT_DESC] = delegate(object param) {
      return God.GetPValue().GetText("UNION_WAR_" + param + "_DESC", string.Empty);
    };
    operationMap[TextContentProcessType.CAMPAIGN_TYPE_NAME] = delegate(object param) {
      // The key comes from the level's campaign type, not from the ID itself: "CAMPAIGN_TYPE_" +
      // enum name + "_NAME".
      CampaignLevelsModel campaignLevelsModel =  DomainUtil.ItemModelOwner.GetModel<bralania.god.campaign.CampaignLevelsModel>((int)param);
      return God.GetPValue().GetText("CAMPAIGN_TYPE_"+Enums.GetName(campaignLevelsModel.GetCampaignType())+"_NAME",string.Empty);
    };

    operationMap[TextContentProcessType.CAMPAIGN_CHAPTER_NUM] = delegate(object param) {
      return DomainUtil.ItemModelOwner.GetModel<bralania.god.campaign.CampaignLevelsModel>((int)param).Chapter.ToString();
    };

    operationMap[TextContentProcessType.UNION_WAR_CASTLE_DEGREE] = delegate(object param) {
      return DomainUtil.ItemModelOwner.GetModel<bralania.god.union.UnionWarCastleLevelModel>((int)param).Degree.ToString();
    };
    operationMap[TextContentProcessType.LIMIT_RANK_TYPE_DESC] = delegate(object param) {
      TextRankAwardDTO textRankAwardDTO = (TextRankAwardDTO)param;
      String rankTypeName = God.GetPValue().GetText(Enums.GetName((RankAwardType)textRankAwardDTO.typeID) + "_NAME", string.Empty);
      // A rank above the configured LIMIT_RANK_MAX_RANK gets the consolation message, and any
      // other rank gets the congratulation message that states the rank. For example, with a
      // maximum of 100, rank 101 is consoled and rank 100 is congratulated.
      if(textRankAwardDTO.rank > God.GetPValue().GetInt("LIMIT_RANK_MAX_RANK", 0)) {
        return "很遗憾您在限时排行中的" + rankTypeName + "未获得排名，为此奉上安慰奖";
      }
      return "恭喜您在限时排行中的"+rankTypeName + "获得第"+ textRankAwardDTO.rank + "名，特发放如下排名奖励";
    };

  }
  public static string GetContent(this TextContentProcessType self,object param) {
    return operationMap[self](param);
  }

}

public static class TextOperationTypes {
  private static Dictionary<TextOperationType,Action<List<string>>> operationMap;
  static TextOperationTypes(){
    operationMap = new Dictionary<TextOperationType,Action<List<string>>>();
    operationMap[TextOperationType.NULL] = delegate(List<string> paramList) {
    };
    operationMap[TextOperationType.OPEN_VIEW] = delegate(List<string> paramList) {
    };

  }
  /// <summary>
  /// Indexes the map directly, so an unregistered operation type throws KeyNotFoundException.
  /// </summary>
  public static void DoOperation(this TextOperationType self,List<string> paramList) {
    operationMap[self](paramList);
  }

}
