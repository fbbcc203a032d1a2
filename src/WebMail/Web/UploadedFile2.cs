/*
 * Defines a client-side record for an uploaded file. It holds a long key, publisher, uploader and
 * reviewer names, a review flag, an upload time, a numeric category id, a separate category text,
 * the original file name, a file location and a description. Every setter skips a value equal to
 * the current one. Otherwise it validates the value against the property's annotations and stores
 * it. Each data member except the key raises the changing notification before the store and the
 * changed notification after it, while the key raises only a plain property notification. Most
 * members travel under short serialized names, fileurl under its own.
 */
namespace WebMail.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ServiceModel.DomainServices.Client;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// 资源管理类
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/WebGarnetra.Web")]
    public sealed class UploadedFile2 : Entity {
        
        private string _publisherId;
        
        private string _fileurl;
        
        private string _fileDescription;
        
        /// <summary>
        /// The key is a long here, while the other entities use int keys, so GetIdentity returns a
        /// boxed long.
        /// </summary>
        private long _iD;
        
        private Nullable<int> _categoryId;
        
        private Nullable<bool> _isReviewed;
        
        private string _reviewerName;
        
        private Nullable<System.DateTime> _uploadTime;
        
        private string _uploaderName;
        
        private string _originalFileName;
        
        private string _resourceCategory;
        
        public UploadedFile2() {
        }
        
        /// <summary>
        /// 发布用户
        /// </summary>
        [DataMember(Name="fbyh")]
        [StringLength(100)]
        public string PublisherId {
            get {
                return this._publisherId;
            }
            set {
                if ((this._publisherId != value)) {
                    this.RaiseDataMemberChanging("PublisherId");
                    this.ValidateProperty("PublisherId", value);
                    this._publisherId = value;
                    this.RaiseDataMemberChanged("PublisherId");
                }
            }
        }
        
        /// <summary>
        /// 文件url
        /// </summary>
        [DataMember()]
        public string fileurl {
            get {
                return this._fileurl;
            }
            set {
                // Content comparison: an equal string is ignored, but replacing null with an empty
                // string counts as a change.
                if ((this._fileurl != value)) {
                    this.RaiseDataMemberChanging("fileurl");
                    this.ValidateProperty("fileurl", value);
                    this._fileurl = value;
                    this.RaiseDataMemberChanged("fileurl");
                }
            }
        }
        
        /// <summary>
        /// 描述
        /// </summary>
        [DataMember(Name="flms")]
        public string FileDescription {
            get {
                return this._fileDescription;
            }
            set {
                if ((this._fileDescription != value)) {
                    this.RaiseDataMemberChanging("FileDescription");
                    this.ValidateProperty("FileDescription", value);
                    this._fileDescription = value;
                    this.RaiseDataMemberChanged("FileDescription");
                }
            }
        }
        
        /// <summary>
        /// ID_主键
        /// </summary>
        [DataMember()]
        [Key()]
        [Editable(false, AllowInitialValue=true)]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RoundtripOriginal()]
        public long ID {
            get {
                return this._iD;
            }
            set {
                // Reassigning the same key is a no-op.
                if ((this._iD != value)) {
                    this.ValidateProperty("ID", value);
                    this._iD = value;
                    // The key change goes out only as a plain property notification.
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// 类型
        /// </summary>
        [DataMember(Name="lbid")]
        public Nullable<int> CategoryId {
            get {
                return this._categoryId;
            }
            set {
                if ((this._categoryId != value)) {
                    this.RaiseDataMemberChanging("CategoryId");
                    this.ValidateProperty("CategoryId", value);
                    this._categoryId = value;
                    this.RaiseDataMemberChanged("CategoryId");
                }
            }
        }
        
        /// <summary>
        /// 是否审核
        /// </summary>
        [DataMember(Name="sfsh")]
        public Nullable<bool> IsReviewed {
            get {
                return this._isReviewed;
            }
            set {
                if ((this._isReviewed != value)) {
                    this.RaiseDataMemberChanging("IsReviewed");
                    this.ValidateProperty("IsReviewed", value);
                    this._isReviewed = value;
                    this.RaiseDataMemberChanged("IsReviewed");
                }
            }
        }
        
        /// <summary>
        /// 审核用户名
        /// </summary>
        [DataMember(Name="shyhm")]
        [StringLength(100)]
        public string ReviewerName {
            get {
                return this._reviewerName;
            }
            set {
                if ((this._reviewerName != value)) {
                    this.RaiseDataMemberChanging("ReviewerName");
                    this.ValidateProperty("ReviewerName", value);
                    this._reviewerName = value;
                    this.RaiseDataMemberChanged("ReviewerName");
                }
            }
        }
        
        /// <summary>
        /// 时间
        /// </summary>
        [DataMember(Name="sj")]
        public Nullable<System.DateTime> UploadTime {
            get {
                return this._uploadTime;
            }
            set {
                // DateTime equality compares ticks only, so a value with the same ticks but a
                // different Kind counts as unchanged and is not stored.
                if ((this._uploadTime != value)) {
                    this.RaiseDataMemberChanging("UploadTime");
                    this.ValidateProperty("UploadTime", value);
                    this._uploadTime = value;
                    this.RaiseDataMemberChanged("UploadTime");
                }
            }
        }
        
        /// <summary>
        /// 上传用户名
        /// </summary>
        [DataMember(Name="sqyhm")]
        public string UploaderName {
            get {
                return this._uploaderName;
            }
            set {
                if ((this._uploaderName != value)) {
                    this.RaiseDataMemberChanging("UploaderName");
                    this.ValidateProperty("UploaderName", value);
                    this._uploaderName = value;
                    this.RaiseDataMemberChanged("UploaderName");
                }
            }
        }
        
        /// <summary>
        /// 原始文件名
        /// </summary>
        [DataMember(Name="yswjm")]
        public string OriginalFileName {
            get {
                return this._originalFileName;
            }
            set {
                if ((this._originalFileName != value)) {
                    this.RaiseDataMemberChanging("OriginalFileName");
                    this.ValidateProperty("OriginalFileName", value);
                    this._originalFileName = value;
                    this.RaiseDataMemberChanged("OriginalFileName");
                }
            }
        }
        
        /// <summary>
        /// 资源分类
        /// </summary>
        [DataMember(Name="zyfl")]
        [StringLength(200)]
        public string ResourceCategory {
            get {
                return this._resourceCategory;
            }
            set {
                if ((this._resourceCategory != value)) {
                    this.RaiseDataMemberChanging("ResourceCategory");
                    this.ValidateProperty("ResourceCategory", value);
                    this._resourceCategory = value;
                    this.RaiseDataMemberChanged("ResourceCategory");
                }
            }
        }
        
        /// <summary>
        /// Returns the key of the entity, consisting of a object of type long.
        /// </summary>
        public override object GetIdentity() {
            // Boxes the long key. Because a boxed long and a boxed int holding the same number are
            // not equal under object.Equals, any comparison of identities must use long values.
            return this._iD;
        }
    }
}
