/*
 * Carries one user's name, display name and selection flag as properties over private fields, with
 * no validation or change notification.
 */
namespace WebGarnetra
{
    /// <summary>
    /// 用户授权信息。
    /// </summary>
    public class UserProfile
    {
        private string userName;
        private string displayName;
        /// <summary>
        /// Starts false until set through IsSelected.
        /// </summary>
        private bool isSelected;

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get { return userName; } set { userName = value; } }

        /// <summary>
        /// 姓名
        /// </summary>
        public string DisplayName { get { return displayName; } set { displayName = value; } }

        /// <summary>
        /// 授权
        /// True或False。
        /// </summary>
        public bool IsSelected { get { return isSelected; } set { isSelected = value; } }
        public UserProfile() { }
    }
}
