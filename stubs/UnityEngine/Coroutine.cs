// Stands in for Unity's coroutine scheduler: YieldInstruction, WaitForSeconds (scaled time),
// WaitForEndOfFrame and Coroutine. A coroutine runs to its first yield when started and then resumes on
// the frame loop: after null (or any other value) in the next frame, after WaitForSeconds once Time.time
// reaches its end, after WaitForEndOfFrame at the end of the frame, after a WWW once it is done, and
// after a nested IEnumerator or Coroutine as soon as that one ends.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal enum Wait
        {
            NextFrame,
            Seconds,
            EndOfFrame,
            Www,
            Routine
        }

        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal readonly string methodName;
        internal readonly List<Coroutine> waiters = new List<Coroutine>();
        internal bool done;
        internal Wait wait;
        internal int yieldFrame;
        internal float resumeAt;
        internal WWW www;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner;
            this.routine = routine;
            this.methodName = methodName;
        }

        internal void Resume()
        {
            while (!done)
            {
                bool more;
                try
                {
                    more = routine.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    more = false;
                }
                if (done)
                {
                    return;
                }
                if (!more)
                {
                    Finish();
                    return;
                }
                object value = routine.Current;
                yieldFrame = Time.frameCount;
                if (value is WaitForSeconds)
                {
                    wait = Wait.Seconds;
                    resumeAt = Time.time + ((WaitForSeconds)value).seconds;
                    return;
                }
                if (value is WaitForEndOfFrame)
                {
                    wait = Wait.EndOfFrame;
                    return;
                }
                if (value is WWW)
                {
                    wait = Wait.Www;
                    www = (WWW)value;
                    return;
                }
                Coroutine child = value as Coroutine;
                if (child == null && value is IEnumerator)
                {
                    child = Coroutines.Start(owner, (IEnumerator)value, null);
                }
                if (child != null)
                {
                    if (child.done)
                    {
                        continue;
                    }
                    wait = Wait.Routine;
                    child.waiters.Add(this);
                    return;
                }
                wait = Wait.NextFrame;
                return;
            }
        }

        internal bool Ready(bool endOfFrame)
        {
            switch (wait)
            {
                case Wait.EndOfFrame:
                    return endOfFrame;
                case Wait.NextFrame:
                    return !endOfFrame && Time.frameCount > yieldFrame;
                case Wait.Seconds:
                    return !endOfFrame && Time.frameCount > yieldFrame && Time.time >= resumeAt;
                case Wait.Www:
                    return !endOfFrame && Time.frameCount > yieldFrame && www.isDone;
                default:
                    return false;
            }
        }

        internal void Finish()
        {
            done = true;
            Coroutines.running.Remove(this);
            foreach (Coroutine waiter in waiters.ToArray())
            {
                if (!waiter.done && waiter.wait == Wait.Routine)
                {
                    waiter.Resume();
                }
            }
            waiters.Clear();
        }

        internal void Kill()
        {
            done = true;
            Coroutines.running.Remove(this);
        }
    }

    internal static class Coroutines
    {
        internal static readonly List<Coroutine> running = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null)
            {
                return null;
            }
            if (Object.IsNull(owner) || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + (Object.IsNull(owner) ? "null" : owner.name) + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(owner, routine, methodName);
            running.Add(c);
            c.Resume();
            return c;
        }

        internal static void RunPass(bool endOfFrame)
        {
            foreach (Coroutine c in running.ToArray())
            {
                if (!c.done && c.Ready(endOfFrame))
                {
                    c.Resume();
                }
            }
        }

        internal static void Stop(MonoBehaviour owner, IEnumerator routine, string methodName, Coroutine coroutine)
        {
            foreach (Coroutine c in running.ToArray())
            {
                if (!ReferenceEquals(c.owner, owner))
                {
                    continue;
                }
                if ((routine != null && c.routine == routine)
                    || (methodName != null && c.methodName == methodName)
                    || (coroutine != null && c == coroutine))
                {
                    c.Kill();
                }
            }
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (Coroutine c in running.ToArray())
            {
                if (ReferenceEquals(c.owner, owner))
                {
                    c.Kill();
                }
            }
        }
    }
}
