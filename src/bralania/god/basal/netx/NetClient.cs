/*
 * Runs a TCP connection with a background receive thread and chains of pluggable handlers. Connect
 * opens the socket synchronously and starts a thread that reads chunks, passes each through the
 * inbound handlers and queues what survives. The owning loop polls TryReceive for messages and
 * CheckConnection to sync state. Requests pass through the outbound handlers on a pool thread. The
 * connected flag, the queue and the byte counter are shared between threads.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using UnityEngine;
using System.Threading;
namespace bralania.god.basal.netx {
	public class NetClient : IDisposable {
		private struct SendParam {
			public NetRequest request;
			public SimpleCResult result;
		}
		private bralania.core.Event<object, NetClient> onConnectionChanged = new bralania.core.Event<object, NetClient>("onStateChanged");
		private List<NetHandler> inHandlerList = new List<NetHandler>();
		private List<NetHandler> outHandlerList = new List<NetHandler>();
		private Thread thread4Receive;
		private Socket socket;
		//先用512k吧 1m太大了
		private byte[] buff4Receive = new byte[512 * 1024 ];
		private volatile bool connected = false;
		private Queue<object> receiveMessageQueue = new Queue<object>();
		/// <summary>
		/// Written by the receive thread and turned into a timestamp only by CheckConnection, so
		/// LastReceivedTime advances only when CheckConnection is called.
		/// </summary>
		private volatile int bytesReceived = 0;
		private float lastReceivedTime;
		private Func<NetRequest, bool> doSendRequestFunc;
		//正在连接到时间
		private float connectTime;
		private NetClient() {

		}
		public static NetClient Create(string host = "",int port = 0) {
			NetClient client = new NetClient();
			client.Host = host;
			client.Port = port;
			client.doSendRequestFunc = client.DoSendRequest;
			client.Init();
			return client;
		}


		public bralania.core.Event<object,NetClient> OnConnectionChanged {
			get {
				return onConnectionChanged;
			}
		}
		public string Host {
			get;
			set;
		}
		public int Port {
			get;
			set;
		}
		public bool Connected {
			get {
				return connected;
			}
		}
		public float ConnectTime {
			get {
				// Zero means no attempt is pending; otherwise this is seconds since the first
				// unfinished attempt, e.g. started at 10.0 and read at 15.0 gives 5.0.
				if(connectTime == 0) {
					return 0;
				}
				return Time.unscaledTime - connectTime;
			}
		}
        public bool Connect() {
			Debug.LogWarning("请求连接服务器!");
			//设置一下正在连接状态
			if(connectTime == 0) {
				connectTime = Time.unscaledTime;
			}
			try {
				//创建socket
				socket = new Socket( AddressFamily.InterNetwork,SocketType.Stream,ProtocolType.Tcp);
				socket.ReceiveBufferSize = 1048576;
				socket.SendTimeout = 2000;
				socket.Connect(Host,Port);
				// The flag is set before the thread starts because the receive loop exits at once
				// while it is false. Handlers are reset first so they start clean for the new
				// connection.
				connected = true;
				connectTime = 0;
				ResetAllHandlers();
				StartReceive();
				onConnectionChanged.Trigger(this,null);
			}catch(Exception) {
				socket = null;
				Disconnect();
				StopReceive();
				return false;
			}
            return true;
        }
        public void Disconnect() {
			if(Connected) {
				try {
					// Shutdown errors are ignored, so the socket is still closed and the change
					// event still fires.
					socket.Shutdown(SocketShutdown.Both);
				}catch(Exception) {
					
				}
				socket.Close();
				socket = null;
				connected = false;
				onConnectionChanged.Trigger(this,null);
				Debug.LogWarning("主动断开网络!");
			}
        }
        public NetClient AddInHandler(NetHandler handler) {
			inHandlerList.Add(handler);
			return this;
		}
        public NetClient AddOutHandler(NetHandler handler) {
			outHandlerList.Add(handler);
			return this;
        }
		public CResult SendRequest(NetRequest request) {
			SimpleCResult result = new SimpleCResult(this);
			// Returns at once; the handler chain runs on a pool thread, and the callback marks the
			// result as succeeded or failed, treating a thrown exception as failure.
			this.doSendRequestFunc.BeginInvoke(request,SendRequestCallback,result);
			return result;
		}
		private void SendRequestCallback(IAsyncResult result) {
			SimpleCResult sResult = (SimpleCResult)result.AsyncState;
			bool re;
			try {
				re = doSendRequestFunc.EndInvoke(result);
			}catch(Exception) {
				re = false;
			}
			if(re) {
				sResult.SetSucceed();
			}else {
				sResult.SetError();
			}
		}
		public bool WriteBytes(IList<ArraySegment<byte> > bytesList) {
			SocketError error;
			WriteBytes(bytesList,out error);
			return error == SocketError.Success;
		}
		public void WriteBytes(IList<ArraySegment<byte> > bytesList, out SocketError errorCode) {
			int size = socket.Send(bytesList,SocketFlags.None,out errorCode);
		}
		public bool WriteBytes(byte[] bytes,int offset,int size) {
			SocketError errorCode;
			WriteBytes(bytes,offset,size,out errorCode);
			return errorCode == SocketError.Success;
		}
		public void WriteBytes(byte[] bytes,int offset,int size,out SocketError errorCode) {
			int size2 = socket.Send(bytes,offset,size,SocketFlags.None,out errorCode);
		}
		public bool TryReceive(out object message) {
			// TryEnter does not wait. While the receive thread holds the lock, this returns false
			// even if messages are queued, and the caller retries on its next poll.
			if(Monitor.TryEnter(receiveMessageQueue)) {
				try {
					if(receiveMessageQueue.Count > 0) {
						message = receiveMessageQueue.Dequeue();
						return true;
					}
				}finally {
					Monitor.Exit(receiveMessageQueue);
				}
			}
			message = null;
			return false; 
		}
		public void CheckConnection() {
			if(socket != null) {
				if(socket.Connected != connected) {
					connected = socket.Connected;
					onConnectionChanged.Trigger(this,null);
				}
			}
			if(bytesReceived > 0) {
				lastReceivedTime = Time.unscaledTime;
				bytesReceived = 0;
			}
		}
		public float LastReceivedTime {
			get {
				return lastReceivedTime;
			}
		}
		/// <summary>
		/// Each handler may replace msg for the next one, and the chain stops at the first that
		/// returns false or sets error. Only error counts as failure, so a handler that stops the
		/// chain without setting error still reports success.
		/// </summary>
		private bool DoSendRequest(NetRequest request) {
			object msg = request;
			bool result = false,error = false;;
			lock(outHandlerList) {
				foreach(NetHandler handler in outHandlerList) {
					result = handler.OnMessage(this,NetStreamType.OUT,ref msg,ref error); ;
					if(error || !result) {
						break;
					}
				}
			}
			return !error;
		}
		private void StartReceive() {
			if(thread4Receive != null && thread4Receive.IsAlive) {
				thread4Receive.Interrupt();
			}
			thread4Receive = new Thread(ReceiveLoop);
			thread4Receive.IsBackground = true;
			thread4Receive.Start();
        }
        
        private void StopReceive() {
			if(thread4Receive != null && thread4Receive.IsAlive) {
				thread4Receive.Interrupt();
			}
			thread4Receive = null;
		}
		private void ReceiveLoop() {
			Debug.Log("开始监听Socket...");
			int bSize = buff4Receive.Length;
			Socket sock = socket;
			while(connected && sock != null) {
				Debug.Log("开始接收网络包...");
				SocketError errorCode;
				
				int size;
				try {
					size  = sock.Receive(buff4Receive,0,bSize,SocketFlags.None,out errorCode);
				}catch(Exception) {
					break;
				}
				bytesReceived += size;
				Debug.Log("接收到了 " + size + " 字节数据");
				if(errorCode == SocketError.Success) {
					if(size <= 0) {
						Thread.Sleep(100);
					} else {
						// The segment points into the shared receive buffer, which the next
						// Receive overwrites. A handler that needs the bytes later must copy them.
						object message = new ArraySegment<byte>(this.buff4Receive,0,size);
						bool result = false,error = false;
						lock(inHandlerList) {
							foreach(NetHandler handler in inHandlerList) {
								result = handler.OnMessage(this,NetStreamType.IN,ref message,ref error);
								if(error || !result) {
									break;
								}
							}
							// A handler error ends the loop and the thread, and leaves the
							// connected flag as it is.
							if(error) {
								break;
							}
						}

						// A message is queued only if it is non-null and the last handler that ran
						// returned true.
						if(message != null && result) {
							lock(receiveMessageQueue) {
								receiveMessageQueue.Enqueue(message);
							}
						}
						Thread.Sleep(1);
					}
					
				} else {
					//有断开连接的地方~
					break;
				}
			}
		}
		private void Init() {
			
		}
		private void ResetAllHandlers() {
			foreach(NetHandler handler in inHandlerList) {
				handler.Reset();
			}
			foreach(NetHandler handler in outHandlerList) {
				handler.Reset();
			}
		}
		public void Dispose() {
			Disconnect();
			StopReceive();
		}
	}
}
