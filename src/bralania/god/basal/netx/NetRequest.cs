/*
 * A disposable outgoing network request carrying its IDs, a check key, a timestamp that UpdateTime
 * refreshes, an integer priority, its parameters, a random key, a credential flag and the response
 * callback.
 */
using System;
using System.Collections.Generic;

namespace bralania.god.basal.netx
{
    public interface NetRequest : IDisposable
    {
        int ID { get; }
        int HandlerID { get; }
        string CheckKey { get; }
        long Time { get; }
        int Priority { get; }
        
        void UpdateTime();

        List<object> ParamList { get; }

        Action<GodResponse> Callback { get; }
        short RandomKey { get; }
        bool NeedCredential { get; }
    }
}
