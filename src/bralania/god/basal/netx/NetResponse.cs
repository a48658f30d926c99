/*
 * A received response holding its IDs, an integer Result, a raw Body that can be read as a typed
 * value or as a DTO, the originating GodRequest, and its success state.
 */
using bralania.god.basal;
using dto;

namespace bralania.god.basal.netx
{
    public interface NetResponse
    {
        int ID { get; }
        
        int HandlerID { get; }
        
        int Result { get; }
        
        object Body { get; }
        
        GodRequest Request { get; }

        ResultState ResultState { get; }

        bool Succeed { get; }

        T GetBody<T>();

        T GetDTO<T>() where T : DTO;
    }
}
