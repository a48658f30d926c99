/*
 * Holds one tutorial guide's progress and state. State moves from STARTING through the default
 * steps, then to UNDER_WAY through the main steps, then to END. Whether a guide may begin is
 * decided by a Lua function named after its ID. The progress is saved as "ID,value" text and read
 * back through InitProgress.
 */
using System;
using System.Collections.Generic;

namespace bralania.god.basal
{
    public class Guide
    {
        /// <summary>
        /// Shared by every Guide and created lazily by GetLua.
        /// </summary>
        private static core.LuaObject lua;

        /// <summary>
        /// Index into DefaultStepIDs while the state is STARTING. It is not restored by
        /// InitProgress, so a resumed guide restarts its default steps from the first one.
        /// </summary>
        private int defaultProgress;

		private GuideState state = GuideState.UNSTART;

        public int ID { get; set; }

        public int CompleteProgress { get; set; }

        public List<int> DefaultStepIDs { get; set; }

        public List<int> StepIDs { get; set; }

        public int CompletedLevel { get; set; }

        public void CheckLevel()
        {
            // A CompletedLevel of 0 means the guide has no level cap.
            if (this.CompletedLevel != 0 && DomainUtil.Player.Level >= this.CompletedLevel)
            {
                this.state = GuideState.END;
            }
        }

        public GuideState State
        {
            get { return this.state; }
            set { this.state = value; }
        }

        /// <summary>
        /// The value is what Change2RemoteDB wrote. GuideManager saves before calling DoNext, so a
        /// saved Progress is the index of the step just finished, and resuming starts one step
        /// later. For example, with CompleteProgress 5, a saved 2 gives Progress 3, while a saved 4
        /// or more ends the guide.
        /// </summary>
        public void InitProgress(int value)
        {
            if (value == (int)GuideState.END)
            {
                this.state = (GuideState)value;
            }
            else
            {
                if (value >= this.CompleteProgress - 1)
                {
                    this.state = GuideState.END;
                }
                else if (DefaultStepIDs.Count > 0)
                {
                    this.state = GuideState.STARTING;
                }
                else
                {
                    this.state = GuideState.UNDER_WAY;
                }
                this.Progress = value + 1;
            }
        }

        public int Progress { get; set; }

        public bool Satisfy
        {
            get { GuideParam param = new GuideParam();
                // The Lua side receives a fresh GuideParam whose Judge methods answer questions
                // about game state.
                return GetLua().CallFunc<bool>("Satisfy_" + this.ID, param);
            }
        }

        public int CurStepID
        {
            get
            {
                // Returns 0 when the guide is UNSTART or END.
                int stepID = 0;
                if (this.state == GuideState.UNDER_WAY)
                {
                    stepID = this.StepIDs[this.Progress];
                }

                if (this.state == GuideState.STARTING)
                {
                    stepID = this.DefaultStepIDs[this.defaultProgress];
                }

                return stepID;
            }
        }

        public void DoNext()
        {
            if (this.state == GuideState.UNDER_WAY)
            {
                this.Progress++;
            }

            // This check reads the state after the first check, so a guide that leaves STARTING in
            // this call does not also advance Progress.
            if (this.State == GuideState.STARTING)
            {
                this.defaultProgress++;

                if (this.defaultProgress == this.DefaultStepIDs.Count)
                {
                    this.State = GuideState.UNDER_WAY;
                }
            }

            // For example, with 3 step IDs, advancing from Progress 2 to 3 ends the guide.
            if (this.Progress >= this.StepIDs.Count)
            {
                this.State = GuideState.END;
            }
        }

        public string Change2RemoteDB()
        {
            string str = ID + ",";
            if (this.state == GuideState.UNDER_WAY)
            {
                // Only an in-progress guide stores its step index. Every other state stores its
                // enum value, which InitProgress checks against END first.
                str += Progress;
            }
            else
            {
                str += ((int)this.state);
            }
            return str;
        }

        static core.LuaObject GetLua()
        {
            if (lua == null)
            {
                core.LuaClass cls = core.LuaManager.Ins.LoadLuaClass("Guide");
                lua = cls.NewObject();
            }
            return lua;
        }
    }
}
