/*
 * Defines two client-side entity types whose values are tracked for change and checked by
 * validation before being stored. Each property is backed by a private field. Each setter does
 * nothing when the new value equals the current one; otherwise it validates the value, stores it
 * and raises a notification. The contract names in the attributes, not the property names, are
 * what gets serialized. GetIdentity returns the key field so the client can tell instances apart
 * by ID.
 */
#pragma warning disable 1591

namespace WebMail.Web {
    using System.Runtime.Serialization;
    using System;
    
    [global::System.Runtime.Serialization.DataContractAttribute(Name="yhly", Namespace="http://schemas.datacontract.org/2004/07/WebGarnetra.Web")]
    public sealed partial class UserMessage : System.ServiceModel.DomainServices.Client.Entity {
        
        /// <summary>
        /// Setters are the only path that validates and raises notifications, so writing these
        /// fields directly stores a value silently with no checks.
        /// </summary>
        private string FileNameField;
        
        private long IDField;
        
        private string DescriptionField;
        
        private string RemarkField;
        
        private System.Nullable<System.DateTime> UploadTimeField;
        
        private string FileUrlField;
        
        private string UserAccountField;
        
        private System.Nullable<bool> IsReadField;
        
        /// <summary>
        /// Validation rejects values longer than 100 characters when the setter runs, before the
        /// field is assigned.
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="blyyh")]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                // String != compares contents, so assigning an equal string raises no events and
                // does not mark the entity as changed.
                if ((this.FileNameField != value)) {
                    // The changing notice is raised before validation and storage, so listeners
                    // see it while the old value is still in place.
                    this.RaiseDataMemberChanging("FileName");
                    // Validation comes before the assignment so that a value that fails the
                    // attribute checks is caught before it reaches the field.
                    this.ValidateProperty("FileName", value);
                    this.FileNameField = value;
                    this.RaiseDataMemberChanged("FileName");
                }
            }
        }
        
        /// <summary>
        /// 留言ID
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long ID {
            get {
                return this.IDField;
            }
            // The key is settable once at first (AllowInitialValue) and generated by the database
            // as an identity; the original value is sent back with updates.
            set {
                if ((this.IDField != value)) {
                    // Unlike the data-member setters, this one raises only a plain
                    // property-changed event and no changing/changed pair.
                    this.ValidateProperty("ID", value);
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// 留言标题
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(200)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="lybt")]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                // The 200-character limit on this property is double the 100 used by FileName and
                // UserAccount.
                if ((this.DescriptionField != value)) {
                    this.RaiseDataMemberChanging("Description");
                    this.ValidateProperty("Description", value);
                    this.DescriptionField = value;
                    this.RaiseDataMemberChanged("Description");
                }
            }
        }
        
        /// <summary>
        /// 留言内容
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="lyms")]
        public string Remark {
            get {
                return this.RemarkField;
            }
            // No length attribute is declared here, so validation puts no limit on how long the
            // content can be.
            set {
                if ((this.RemarkField != value)) {
                    this.RaiseDataMemberChanging("Remark");
                    this.ValidateProperty("Remark", value);
                    this.RemarkField = value;
                    this.RaiseDataMemberChanged("Remark");
                }
            }
        }
        
        /// <summary>
        /// 留言时间
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="lysj")]
        public System.Nullable<System.DateTime> UploadTime {
            get {
                return this.UploadTimeField;
            }
            set {
                // The != operator on nullable values is lifted: null against null counts as equal
                // and raises nothing, while null against any date counts as a change.
                if ((this.UploadTimeField != value)) {
                    this.RaiseDataMemberChanging("UploadTime");
                    this.ValidateProperty("UploadTime", value);
                    this.UploadTimeField = value;
                    this.RaiseDataMemberChanged("UploadTime");
                }
            }
        }
        
        /// <summary>
        /// 文件地址
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="lywjurl")]
        public string FileUrl {
            get {
                return this.FileUrlField;
            }
            set {
                if ((this.FileUrlField != value)) {
                    this.RaiseDataMemberChanging("FileUrl");
                    this.ValidateProperty("FileUrl", value);
                    this.FileUrlField = value;
                    this.RaiseDataMemberChanged("FileUrl");
                }
            }
        }
        
        /// <summary>
        /// 留言人用户名
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="lyyh")]
        public string UserAccount {
            get {
                return this.UserAccountField;
            }
            set {
                if ((this.UserAccountField != value)) {
                    this.RaiseDataMemberChanging("UserAccount");
                    this.ValidateProperty("UserAccount", value);
                    this.UserAccountField = value;
                    this.RaiseDataMemberChanged("UserAccount");
                }
            }
        }
        
        /// <summary>
        /// 是否已读
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="sfyd")]
        public System.Nullable<bool> IsRead {
            get {
                return this.IsReadField;
            }
            set {
                // Three states are possible (true, false, null), and switching from null to false
                // counts as a change.
                if ((this.IsReadField != value)) {
                    this.RaiseDataMemberChanging("IsRead");
                    this.ValidateProperty("IsRead", value);
                    this.IsReadField = value;
                    this.RaiseDataMemberChanged("IsRead");
                }
            }
        }
        
        /// <summary>
        /// Returns the boxed ID field, which serves as this entity's identity. Two instances with
        /// ID 7 are therefore treated as the same entity.
        /// </summary>
        public override object GetIdentity() {
            return this.IDField;
        }
    }
    
    /// <summary>
    /// This class is sealed but not partial, so unlike UserMessage it cannot be extended with
    /// another partial declaration.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="yhqx", Namespace="http://schemas.datacontract.org/2004/07/WebGarnetra.Web")]
    public sealed class UserPermission : System.ServiceModel.DomainServices.Client.Entity {
        
        /// <summary>
        /// The key here is an int, whereas UserMessage uses a long.
        /// </summary>
        private int IDField;
        
        private string NameField;
        
        /// <summary>
        /// 权限ID
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.KeyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.DataAnnotations.RoundtripOriginalAttribute()]
        [global::System.ComponentModel.DataAnnotations.EditableAttribute(false, AllowInitialValue=true)]
        [global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedAttribute(global::System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                // Like the UserMessage key, this setter raises only property-changed and skips the
                // data-member change notifications.
                if ((this.IDField != value)) {
                    this.ValidateProperty("ID", value);
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// 权限名称
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="mc")]
        [global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                // Values over 100 characters fail validation in the next steps, before the field
                // is assigned.
                if ((this.NameField != value)) {
                    this.RaiseDataMemberChanging("Name");
                    this.ValidateProperty("Name", value);
                    this.NameField = value;
                    this.RaiseDataMemberChanged("Name");
                }
            }
        }
        
        /// <summary>
        /// Boxes the int key; it is compared as an int, not a long, so it differs in type from
        /// UserMessage identities.
        /// </summary>
        public override object GetIdentity() {
            return this.IDField;
        }
    }
}

#pragma warning restore 1591
