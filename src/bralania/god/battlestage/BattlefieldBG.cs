/*
 * Loads one battlefield background from the bundle "BattlefieldBg_" plus its ID, places it in the
 * root's background container at the background layer depth, and can fade it out. Load follows the
 * NOT_LOADED, LOADING, LOADED sequence, Show needs a finished Load, and Unload returns the view to
 * the asset system.
 */
using UnityEngine;
using System.Collections;
using bralania.god.basal;
using bralania.god.common;

namespace bralania.god.battlestage
{
    public class BattlefieldBG : StageElement
    {
        private BattlefieldBG() { }

        private int id = StageElementID.NewID();
        private StageElementState state;
        private GameObject view;
        private string bgID;

        public static BattlefieldBG Create(string bgID)
        {
            return new BattlefieldBG()
            {
                bgID = bgID
            };
        }

        public GameObject BGView
        {
            get { return view; }
        }

        public void Show(BattlefieldRoot root)
        {
            // Parented at the container's origin, then z is set in world space from the BG layer.
            root.BGContainer.AddChild(view, Vector3.zero);
            view.SetPositionZ(StageLayers.GetZ(StageLayer.BG), Space.World);
        }

        /// <summary>
        /// Coroutine. The view is first nudged 0.5 towards negative local z, then every child
        /// sprite lerps from opaque white to transparent black over 16 frames: i runs 0 to 15, so t
        /// goes 0, 1/15, ... and reaches exactly 1 on the last frame. The view stays active
        /// afterwards.
        /// </summary>
        public IEnumerator FadeOut()
        {
            view.OffsetPosition(new Vector3(0, 0, -0.5f), Space.Self);
            SpriteRenderer[] renderers = view.GetComponentsInChildren<SpriteRenderer>();
            // The fade always starts from white, whatever colour the sprites had.
            Color cfrom = new Color(1, 1, 1, 1);
            Color cTo = new Color(0, 0, 0, 0);
            float fn = 15;

            for (float i = 0; i <= fn; ++i)
            {
                foreach (SpriteRenderer renderer in renderers)
                {
                    renderer.color = Color.Lerp(cfrom, cTo, i/fn);
                }
                yield return null;
            }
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
            get { return view; }
        }

        public IEnumerator Load()
        {
            // Only a NOT_LOADED background loads; the asset inside the bundle has the same name as
            // bgID.
            if (state != StageElementState.NOT_LOADED) yield break;
            state = StageElementState.LOADING;
            string bgABName = "BattlefieldBg_" + bgID;
            CResult<GameObject> bgResult = God.AS.Load<GameObject>(bgABName, bgID);
            yield return bgResult;
            view = bgResult.Result;

            state = StageElementState.LOADED;
        }

        public void Unload()
        {
            if (state != StageElementState.LOADED) return;
            God.AS.Back(view);
            view = null;
            state = StageElementState.NOT_LOADED;
        }
    }
}
