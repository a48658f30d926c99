/*
 * Keeps two maps keyed by function system: whether each one is open, and its config model. A later
 * UpdateFuncSysMap call overwrites an earlier one, so a system can be closed again.
 */
using System.Collections.Generic;
using bralania.god.basal;

namespace bralania.god.module
{
    /// <summary>
    /// 功能系统的开放状态与配置：启动时由配置全部置为未开放，服务器下发的开放列表再逐个开放
    /// </summary>
    public class FuncSysOwner
    {
        private Dictionary<GodFuncSys, bool> funcSysMap = new Dictionary<GodFuncSys, bool>();

        private Dictionary<GodFuncSys, FuncSysModel> funcSysModelMap = new Dictionary<GodFuncSys, FuncSysModel>();

        public void UpdateFuncSysMap(GodFuncSys funcSys, bool open)
        {
            funcSysMap[funcSys] = open;
        }

        public void SetFuncSysModelMap(GodFuncSys funcSys, FuncSysModel model)
        {
            funcSysModelMap[funcSys] = model;
        }

        /// <summary>
        /// 未记录的功能视为未开放
        /// </summary>
        public bool IsOpen(GodFuncSys funcSys)
        {
            bool open;
            return funcSysMap.TryGetValue(funcSys, out open) && open;
        }

        public FuncSysModel GetFuncSysModel(GodFuncSys funcSys)
        {
            // This is an indexer lookup, so a system whose model was never set throws
            // KeyNotFoundException rather than returning null.
            return funcSysModelMap[funcSys];
        }
    }
}
