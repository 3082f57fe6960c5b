/// <summary>
/// Named status codes whose values match the standard HTTP codes of the same names.
/// </summary>
public static class StatusCodes
{
	public const int Ok = 200;

	public const int BadRequest = 400;

	public const int NotFound = 404;

	public const int MethodNotAllowed = 405;

	public const int InternalServerError = 500;

	public const int Unauthorized = 401;
}
