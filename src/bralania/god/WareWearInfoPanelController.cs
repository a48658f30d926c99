/*
 * Passes one Fighter to three child controllers: fighter display, equipped wares and attributes.
 * The setter only raises a flag. Update forwards the value on a later frame, after Start has
 * cached the three controllers, so assigning Fighter early does not touch missing references.
 */
using bralania.god.fighter;
using UnityEngine;

namespace bralania.god
{
    class WareWearInfoPanelController : MonoBehaviour
    {
        public GameObject fighterContainer;
        public GameObject wareContainer;
        public GameObject wareAttributeContainer;

        private Fighter fighter;
        private bool isChanged = false;

        private WareFighterController warefighterController;
        private WareEquipController wareEquipController;
        private WareAttributeController wareAttributeController;

        void Start()
        {
            this.warefighterController = fighterContainer.GetComponent<WareFighterController>();
            this.wareEquipController = wareContainer.GetComponent<WareEquipController>();
            this.wareAttributeController = this.wareAttributeContainer.GetComponent<WareAttributeController>();
        }

        void Update()
        {
            if (isChanged)
            {
                // The flag is cleared before forwarding, so repeated assignments in one frame lead
                // to a single push to all three children.
                this.isChanged = false;
                this.warefighterController.Fighter = fighter;
                this.wareEquipController.Fighter = fighter;
                this.wareAttributeController.Fighter = fighter;
            }
        }

        public Fighter Fighter
        {
            get
            {
                return fighter;
            }
            set
            {
                fighter = value;
                isChanged = true;
            }
        }
    }
}
