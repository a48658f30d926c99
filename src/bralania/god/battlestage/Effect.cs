/*
 * Wraps one visual effect. Load fetches the prefab named by the model's ID from "Effect_" plus
 * that ID and takes its EffectControllerX. Show parents it into the root's effect container at its
 * layer depth, and Play configures the controller from an EffectParam, starts any audio and
 * returns the controller's result.
 */
using UnityEngine;
using System.Collections;
using bralania.god.basal;
using bralania.god.common;
using bralania.god.skill;

namespace bralania.god.battlestage
{
    public class Effect : StageElement
    {
        private Effect()
        {
            
        }

        /// <summary>
        /// Shared by all effects and only increased, by Show; each Show places its effect 0.001
        /// further along negative z than the one before.
        /// </summary>
        private static int count = 0;

        private int id = StageElementID.NewID();
        private StageElementState state;
        private GameObject effectView;
        private EffectModel effectModel;
        private EffectControllerX controller;

        internal static Effect Create(EffectModel effectModel)
        {
            return new Effect()
            {
                effectModel = effectModel
            };
        }

        public EffectModel EffectModel
        {
            get { return effectModel; }
        }

        public CResult Play(EffectParam param)
        {
            // Returns null, not a result, when not loaded, so callers must check.
            if (state != StageElementState.LOADED) return null;
            // The model's IsNoReversal overrides the param's mirror flag.
            if (effectModel.IsNoReversal)
            {
                controller.Mirror = false;
            }
            else
            {
                controller.Mirror = param.Mirror;
            }
            // All MAX_POINT slots are copied, unset ones included (zero position, null target), so
            // nothing from an earlier Play remains.
            for (int i = 0; i < EffectParam.MAX_POINT; ++i)
            {
                controller.PosList[i] = param.GetPos(i);
                controller.TargetList[i] = param.GetTarget(i);
            }
            if (param.HasAudio)
            {
                foreach (EffectParam.EffectAudioParam audioParam in param.AudioParamList)
                {
                    God.AudioManager.PlayAudio(audioParam.Name, audioParam.Delay, false);
                }
            }
            return controller.Play();
        }

        public void Pause()
        {
            if (state != StageElementState.LOADED) return;
            controller.Pause();
        }

        public void Stop()
        {
            if (state != StageElementState.LOADED) return;
            controller.Stop();
        }

        public void Show(BattlefieldRoot root, StageLayer layer)
        {
            root.EffectContainer.AddChild(effectView);
            // Example: a layer z of 5 with count at 2 gives 4.998.
            effectView.SetPositionZ(StageLayers.GetZ(layer) - count * 0.001f, Space.World);
            count++;
        }

        public int ID
        {
            get { return id; }
        }

        public StageElementState State
        {
            get { return state; }
        }

        public GameObject View
        {
            get { return effectView; }
        }

        public IEnumerator Load()
        {
            if (state != StageElementState.NOT_LOADED) yield break;
            state = StageElementState.LOADING;
            string assetBundleName = "Effect_" + effectModel.ID;
            CResult<GameObject> result = God.AS.Load<GameObject>(assetBundleName, effectModel.ID);
            yield return result;
            effectView = result.Result;
            controller = effectView.GetComponent<EffectControllerX>();
            state = StageElementState.LOADED;
        }

        public void Unload()
        {
            // Only a LOADED effect unloads; the controller reference is dropped and the view goes
            // back to the asset system.
            if (state != StageElementState.LOADED) return;
            controller = null;
            God.AS.Back(effectView);
            effectView = null;
            state = StageElementState.NOT_LOADED;
        }
    }
}
