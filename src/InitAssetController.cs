/*
 * Holds an Inspector-assigned reference to a main container GameObject.
 */
using bralania.god.basal;
using UnityEngine;

internal class InitAssetController : MonoBehaviour
{
    [SerializeField] public GameObject mainContainer;

}
