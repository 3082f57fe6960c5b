/// <summary>
/// Integer status constants matching standard HTTP codes for success, client errors and server
/// errors.
/// </summary>
public static class RpcStatusCodes
{
  public const int Ok = 200;

  public const int BadRequest = 400;

  public const int NotFound = 404;

  public const int MethodNotAllowed = 405;

  public const int InternalServerError = 500;

  public const int Unauthorized = 401;
}
