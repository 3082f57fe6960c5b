using System;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// 客户端模式。未来要支持本地开关，需要修改该接口。
/// </summary>
public interface IRpcClient
{
  /// <summary>
  /// Raised when a connection opens, whether it came from Start or ConnectSocket.
  /// </summary>
  event Action Connected;

  /// <summary>
  /// Websocket异常连接。
  /// </summary>
  event Action<RpcConnectionError> ConnectionFailed;

  /// <summary>
  /// Carries each server response to subscribers.
  /// </summary>
  event Action<BAEGBAHBFECHHBD> ResponseReceived;

  /// <summary>
  /// 连接数据仓库。
  /// </summary>
  CCDGAFEDEBDFCAF ConnectionStore { get; }

  /// <summary>
  /// Websocket超过次数多少次重连错误时域名端口更新。
  /// </summary>
  int EndpointRefreshThreshold { get; set; }

  /// <summary>
  /// Websocket超过次数多少次重连错误时域名端口更新。
  /// </summary>
  int ReconnectLimit { get; set; }

  /// <summary>
  /// RPC连接发送请求等待超时时间。
  /// </summary>
  int RequestTimeout { get; set; }

  /// <summary>
  /// 客户端重试请求次数上限。
  /// </summary>
  int MaxRetryCount { get; }

  /// <summary>
  /// 是否使用连接实现关闭用于退后台休眠用，防止服务器清理超时的连接。
  ///
  /// 不开启的备选方案：握手请求时提高maxAge超时值。当前的maxAge=60秒，改为120秒就可以解决iOS，请参考：
  /// https://stackoverflow.com/questions/59545362/browsers-dont-disconnect-when-joining-a-websocket-server-while-in-background-ios
  /// </summary>
  bool CloseOnBackground { get; set; }

  /// <summary>
  /// 全局控制器。
  /// </summary>
  IRpcController Controller { get; }

  /// <summary>
  /// Holds the request and response codecs plus the server caller used for outgoing messages.
  /// </summary>
  IMessageSender Sender { get; }

  /// <summary>
  /// Websocket连接。
  /// </summary>
  Task Start(string host, int port);

  /// <summary>
  /// Socket连接。
  /// </summary>
  Task ConnectSocket(string host, int port);

  /// <summary>
  /// Socket断开。
  /// </summary>
  void Disconnect();

  /// <summary>
  /// Takes any object, so listener types are not checked at compile time.
  /// </summary>
  void AddListener(object listener);

  void RemoveListener(object listener);

  /// <summary>
  /// Websocket实现请求响应。
  /// </summary>
  Task<CACDECEFAHDAABD> SendRequestAsync(FFFEDAGDBCDGHEB request, [Optional] CancellationToken cancellationToken);

  /// <summary>
  /// Socket发送。
  /// </summary>
  Task Start(FFDAAHGHFADHCAG packet);
}
