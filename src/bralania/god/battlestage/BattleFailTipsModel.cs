/*
 * Describes one tip shown after a lost battle. The tip names a UI view and tab plus a function
 * system, stored as strings. The methods parse FuncSys and TabGroup into enums on each call, and
 * look up open state through the shared function-system owner.
 */
using bralania.god.basal;
using bralania.god.common;
using bralania.god.module;

namespace bralania.god.battlestage
{
    public class BattleFailTipsModel
    {
        public int ID
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Desc
        {
            get;
            set;
        }

        public string ViewKey
        {
            get;
            set;
        }

        public string FuncSys
        {
            get;
            set;
        }

        public string TabGroup
        {
            get;
            set;
        }

        public int TabIndex
        {
            get;
            set;
        }

        public int TabOpenLevel
        {
            get;
            set;
        }

        public GodTabType GetTabType()
        {
            return Enums.ToEnum<GodTabType>(TabGroup);
        }

        /// <summary>
        /// Reaching TabOpenLevel exactly counts as open.
        /// </summary>
        public bool IsOpenTab()
        {
            return DomainUtil.Player.Level >= TabOpenLevel;
        }

        public bool IsOpenFuncSys()
        {
            return Owner.IsOpen(Enums.ToEnum<GodFuncSys>(FuncSys));
        }

        public int GetOpenLevel()
        {
            return Owner.GetFuncSysModel(Enums.ToEnum<GodFuncSys>(FuncSys)).OpenLevel;
        }

        private FuncSysOwner Owner
        {
            get
            {
                return DomainUtil.FuncSysOwner;
            }
        }
    }
}
