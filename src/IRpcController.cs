/*
 * Declares how a request is built from an id, command and headers.
 */
using System.Runtime.CompilerServices;
using System.Collections.Generic;

public interface IRpcController
{
  /// <summary>
  /// 创建 请求。
  /// </summary>
  DEAFECDGEBCEDAC CreateRequest(long requestId, int command, Dictionary<string, string> headers);
}
