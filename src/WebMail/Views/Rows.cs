using System;

namespace WebMail.Views
{
    // The rows of the resource pages' grids (FileListPage2, UploadPage). The pages declare each collection with one
    // name and fill it with another: one row type under two names, the second deriving from the first.

    /// <summary>
    /// 资源列表行（data_zysh）。
    /// </summary>
    public class FileDetails
    {
        public string Title { get; set; }
        public string Category { get; set; }
        public string Remark { get; set; }
        public string Code { get; set; }
        public string Path { get; set; }
        public long Id { get; set; }
        public string Owner { get; set; }
        public string fileurl { get; set; }
        public int? CategoryId { get; set; }
        /// <summary>
        /// Three states: true, false, or null when no value is set.
        /// </summary>
        public bool? IsApproved { get; set; }
        public string ApproverName { get; set; }
        public DateTime? UploadTime { get; set; }
        public string UploaderName { get; set; }
        public string SourceFileName { get; set; }
    }

    public partial class FileRecord : FileDetails
    {
    }

    /// <summary>
    /// 资源列表的列标题（data_bt）。
    /// </summary>
    public class AttachmentRecord
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Note { get; set; }
        public string Tag { get; set; }
        public string Location { get; set; }
    }

    public class FileDetail : AttachmentRecord
    {
    }

    /// <summary>
    /// 授权用户或部门（data_sqsyyh、data_sqsybm）。
    /// </summary>
    public class FileListItem
    {
        /// <summary>
        /// This is the only member; a department row from data_sqsybm also keeps its name here.
        /// </summary>
        public string UserName { get; set; }
    }

    /// <summary>
    /// Adds nothing, so a list declared as FileListItem can hold these rows.
    /// </summary>
    public class User : FileListItem
    {
    }

    /// <summary>
    /// 页面的会话状态；页面只创建它。
    /// </summary>
    public class SessionHelper
    {
    }
}
