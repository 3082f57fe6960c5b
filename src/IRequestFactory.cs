/*
 * Declares building a request from a numeric id, an integer code and string headers.
 */
using System.Collections.Generic;

public interface IRequestFactory
{
	HAFHAEBFFFFCAHE CreateRequest(long id, int code, Dictionary<string, string> headers);
}
