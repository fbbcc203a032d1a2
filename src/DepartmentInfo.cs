namespace WebGarnetra
{
    /// <summary>
    /// 部门登录权限类。
    /// </summary>
    public class DepartmentInfo
    {
        private string departmentName;
        private bool isSelected;
        /// <summary>
        ///  部门名称
        /// </summary>
        public string DepartmentName { get { return departmentName; } set { departmentName = value; } }

        /// <summary>
        /// true or false。
        /// </summary>
        public bool IsSelected { get { return isSelected; } set { isSelected = value; } }
        /// <summary>
        /// Leaves DepartmentName null and IsSelected false until they are set.
        /// </summary>
        public DepartmentInfo() { }
    }
}
