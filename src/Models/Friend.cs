/*
 * Entity row pairing an email with a friend1 value, keyed by Id.
 */
namespace Social_Networking_EAD.Models
{
    public class Friend
    {
        public int Id { get; set; }
        public string email { get; set; }
        public string friend1 { get; set; }
    }
}
