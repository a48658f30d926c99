/*
 * A loadable stage element with an ID, a load state and a view object. Load returns an IEnumerator
 * in coroutine style, and Unload releases the element.
 */
using UnityEngine;
using System.Collections;

namespace bralania.god.battlestage
{
    /// <summary>
    /// 舞台元素
    /// </summary>
    public interface StageElement
    {
        int ID { get; }

        StageElementState State { get; }

        GameObject View { get; }

	    IEnumerator Load();

	    void Unload();
    }
}
