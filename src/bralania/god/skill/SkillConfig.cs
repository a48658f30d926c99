/*
 * Loads skill-related configuration inside one action run through CommonUtil.InvokeAsync. Effect
 * models are parsed and registered as the EffectModelOwner domain, shake models are collected by
 * ID, buff and skill models are added from their config texts, and every skill model receives the
 * same shake map. Any exception is logged and rethrown.
 */
using bralania.core;
using bralania.god.basal;
using bralania.god.battle;
using bralania.god.common;
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace bralania.god.skill
{
    public class SkillConfig : Config
    {
        public SkillConfig() { }

        protected override IEnumerator ConfigDomainAsync()
        {

            Action syncAction = () => {

                try {

                    var ems_json = God.GetConfigText("EffectModelConfig");

                    var ems = JsonMapper.ToObject<ModelPackage<GodEffectModel>>(ems_json);

                    // The effect owner is registered before the buff and skill models are added.
                    var em_owner = EffectModelOwner.Create(ems);

                    God.RegisterDomain(typeof(EffectModelOwner), em_owner);

                    var ss_json = God.GetConfigText("SkillShakeModelConfig");

                    var ss_mp = JsonMapper.ToObject<ModelPackage<GodSkillShakeModel>>(ss_json);

                    var ss_dic = new Dictionary<int, SkillShakeModel>();

                    foreach (var item in ss_mp.ModelList)
                    {

                        // Keyed by ID, so a repeated ID keeps the later entry.
                        ss_dic[item.ID] = item;

                    }

                    DomainUtil.AddItemModelsByText<GodBuffModel>("BuffModelConfig");

                    var skill_models_mp = DomainUtil.AddItemModelsByText<GodSkillModel>("SkillModelConfig");

                    foreach (var item in skill_models_mp.ModelList)
                    {

                        // All skill models share this one dictionary instance.
                        item.ShakeModelMap = ss_dic;

                    }
                }

                catch (Exception ex) {

                    Debug.LogException(ex);

                    throw;

                }
                return;
            };
            yield return CommonUtil.InvokeAsync(syncAction);

        }

        protected override void ConfigView()
        {
            base.ConfigView();
        }
    }

}
