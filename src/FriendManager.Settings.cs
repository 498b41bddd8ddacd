/*
 * The other part of FriendManager: what the picture posting reads (the pictures, the messages and
 * whether to post them together) and its logger.
 */
using System;
using System.Collections.Generic;

namespace SocialAutoBot
{
    public partial class FriendManager
    {
        public List<string> lstPicturecollectionPostPicOnWall = new List<string>();

        public List<string> lstMessageCollectionPostPicOnWall = new List<string>();

        public bool chkWallPostPicOnWallWithMessage = false;

        public void AddToLogger_FriendsManager(string log)
        {
            Console.WriteLine(log);
        }
    }
}
