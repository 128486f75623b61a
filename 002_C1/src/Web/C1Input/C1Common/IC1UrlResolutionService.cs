/*
 * Declares one method that resolves a relative URL for client use.
 */
namespace C1.Web.C1Input.C1Common
{
    using System.Web.UI;

    interface IC1UrlResolutionService
    {
        string ResolveClientUrlOrResource(string relativeUrl);
    }
}
