/*
 * Declares the program-wide events and the argument objects they carry. MainEvents holds one named
 * Event field per topic and a single shared instance, INS. The GetMainEvents extension ignores the
 * AppContext it is called on and returns that instance, so every caller subscribes to and triggers
 * the same fields. Each argument class except OnExitArgs stores the values given at construction
 * and exposes them read-only, most of them built through a static Create factory. OnExitArgs is
 * the argument that listeners change: a handler of onWillExit can call Termination to stop the
 * quit that MainEventHandler performs afterwards.
 */
using bralania.core;
using bralania.god.basal;
using UnityEngine;
using System;
using dto;
using bralania.god.player;

/// <summary>
/// Fields are readonly, so the Event objects are never replaced after construction; the string
/// passed to each is that event's name.
/// </summary>
public class MainEvents
{
    public readonly Event<EventArgs, object>                    OnEndDrag = new Event<EventArgs, object>("OnEndDrag");
    public readonly Event<TipBoxArgs, object>                   onRequestTipBoxOpen  = new Event<TipBoxArgs, object>("onRequestTipBoxOpen");
    //打开消息框
    public readonly Event<RequestMessageBoxOpenEventArgs, object>  onRequestMessageBoxOpen = new Event<RequestMessageBoxOpenEventArgs, object>("onRequestMessageBoxOpen");
    //打开确认框
    public readonly Event<RequestConfirmBoxArgs, object>        onRequestConfirmBoxOpen = new Event<RequestConfirmBoxArgs, object>("onRequestConfirmBoxOpen");
    /// <summary>
    /// Triggered with a plain EventArgs; MainEventHandler raises it on a second back request to
    /// dismiss the quit confirmation box.
    /// </summary>
    public readonly Event<EventArgs, object>                    onRequestConfirmBoxClose = new Event<EventArgs, object>("onRequestConfirmBoxClose");
    public readonly Event<RequestPopBoxOpenArgs, object>        onRequestPopBoxOpen = new Event<RequestPopBoxOpenArgs, object>("onRequestPopBoxOpen");
    public readonly Event<RequestPopBoxCloseArgs, object>       onRequestPopBoxClose = new Event<RequestPopBoxCloseArgs, object>("onRequestPopBoxClose");
    //初始化
    public readonly Event<EventArgs, object>                    onGameInitCompleted = new Event<EventArgs, object>("onGameInitCompleted");
    public readonly Event<EventArgs, object>                    onWillEnterManor = new Event<EventArgs, object>("onWillEnterManor");
    
    public readonly Event<ResourceChangedArgs, object>          onResourceChanged = new Event<ResourceChangedArgs, object>("onResourceChanged");
    public readonly Event<ResourceBuyArgs, object>              onResourceBuy = new Event<ResourceBuyArgs, object>("onResourceBuy");
    public readonly Event<DTOReceiveArgs, object>               onDTOReceive = new Event<DTOReceiveArgs, object>("onDTOReceive");
    public readonly Event<object, object>                       onGameInitDataLoaded = new Event<object, object>("onGameInitDataLoaded");
    
    public readonly Event<GuideOperateArgs, object>             onGuideOperate = new Event<GuideOperateArgs, object>("onGuideOperate");
    public readonly Event<SystemErrorCodeArgs, object>          onSystemErrorCode = new Event<SystemErrorCodeArgs, object>("onSystemErrorCode");
    
    /// <summary>
    /// MainEventHandler's reconnect loop waits on this after opening the reconnect view, then
    /// closes the view and tries to connect again.
    /// </summary>
    public readonly Event<object, object>                       onRequestReconnect = new Event<object, object>("onRequestReconnect");
    /// <summary>
    /// MainEventHandler answers this by toggling a quit confirmation box; its event name string is
    /// onRequestQuit.
    /// </summary>
    public readonly Event<object, object>                       onRequestBack = new Event<object, object>("onRequestQuit");
    
    public readonly Event<object, object>                       onRequestEnterGame = new Event<object, object>("onRequestEnterGame");
    
    public readonly Event<PayPlanModel, object>                 onRequestPay = new Event<PayPlanModel, object>("onRequestPay");
    public readonly Event<PayPlanModel, object>                 onChannelPaySuccess = new Event<PayPlanModel, object>("onChannelPaySuccess");
    public readonly Event<PayPlanModel, object>                 onChannelPayFail = new Event<PayPlanModel, object>("onChannelPayFail");

    public readonly Event<object, object>                       onClickLoginStateMark = new Event<object, object>("onClickLoginStateMark");
    public readonly Event<object, object>                       onLoginSuccessd = new Event<object, object>("onLoginSuccessd");

    /// <summary>
    /// Carries an OnExitArgs that listeners may terminate; MainEventHandler quits only when
    /// Continue is still true after Trigger returns.
    /// </summary>
    public readonly Event<OnExitArgs, object>                   onWillExit = new Event<OnExitArgs, object>("onWillExit");
    /// <summary>
    /// The single shared instance that GetMainEvents returns, built when MainEvents is statically
    /// initialized.
    /// </summary>
    public static readonly MainEvents INS = new MainEvents();
}

public static class MainEventsEx
{
    /// <summary>
    /// Returns INS for any context, even null, because the argument is never read.
    /// </summary>
    public static MainEvents GetMainEvents(this AppContext context)
    {
        return MainEvents.INS;
    }
}

/// <summary>
/// Pairs a guide operation type with its string parameters; the list is stored by reference, so
/// later changes the caller makes to it show through Param.
/// </summary>
public class GuideOperateArgs
{
    private GodOperationType type;//类型
    private System.Collections.Generic.List<string> param;//参数类

