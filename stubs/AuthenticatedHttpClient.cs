// Stand-in for Dorvevia.WebApiConnector.AuthenticatedHttpClient, the maker's HTTP client, which is
// not here: only the type that HttpConnectionStateModel holds; nothing calls a member of it.
namespace Dorvevia.WebApiConnector
{
    public class AuthenticatedHttpClient
    {
    }
}
