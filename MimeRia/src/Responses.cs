/*
 * Records one action taken on an issue, who managed it and when, as settable properties.
 */
using System;
using System.Data.SQLite;

using System.Web;

namespace MimeRia
{
    public class Responses
    {
        #region fields

        public int No { get; set; }
        public string IssueNo { get; set; }
        public string Action { get; set; }
        public string ManagedBy { get; set; }
        /// <summary>
        /// When never set, this holds DateTime.MinValue.
        /// </summary>
        public DateTime ActionDate { get; set; }
        #endregion


    }
}
