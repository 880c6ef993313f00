/*
 * Carries a user name together with a system name as a plain data holder.
 */
namespace obvinia.utils.model
{
    public class SysLogininfor
    {
        public string user_name { get; set; }
        public string sys_name { get; set; }
    }
}
