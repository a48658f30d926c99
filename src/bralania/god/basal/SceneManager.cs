/*
 * Empty class with only a public parameterless constructor and no state.
 */
using bralania.core;
using UnityEngine;
using bralania.god.main;
using bralania.god.manor;

namespace bralania.god.basal
{
    public class SceneManager
    {
        public SceneManager() { }
    }
}
