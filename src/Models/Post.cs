/*
 * Entity row for a post, holding an email, text content and an integer likes count.
 */
namespace Social_Networking_EAD.Models
{
    public class Post
    {
        public int Id { get; set; }
        public string email { get; set; }
        public string content { get; set; }
        public int likes { get; set; }
    }
}
