// Stand-in for the maker's Ixtalor.Core.HttpClientExtensions library (not served by any
// registry): only the exception that seltalia catches.
using System.Net;

namespace Ixtalor.Core.HttpClientExtensions.Exceptions;

/// <summary>
/// A service answered with a status other than success.
/// </summary>
public class ResponseException : Exception
{
    public ResponseException(HttpStatusCode statusCode, string content)
        : base($"The request failed with status code {(int)statusCode} ({statusCode}): {content}")
    {
    }
}
