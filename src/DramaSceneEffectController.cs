/*
 * Plays one drama scene effect as a coroutine. After one frame it adds a 12.8 by 8 box collider so
 * Unity delivers OnMouseUp, then loads the effect prefab by name and parents it at the given
 * position. It waits for the Animator's layer 0 to finish one play, or, when AutoVanish is off,
 * for a click after that point, and then returns the effect through God.AS.Back.
 */
using System.Collections;
using bralania.god.common;
using bralania.god.drama;
using UnityEngine;

public class DramaSceneEffectController : MonoBehaviour
{
    private DramaActionParam.SceneEffectParam param;
    private GameObject effect;
    private bool mouseUp;

    public IEnumerator ShowEffect(DramaActionParam.SceneEffectParam param)
    {
        yield return null;


        BoxCollider bc = gameObject.AddComponent<BoxCollider>();
        bc.size = new Vector3(12.8f, 8, 0);
        this.param = param;

        var loadResult = God.AS.Load<GameObject>("DramaSceneEffect_" + param.EffectName, param.EffectName);
        yield return loadResult;
        effect = loadResult.Result;

        gameObject.AddChild(effect, new Vector3(param.X, param.Y, 0));
        var animator = effect.GetComponent<Animator>();
        if (param.AutoVanish)
        {
            while (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1f)
            {
                yield return null;
            }
        }
        else
        {
            while (true)
            {
                if (mouseUp)
                {
                    AnimatorStateInfo sInfo = animator.GetCurrentAnimatorStateInfo(0);
                    // Clicks before normalizedTime reaches 1 are discarded, so a new click is
                    // needed after the animation finishes.
                    if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1f)
                    {
                        mouseUp = false;
                    }
                    else
                    {
                        break;
                    }
                }
                yield return null;
            }
        }
        God.AS.Back(effect);
        yield return null;
    }

    void OnMouseUp()
    {
        mouseUp = true;
    }
}
