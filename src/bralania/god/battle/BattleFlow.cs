/*
 * Runs a battle sequence as a fiber on God. A subclass supplies the Run coroutine, and Start hands
 * a wrapper of it to God.RunFiber and keeps the returned id. Pause, Resume and Dispose act on that
 * fiber through the id. The wrapper clears the id once Run has been passed and then calls the
 * optional completion callback, so after completion Pause and Dispose no longer touch the fiber.
 */
using System;
using System.Collections;
using System.Diagnostics;
using bralania.core;
using bralania.god.battlestage;

namespace bralania.god.battle
{
    using Debug = UnityEngine.Debug;

    public abstract class BattleFlow : IDisposable
    {
        private Battlefield battlefield;
        private BattleStage stage;
        private Action callback;

        /// <summary>
        /// Fiber id from God.RunFiber. It is null before Start and after the run finishes or is
        /// disposed, and Pause and Dispose test it for that.
        /// </summary>
        private uint? runID;
        private bool paused;

        public BattleFlow(Battlefield battlefield, BattleStage stage)
        {
            this.battlefield = battlefield;
            this.stage = stage;
        }

        protected Battlefield Battlefield { get { return battlefield; } }
        protected BattleStage Stage { get { return stage; } }

        protected abstract IEnumerator Run();

        protected void Pause()
        {
            if (this.paused) return;
            if (this.runID == null) return;
            this.paused = true;
            God.PauseFiber(this.runID.Value);
        }

        protected void Resume()
        {
            if (!this.paused) return;
            this.paused = false;
            God.ResumeFiber(this.runID.Value);
        }
        
        public void Start(Action callback = null)
        {
            this.callback = callback;
            this.runID = God.RunFiber(this.DoRun());
        }

        private IEnumerator DoRun()
        {
            yield return Run();
            this.runID = null;
            if (this.callback != null) this.callback();
        }

        public virtual void Dispose()
        {
            if (this.runID != null)
            {
                God.StopFiber(this.runID.Value);
                this.runID = null;
            }
            this.battlefield = null;
            this.stage = null;
            this.callback = null;
        }
    }
}
