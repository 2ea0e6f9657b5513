/*
 * Holds a priority's escalation level and its description as two plain settable strings.
 */
using System.Data.SQLite;

using System.Web;
namespace MimeRia
{
    public class Priority
    {
        #region fields

        public string EscalationLevel { get; set; }
        public string EscalationDescription { get; set; }
        #endregion
    }
}
