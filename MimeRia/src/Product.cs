/*
 * Carries a product entry with its principal's name, contact, website and email, all as settable
 * strings with no validation.
 */
using System.Data.SQLite;

using System.Web;

namespace MimeRia
{
    public class Product
    {
        #region fields

        public string Products { get; set; }
        public string PrincipalName { get; set; }
        public string PrincipalContact { get; set; }
        public string PrincipalWebsite { get; set; }
        public string PrincipalEmail { get; set; }

        #endregion
    }
}
