using UnityEngine;

namespace bralania.god.skill
{
    /// <summary>
    /// Camera shake settings taken from a skill's shake model.
    /// </summary>
    public class ShakeInfo
    {
        public int NumberOfShakes { get; set; }
        public Vector3 ShakeAmount { get; set; }
        public Vector3 RotationAmount { get; set; }
        public float Distance { get; set; }
        public float Speed { get; set; }
        public float Decay { get; set; }
    }
}
