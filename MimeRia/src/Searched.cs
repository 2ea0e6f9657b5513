/*
 * Holds one issue as flat values: its number, requester, organization, product, description,
 * priority and handler as strings, plus two dates.
 */
using System;
using System.Data.SQLite;

using System.Web;

namespace MimeRia
{
    public class Searched
    {
        #region fields

        public string IssueNumber { get; set; }
        public string IssueRequester { get; set; }
        public string IssueOrganization { get; set; }
        public string Product { get; set; }
        public string IssueDescription { get; set; }
        public string Priority { get; set; }
        public string Managedby { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so an unset value reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime IssueDate { get; set; } 
        public DateTime IssueResolution { get; set; }


        #endregion


    }
}
