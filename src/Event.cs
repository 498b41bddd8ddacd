/*
 * Marks a campaign event; FriendManager keeps one for stopping campaigns and calls none of its
 * members.
 */
namespace SocialAutoBot
{
    public class Event
    {
    }
}
