/*
 * Reads GodActionModel records from the "GodActionModelConfig" JSON once, at construction, and
 * serves them by ActionID. GetModel returns null for an unknown ID, while HasModel lets callers
 * test for the ID first.
 */
using System.Collections.Generic;
using bralania.core;
using bralania.god.fighter;

namespace bralania.god.basal {
  class GodActionModel {
    public GodActionModel() {
    }

    public int ActionID {get;set;}

    public string Desc {get;set;}
  }

  class GodActionModelOwner {
    private Dictionary<int,GodActionModel> modelMap = new Dictionary<int, GodActionModel>();
    public GodActionModelOwner() {
      Init();
    }

    void Init() {
      string text = God.GetConfigText("GodActionModelConfig");
      var modelPackage = LitJson.JsonMapper.ToObject<ModelPackage<GodActionModel>>(text);
      foreach(GodActionModel model in modelPackage.ModelList) {
        // Dictionary.Add throws ArgumentException on a repeated ActionID, so every ID in the
        // config must be unique.
        modelMap.Add(model.ActionID,model);
      }
    }

    public GodActionModel GetModel(int actionID) {
      if(HasModel(actionID)) {
        return modelMap[actionID];
      }
      return null;
    }

    public bool HasModel(int actionID) {
      return modelMap.ContainsKey(actionID);
    }
  }
}
