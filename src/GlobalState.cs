/*
 * Holds application-wide static state for the signed-in user and for a peer user, plus a password
 * string and a salt string. Every field is public, mutable and shared without synchronization.
 */
using System.Windows.Controls;
using System.Windows;

namespace WebGarnetra
{
    /// <summary>
    /// 常用全局变量。
    /// </summary>
    public class GlobalState
    {
        public static bool IsLogin = false;
        public static string Password = "GarnetraPhotoWeb";
        public static string salt = "WebGarnetra";
        /// <summary>
        /// Empty strings, not null, mark fields that are not yet filled.
        /// </summary>
        public static string UserName = string.Empty;
        public static string UserRights = string.Empty;
        public static string DisplayName = string.Empty;
        public static string email = string.Empty;
        public static string DepartmentCode = string.Empty;

        public static string PeerEmail = string.Empty;
        public static string PeerUserName = string.Empty;
        public static string PeerUserRights = string.Empty;
        public static string PeerDisplayName = string.Empty;
    }
}
