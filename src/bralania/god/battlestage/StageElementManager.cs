/*
 * Loads stage elements, keeps them by id while they are in use, and unloads returned ones a few at
 * a time. Each Load method creates an element and returns a fiber. The fiber waits for Load,
 * registers the element, then yields a FiberReturn that carries it. Back moves an element from the
 * map into a queue. BackLoop, started by Create, takes one element off that queue every 0.3
 * seconds. Dispose stops the loop and unloads everything still held in either collection.
 */
using bralania.god.basal;
using bralania.god.skill;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace bralania.god.battlestage {
    public class StageElementManager : IDisposable {

        private uint backLoopID;
        private Dictionary<int, StageElement> elementMap = new Dictionary<int, StageElement>();
        private Queue<StageElement> backQueue = new Queue<StageElement>();

        private StageElementManager() {
        }

        public static StageElementManager Create() {
            StageElementManager self = new StageElementManager();
            // The back loop starts with the manager and runs until Dispose stops it.
            self.backLoopID = God.RunFiber(self.BackLoop(), 0f);
            return self;
        }

        public IEnumerator LoadRoot(StageBattlefield battlefield) {
            BattlefieldRoot root = BattlefieldRoot.Create(battlefield);
            return LoadElement(root);
        }

        public IEnumerator LoadAvatar(StageBattler battler) {
            Avatar avatar = Avatar.Create(battler);
            return LoadElement(avatar);
        }

        public IEnumerator LoadEffect(EffectModel effectModel) {
            Effect effect = Effect.Create(effectModel);
            return LoadElement(effect);
        }

        public IEnumerator LoadBG(string bgID) {
            BattlefieldBG bg = BattlefieldBG.Create(bgID);
            return LoadElement(bg);
        }

        public void Back(StageElement element) {
            // The element leaves the map at once but is only unloaded later by BackLoop.
            elementMap.Remove(element.ID);
            backQueue.Enqueue(element);
        }

        private IEnumerator LoadElement(StageElement element) {
            yield return element.Load();
            // Registered only after Load finishes; an element with an existing ID overwrites the
            // earlier entry.
            elementMap[element.ID] = element;
            yield return FiberReturn.Create(element);
        }

        private IEnumerator BackLoop() {
            while (true) {
                if (backQueue.Count > 0) {
                    // Waits 0.3 seconds before each unload. Returning 3 elements at once therefore
                    // spreads their unloading over about 0.9 seconds.
                    yield return new WaitForSeconds(0.3f);
                    StageElement element = backQueue.Dequeue();
                    element.Unload();
                } else {
                    yield return null;
                }
            }
        }

        public void Dispose() {
            // The loop is stopped first so it cannot dequeue while the queue is being emptied
            // below.
            if (backLoopID != 0) {
                God.StopFiber(backLoopID);
                backLoopID = 0;
            }
            foreach (StageElement element in backQueue) {
                element.Unload();
            }
            backQueue.Clear();
            foreach (StageElement element in elementMap.Values) {
                element.Unload();
            }
            elementMap.Clear();
            // Runs a full collection once every element has been unloaded.
            God.FullGC();
        }
    }
}
