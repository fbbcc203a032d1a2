namespace WebGarnetra
{
    /// <summary>
    /// 用户授权信息。
    /// </summary>
    public class UserProfile
    {
        private string userName;
        private string displayName;
        private bool isSelected;

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get { string v = userName; return v; } set { userName = value; } }

        /// <summary>
        /// 姓名
        /// </summary>
        public string DisplayName { get { string v = displayName; return v; } set { displayName = value; } }

        /// <summary>
        /// 授权
        /// True或False。
        /// </summary>
        public bool IsSelected { get { bool v = isSelected; return v; } set { isSelected = value; } }
        public UserProfile() { }
    }
}
