/*
 * Describes one tutorial step loaded from configuration: how its pointer is displayed, what
 * operation it performs and which Lua functions decide it. Satisfy and Completed call
 * "Satisfy_<ID>" and "Completed_<ID>" on a shared Lua object, passing a new GuideParam. DoStep
 * turns OperationType into an operation and runs it. GuideStepParam carries the text and position
 * of an optional introduction box.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

namespace bralania.god.basal
{
    public class GuideStep
    {
        private static bralania.core.LuaObject lua;

        public int ID { get; set; }

        public string Name { get; set; }

        public string Save { get; set; }
        
        /// <summary>
        /// Parsed on each read with Convert.ToBoolean, so null gives false, "true" or "false" in
        /// any case parse, and other text throws.
        /// </summary>
        public bool SaveStep { get { return Convert.ToBoolean(this.Save); } }

        public bool SendData { get; set; }

        public string BuildingType { get; set; }

        public float DelayTime { get; set; }

		public string DisplayType { get; set; }
		
		public GuideDisplayType GetDisplayType(){
			return Enums.ToEnum<GuideDisplayType>(this.DisplayType);
		}

        public bool Reversal { get; set; }

        /// <summary>
        /// GuideUIController multiplies this by 1.3 and negates x when Reversal is set.
        /// </summary>
        public float DisplayScale { get; set; }

        public float DisplayX { get; set; }

        public float DisplayY { get; set; }

        public string OperationType { get; set; }

        public List<string> OperationParam { get; set; }

        public string UIEffectName { get; set; }

        /// <summary>
        /// When this is present and the step has a visible display, GuideManager also opens the
        /// introduction box.
        /// </summary>
        public GuideStepParam GuideStepParam { get; set; }

        public bool NeedAnime { get; set; }

        public bool Satisfy
        {
            get {
                GuideParam param = new GuideParam();
                return GetLua().CallFunc<bool>("Satisfy_" + this.ID, param);
            }
        }

        public bool Completed
        {
            get {
                GuideParam param = new GuideParam();
                return GetLua().CallFunc<bool>("Completed_" + this.ID, param);
            }
        }

        public void DoStep(){
			GodOperationType op = Enums.ToEnum<GodOperationType>(this.OperationType);
			// The NONE operation type means the step only points and performs nothing.
			if(op != GodOperationType.NONE){
				GodOperation.DoGuideOpertion(op, OperationParam);

				// A sound plays only if the operation needs music and a UIEffectName is
				// configured.
				if(GodOperation.NeedMusic(op) && this.UIEffectName != null){
					God.AudioManager.PlayAudio(UIEffectName, false);
				}
			}
		}

        static bralania.core.LuaObject GetLua()
        {
            if (lua == null)
            {
                bralania.core.LuaClass cls = bralania.core.LuaManager.Ins.LoadLuaClass("GuideStep");
                lua = cls.NewObject();
            }
            return lua;
        }
    }

    /// <summary>
    /// Position, mirroring and text content for the introduction box.
    /// </summary>
    public class GuideStepParam
    {
        public IntroduceParam Introduce { get; set; }

        public class IntroduceParam
        {
            public float X { get; set; }

            public float Y { get; set; }

            public bool Reversal { get; set; }

            public string Content { get; set; }
        }
    }
}
