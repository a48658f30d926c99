/*
 * Holds one batch-selection entry: a FighterWare, a Goods item and an IsEnchanting flag, all
 * freely settable.
 */
using bralania.god.fighter;
using bralania.god.package;
using bralania.god.ware;

namespace bralania.god.ware
{
    class WareBatchSelectInfo
    {
        public WareBatchSelectInfo() { }

        public FighterWare FighterWare { get; set; }
        
        public Goods Goods { get; set; }
        
        public bool IsEnchanting { get; set; }
    }
}
