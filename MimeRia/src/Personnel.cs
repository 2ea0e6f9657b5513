/*
 * Carries four independent settable strings, Name, Designation, Department and Supervisor, each
 * null until assigned and never validated.
 */
namespace MimeRia
{
    public class Personnel
    {
        #region fields

        public string Name { get; set; }
        public string Designation { get; set; }
        public string Department { get; set; }
        public string Supervisor { get; set; }

        #endregion
    }
}
