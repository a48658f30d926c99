/*
 * Base for handlers that subscribe to server responses by operation ID. A subclass registers
 * listeners in OnInit, each adding its ID to OperationIDs, which GodServer.AddSOHandler reads to
 * route responses. Handle runs the listener chain for the response's HandlerID, then passes the
 * response to the next handler in the chain, so each handler filters by its own listeners.
 * Listeners for the same ID form a linked list, and each filters by its SOListenType.
 */
using System;
using System.Collections.Generic;
using bralania.core;

namespace bralania.god.basal
{
        public abstract class SOHandler {

                /// <summary>
                /// OnInit runs from the base constructor, before the subclass constructor body, so
                /// it can use subclass field initializers but not fields set in that constructor.
                /// </summary>
                public SOHandler() {
			Init();
		}
                private SOHandler next;

                /// <summary>
                /// One chain head per operation ID; later listeners hang off its next links.
                /// </summary>
                private Dictionary<int,SOListener> opID_Listener_Map = new Dictionary<int, SOListener>();

                private HashSet<int> opIDSet = new HashSet<int>();

                private bool inited = false;

                public IEnumerable<int> OperationIDs{
                        get{
                                return opIDSet;
                        }
                }

                protected abstract void OnInit();

                private void Init(){
                        OnInit();
                        inited = true;
                }

                public void Handle(GodResponse response){
                        if(opID_Listener_Map.ContainsKey(response.HandlerID)){
                                opID_Listener_Map[response.HandlerID].Dispatch(response);
                        }
                        if(next != null)
                                next.Handle(response);
                }

                /// <summary>
                /// Appends at the tail by walking the chain, keeping registration order.
                /// </summary>
                public void AppendLast(SOHandler handler){
                        if(next != null){
                                next.AppendLast(handler);
                        }else{
                                next = handler;
                        }
                }

                /// <summary>
                /// Must be called before the handler is passed to GodServer.AddSOHandler, since
                /// routing reads OperationIDs only then. By default it fires only on successful
                /// responses.
                /// </summary>
                protected void AddListen(int operationID,Action<GodResponse> callback,SOListenType type = SOListenType.SUCCEED){
                        SOListener l = new SOListener(operationID,type, callback);
                        if(opID_Listener_Map.ContainsKey(l.OperationID)){
                                opID_Listener_Map[l.OperationID].AppendLast(l);
                        }else{
                                opID_Listener_Map[l.OperationID] = l;
                        }
                        // A HashSet, so several listeners for one ID list it once.
                        opIDSet.Add(l.OperationID);
                }

                private class SOListener : IDisposable{

                        private SOListenType type;
                        private int operationID;
                        private Action<GodResponse> callback;
                        private SOListener next;

                        public SOListener(int operationID,SOListenType type,Action<GodResponse> callback){
                             this.operationID = operationID;
                             this.type = type;
                             this.callback = callback;
                        }

                        public int OperationID{
                                get{
                                        return operationID;
                                }
                        }

                        public void Dispatch(GodResponse response){
                                // SUCCEED fires on result 100 only, FAULT on any other code, BOTH
                                // always; the next listener runs whether or not this one fired.
                                switch(type){
                                        case SOListenType.SUCCEED:
                                        if(response.Succeed){
                                                callback(response);
                                        }
                                        break;

                                        case SOListenType.FAULT:
                                        if(!response.Succeed){
                                                callback(response);
                                        }
                                        break;

                                        case SOListenType.BOTH:
                                        callback(response);
                                        break;
                                }
                                if(next != null){
                                        next.Dispatch(response);
                                }
                        }

                        public void AppendLast(SOListener l){
                                if(next != null){
                                        next.AppendLast(l);
                                }else{
                                        next = l;
                                }
                        }

                        /// <summary>
                        /// Clears this listener's callback and disposes the rest of the chain.
                        /// </summary>
                        public void Dispose(){
                                callback = null;
                                if(next != null){
                                        next.Dispose();
                                        next = null;
                                }
                        }

                }

        }

}
