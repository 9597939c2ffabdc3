// Stand-in for the Web Parts personalization types that Mono's System.Web does not have
// (PersonalizationProvider, WebPartManager, PersonalizationStateQuery,
// PersonalizationStateInfoCollection). Compiled off Windows only (see JallaRel.PostgreSql.csproj);
// declared in the providers' namespace so DbPersonalizationProvider finds these before the
// System.Web names it imports. On Windows the provider uses System.Web.UI.WebControls.WebParts.
using System;
using System.Configuration.Provider;
using System.Web.UI.WebControls.WebParts;

namespace JallaRel.Common.Web.Providers
{
    /// <summary>
    /// Storage of the shared and per-user Web Parts blobs of a page path.
    /// </summary>
    public abstract class PersonalizationProvider : ProviderBase
    {
        public abstract string ApplicationName { get; set; }

        protected abstract void LoadPersonalizationBlobs(WebPartManager webPartManager, string path, string userName, ref byte[] sharedDataBlob, ref byte[] userDataBlob);

        protected abstract void ResetPersonalizationBlob(WebPartManager webPartManager, string path, string userName);

        protected abstract void SavePersonalizationBlob(WebPartManager webPartManager, string path, string userName, byte[] dataBlob);

        public abstract int GetCountOfState(PersonalizationScope scope, PersonalizationStateQuery query);

        public abstract PersonalizationStateInfoCollection FindState(PersonalizationScope scope, PersonalizationStateQuery query, int pageIndex, int pageSize, out int totalRecords);

        public abstract int ResetState(PersonalizationScope scope, string[] paths, string[] usernames);

        public abstract int ResetUserState(string path, DateTime userInactiveSinceDate);
    }

    /// <summary>
    /// The page's Web Parts manager, passed through to the blob methods.
    /// </summary>
    public class WebPartManager
    {
    }

    public sealed class PersonalizationStateQuery
    {
        public string PathToMatch { get; set; }
        public string UsernameToMatch { get; set; }
    }

    public sealed class PersonalizationStateInfoCollection
    {
    }
}
