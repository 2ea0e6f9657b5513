/*
 * Groups requester organizations, an organization contact and a supervisor as three settable
 * string properties.
 */
using System.Data.SQLite;

using System.Web;

namespace MimeRia
{
    public class Requester
    {
        #region fields

        public string RequesterOrganizations { get; set; }
        public string OrganizationContact { get; set; }
        public string Supervisor { get; set; }

        #endregion


    }
}
