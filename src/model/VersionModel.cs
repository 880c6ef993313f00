/*
 * Holds version details as plain strings: the version, a description, a date, an update URL and a
 * file name, with no parsing or validation.
 */
namespace obvinia.utils.model
{
   public class VersionModel
    {
        public string version{get;set;}
        public string desc { get; set; }
        public string date { get; set; }
        public string updataUrl { get; set; }
        public string fileName { get; set; }
    }
}