    public GuideOperateArgs(GodOperationType type, System.Collections.Generic.List<string> param)
    {
        this.type = type;
        this.param = param;
    }

    public static GuideOperateArgs Create(GodOperationType type, System.Collections.Generic.List<string> param)
    {
        
        return new GuideOperateArgs(type, param);
    }

    public GodOperationType Type
    {
        get
        {
            return this.type;
        }
    }

    public System.Collections.Generic.List<string> Param
    {
        get
        {
            return this.param;
        }
    }
}

public class TipBoxArgs
{
    public TipBoxArgs(string tip, float time)
    {
        this.Tip = tip;
        this.Time = time;
    }

    /// <summary>
    /// Time defaults to 1.5 when omitted; MainEventHandler's ShowTip always uses that default.
    /// </summary>
    public static TipBoxArgs Create(string tip, float time = 1.5f)
    {
        return new TipBoxArgs(tip, time);
    }

    public string Tip
    {
        get;
        private set;
    }

    public float Time
    {
        get;
        private set;
    }
}

/// <summary>
/// Rate holds the multiple that MainSOHandler reads from each bought entry of a resource purchase.
/// </summary>
public class ResourceBuyArgs
{
    private ResourcesType type;
    private int rate;

    public ResourceBuyArgs(ResourcesType type, int rate)
    {
        this.type = type;
        this.rate = rate;
    }

    public static ResourceBuyArgs Create(ResourcesType type, int rate)
    {
        return new ResourceBuyArgs(type, rate);
    }

    public ResourcesType ResType { get { return type; } }
    public int Rate { get { return rate; } }
}

public class RequestPopBoxOpenArgs
{
    private int id;
    private GameObject box;

    public RequestPopBoxOpenArgs(int id, GameObject box)
    {
        this.box = box;
        this.id = id;
    }

    public static RequestPopBoxOpenArgs Create(int id, GameObject box)
    {
        return new RequestPopBoxOpenArgs(id, box);
    }

    public int ID { get { return id; } }
    public GameObject Box { get { return box; } }
}

public class RequestConfirmBoxArgs : EventArgs
{
    private GameObject box;

    /// <summary>
    /// The constructor is private here and in DTOReceiveArgs, ResourceChangedArgs and
    /// SystemErrorCodeArgs, so those objects come only from Create.
    /// </summary>
    private RequestConfirmBoxArgs(GameObject box)
    {
        this.box = box;
    }

    public static RequestConfirmBoxArgs Create(GameObject box)
    {
        return new RequestConfirmBoxArgs(box);
    }

    public GameObject GetBox()
    {
        return this.box;
    }
}

public class DTOReceiveArgs : EventArgs
{
    private DTO dto;

    private DTOReceiveArgs(DTO dto)
    {
        this.dto = dto;
    }

    public static DTOReceiveArgs Create(DTO dto)
    {
        return new DTOReceiveArgs(dto);
    }

    public DTO GetDTO()
    {
        return dto;
    }
}


public class ResourceChangedArgs : EventArgs
{
    private ResourcesType type;

    private ResourceChangedArgs(ResourcesType type)
    {
        this.type = type;
    }

    public static ResourceChangedArgs Create(ResourcesType type)
    {
        return new ResourceChangedArgs(type);
    }

    public ResourcesType GetResourcesType()
    {
        return this.type;
    }
}
//显示弹窗面板
public class RequestMessageBoxOpenEventArgs : EventArgs
{
    private GameObject box;

    private Vector3 position;
    /// <summary>
    /// useAnime starts true, so the one-argument constructor requests animation while position
    /// stays at Vector3's default, the zero vector.
    /// </summary>
    private bool useAnime = true;

    public RequestMessageBoxOpenEventArgs(GameObject box)
    {
        this.box = box;
    }

    /// <summary>
    /// Chains to the one-argument constructor first, then overwrites both defaults with the given
    /// position and animation flag.
    /// </summary>
    public RequestMessageBoxOpenEventArgs(GameObject box, Vector3 position, bool useAnime) : this(box)
    {
        this.position = position;
        this.useAnime = useAnime;
    }

    public static RequestMessageBoxOpenEventArgs Create(GameObject box)
    {
        return new RequestMessageBoxOpenEventArgs(box);
    }
     public static RequestMessageBoxOpenEventArgs Create(GameObject box, Vector3 position, bool useAnime)
    {
        return new RequestMessageBoxOpenEventArgs(box, position, useAnime);
    }
    public Vector3 Position { get { return position; } }
    public bool UseAnime { get { return useAnime; } }

    public GameObject Box { get { return box; } }
}


/// <summary>
/// Carries a result code; MainEventHandler raises it when a failed response's code has an item
/// model but no TryToDoFailDTO attached.
/// </summary>
public class SystemErrorCodeArgs : EventArgs
{
    private SystemErrorCodeArgs(int code)
    {
        this.Code = code;
    }

    public static SystemErrorCodeArgs Create(int code)
    {
        return new SystemErrorCodeArgs(code);
    }

    public int Code
    {
        get;
        private set;
    }
}

/// <summary>
/// Continue starts true and only goes from true to false: Termination clears it and nothing sets it
/// back, so one terminating listener is enough to cancel the exit.
/// </summary>
public class OnExitArgs
{
    private bool @continue = true;

    public OnExitArgs()
    {
    }

    public bool Continue { get { return @continue; } }

    public void Termination()
    {
        @continue = false;
    }
}
