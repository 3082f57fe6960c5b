/// <summary>
/// A static Create and a matching private instance method both take timeouts, an endpoint and an
/// ECHHAAFEEFDBHFH listener and return HEDCBBAFEDDHEEA. A static Instance property is typed as the
/// EEBHEEBBDHCCAEF base.
/// </summary>
internal class TlsTcpConnectionFactory : EEBHEEBBDHCCAEF
{
	private static EEBHEEBBDHCCAEF instance;

	internal static EEBHEEBBDHCCAEF Instance
	{
		get
		{
			EEBHEEBBDHCCAEF result = default(EEBHEEBBDHCCAEF);
			return result;
		}
		set
		{
		}
	}

	private HEDCBBAFEDDHEEA ADFAEAEHHCADEHB(ConnectionTimeouts timeouts, ServerEndpoint endpoint, ECHHAAFEEFDBHFH listener)
	{
		return null;
	}

	public static HEDCBBAFEDDHEEA Create(ConnectionTimeouts timeouts, ServerEndpoint endpoint, ECHHAAFEEFDBHFH listener)
	{
		return null;
	}
}
