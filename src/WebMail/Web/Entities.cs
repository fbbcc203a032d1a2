#pragma warning disable 1591

namespace WebMail.Web
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using WebGarnetra;
    using WebGarnetra.ServiceReference_WebMail;
    
    
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/WebGarnetra.Web")]
    public sealed partial class NewsItem : Entity
    {
        
        /// <summary>
        /// Setters are the only route that raises change and validation notifications, so code
        /// writing a backing field directly skips all of them.
        /// </summary>
        private string _Level2;
        
        private int _Id;
        
        private string _Summary;
        
        private string _Level3;
        
        private string _Level1;
        
        /// <summary>
        /// Leaves every field at its default, so a new item starts with Id 0 and all strings null.
        /// </summary>
        public NewsItem()
        {
        }
        
        /// <summary>
        /// The serializer matches on the Name given here, not the property name, so renaming the
        /// property leaves the contract unchanged while editing the Name string leaves the member
        /// unmatched.
        /// </summary>
        [DataMemberAttribute(Name="ej")]
        [StringLengthAttribute(100)]
        public string Level2
        {
            get
            {
                return this._Level2;
            }
            set
            {
                // String inequality compares content, so assigning "A" over "A" raises no events
                // and leaves the entity untouched.
                if ((this._Level2 != value))
                {
                    // Runs while the old value is still in the field, so the base Entity learns of
                    // the pending change before anything is overwritten.
                    this.RaiseDataMemberChanging("Level2");
                    // Checks the incoming value against this property's attributes before it is
                    // stored; with StringLength(100), a 101-character string fails.
                    this.ValidateProperty("Level2", value);
                    this._Level2 = value;
                    // Raised only after the assignment, so listeners that read the property see
                    // the new value.
                    this.RaiseDataMemberChanged("Level2");
                }
            }
        }
        
        /// <summary>
        /// The store generates this key, it may be set only while the entity is new, and its
        /// original value is sent back with updates.
        /// </summary>
        [DataMemberAttribute(Name="ID")]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [EditableAttribute(false, AllowInitialValue=true)]
        [KeyAttribute()]
        [RoundtripOriginalAttribute()]
        public int Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                if ((this._Id != value))
                {
                    // Unlike the data-member setters, the key setter goes only through
                    // RaisePropertyChanged, without the changing/changed pair used elsewhere.
                    this.ValidateProperty("Id", value);
                    this._Id = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [DataMemberAttribute(Name="shj")]
        [StringLengthAttribute(100)]
        public string Summary
        {
            get
            {
                return this._Summary;
            }
            set
            {
                if ((this._Summary != value))
                {
                    // Summary follows the same sequence and 100-character limit as the level
                    // fields.
                    this.RaiseDataMemberChanging("Summary");
                    this.ValidateProperty("Summary", value);
                    this._Summary = value;
                    this.RaiseDataMemberChanged("Summary");
                }
            }
        }
        
        /// <summary>
        /// The level properties are declared as 2, 3, 1; without an Order setting the data contract
        /// serializer does not use declaration order, so this order has no effect on the wire.
        /// </summary>
        [DataMemberAttribute(Name="sj")]
        [StringLengthAttribute(100)]
        public string Level3
        {
            get
            {
                return this._Level3;
            }
            set
            {
                if ((this._Level3 != value))
                {
                    this.RaiseDataMemberChanging("Level3");
                    this.ValidateProperty("Level3", value);
                    this._Level3 = value;
                    this.RaiseDataMemberChanged("Level3");
                }
            }
        }
        
        [DataMemberAttribute(Name="yj")]
        [StringLengthAttribute(100)]
        public string Level1
        {
            get
            {
                return this._Level1;
            }
            set
            {
                if ((this._Level1 != value))
                {
                    this.RaiseDataMemberChanging("Level1");
                    this.ValidateProperty("Level1", value);
                    this._Level1 = value;
                    this.RaiseDataMemberChanged("Level1");
                }
            }
        }
        
        /// <summary>
        /// Returns the key boxed as an int; two NewsItem instances with Id 7 yield equal identities
        /// and are treated as the same entity.
        /// </summary>
        public override object GetIdentity()
        {
            return this._Id;
        }
    }
    /// <summary>
    /// Not partial, unlike the other two entities, so no other file can add members to this class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/WebGarnetra.Web")]
    public sealed class UploadedFile : Entity
    {
        
        private string _FileName;
        
        /// <summary>
        /// The key is a long here while the other entities use int, so GetIdentity returns a boxed
        /// long, and a boxed 5L does not equal a boxed int 5.
        /// </summary>
        private long _FileId;
        
        /// <summary>
        /// Width, Height and Sequence are nullable, so null stays distinct from 0 both in
        /// serialization and in the setters' change checks.
        /// </summary>
        private int? _Width;
        
        private int? _Height;
        
        private string _ContentType;
        
        private int? _Sequence;
        
        /// <summary>
        /// Both field and property use lower case, and the DataMember on the property has no Name,
        /// so the wire name is exactly fileurl with that casing.
        /// </summary>
        private string _fileurl;
        
        public UploadedFile()
        {
        }
        
        /// <summary>
        /// File names get a 200-character limit, twice that of the news item text fields.
        /// </summary>
        [DataMemberAttribute(Name="bt")]
        [StringLengthAttribute(200)]
        public string FileName
        {
            get
            {
                return this._FileName;
            }
            set
            {
                if ((this._FileName != value))
                {
                    this.RaiseDataMemberChanging("FileName");
                    this.ValidateProperty("FileName", value);
                    this._FileName = value;
                    this.RaiseDataMemberChanged("FileName");
                }
            }
        }
        
        
        [DataMemberAttribute()]
        public string fileurl
        {
            get
            {
                return this._fileurl;
            }
            set
            {
                if ((this._fileurl != value))
                {
                    this.RaiseDataMemberChanging("fileurl");
                    this.ValidateProperty("fileurl", value);
                    this._fileurl = value;
                    this.RaiseDataMemberChanged("fileurl");
                }
            }
        }
        
        /// <summary>
        /// Same key rules as NewsItem.Id: store-generated, settable only while new, original value
        /// sent back with updates.
        /// </summary>
        [DataMemberAttribute(Name="ID")]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [EditableAttribute(false, AllowInitialValue=true)]
        [KeyAttribute()]
        [RoundtripOriginalAttribute()]
        public long FileId
        {
            get
            {
                return this._FileId;
            }
            set
            {
                if ((this._FileId != value))
                {
                    this.ValidateProperty("FileId", value);
                    this._FileId = value;
                    this.RaisePropertyChanged("FileId");
                }
            }
        }
        
        [DataMemberAttribute(Name="mr")]
        public int? Width
        {
            get
            {
                return this._Width;
            }
            set
            {
                // The nullable comparison is lifted: null over null counts as unchanged, while 0
                // over null counts as a change and runs the full sequence.
                if ((this._Width != value))
                {
                    this.RaiseDataMemberChanging("Width");
                    this.ValidateProperty("Width", value);
                    this._Width = value;
                    this.RaiseDataMemberChanged("Width");
                }
            }
        }
        
        [DataMemberAttribute(Name="nf")]
        public int? Height
        {
            get
            {
                return this._Height;
            }
            set
            {
                if ((this._Height != value))
                {
                    this.RaiseDataMemberChanging("Height");
                    this.ValidateProperty("Height", value);
                    this._Height = value;
                    this.RaiseDataMemberChanged("Height");
                }
            }
        }
        
        /// <summary>
        /// No length attribute, so the validation step sees no limit for ContentType.
        /// </summary>
        [DataMemberAttribute(Name="nr")]
        public string ContentType
        {
            get
            {
                return this._ContentType;
            }
            set
            {
                if ((this._ContentType != value))
                {
                    this.RaiseDataMemberChanging("ContentType");
                    this.ValidateProperty("ContentType", value);
                    this._ContentType = value;
                    this.RaiseDataMemberChanged("ContentType");
                }
            }
        }
        
        [DataMemberAttribute(Name="yf")]
        public int? Sequence
        {
            get
            {
                return this._Sequence;
            }
            set
            {
                // Sequence is stored as given; nothing in this setter checks its range or its
                // uniqueness among files.
                if ((this._Sequence != value))
                {
                    this.RaiseDataMemberChanging("Sequence");
                    this.ValidateProperty("Sequence", value);
                    this._Sequence = value;
                    this.RaiseDataMemberChanged("Sequence");
                }
            }
        }
        
        /// <summary>
        /// Supplies the long FileId as this file's identity.
        /// </summary>
        public override object GetIdentity()
        {
            return this._FileId;
        }
    }
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/WebGarnetra.Web")]
    public sealed partial class FileFolder : Entity
    {
        
        /// <summary>
        /// FolderName and FolderCode are capped at 200 characters and OwnerName at 100, each
        /// checked in its setter before the value is stored.
        /// </summary>
        private string _FolderName;
        
        private string _FolderDescription;
        
        private string _FolderCode;
        
        private string _OwnerName;
        
        private int _FolderId;
        
        private bool? _IsPublic;
        
        public FileFolder()
        {
        }
        
        [DataMemberAttribute(Name="flmc")]
        [StringLengthAttribute(200)]
        public string FolderName
        {
            get
            {
                return this._FolderName;
            }
            set
            {
                if ((this._FolderName != value))
                {
                    this.RaiseDataMemberChanging("FolderName");
                    this.ValidateProperty("FolderName", value);
                    this._FolderName = value;
                    this.RaiseDataMemberChanged("FolderName");
                }
            }
        }
        
        /// <summary>
        /// The description has no StringLength, so any length passes validation.
        /// </summary>
        [DataMemberAttribute(Name="flms")]
        public string FolderDescription
        {
            get
            {
                return this._FolderDescription;
            }
            set
            {
                if ((this._FolderDescription != value))
                {
                    this.RaiseDataMemberChanging("FolderDescription");
                    this.ValidateProperty("FolderDescription", value);
                    this._FolderDescription = value;
                    this.RaiseDataMemberChanged("FolderDescription");
                }
            }
        }
        
        /// <summary>
        /// Required makes null fail validation, and under the attribute's default settings an empty
        /// string fails as well; the 200-character limit applies on top.
        /// </summary>
        [DataMemberAttribute(Name="flsm")]
        [RequiredAttribute()]
        [StringLengthAttribute(200)]
        public string FolderCode
        {
            get
            {
                return this._FolderCode;
            }
            set
            {
                if ((this._FolderCode != value))
                {
                    this.RaiseDataMemberChanging("FolderCode");
                    this.ValidateProperty("FolderCode", value);
                    this._FolderCode = value;
                    this.RaiseDataMemberChanged("FolderCode");
                }
            }
        }
        
        [DataMemberAttribute(Name="flyh")]
        [StringLengthAttribute(100)]
        public string OwnerName
        {
            get
            {
                return this._OwnerName;
            }
            set
            {
                if ((this._OwnerName != value))
                {
                    this.RaiseDataMemberChanging("OwnerName");
                    this.ValidateProperty("OwnerName", value);
                    this._OwnerName = value;
                    this.RaiseDataMemberChanged("OwnerName");
                }
            }
        }
        
        /// <summary>
        /// Folder key, with the same identity, edit and round-trip rules as the other entities'
        /// keys.
        /// </summary>
        [DataMemberAttribute(Name="ID")]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        [EditableAttribute(false, AllowInitialValue=true)]
        [KeyAttribute()]
        [RoundtripOriginalAttribute()]
        public int FolderId
        {
            get
            {
                return this._FolderId;
            }
            set
            {
                if ((this._FolderId != value))
                {
                    this.ValidateProperty("FolderId", value);
                    this._FolderId = value;
                    this.RaisePropertyChanged("FolderId");
                }
            }
        }
        
        [DataMemberAttribute(Name="sfwc")]
        public bool? IsPublic
        {
            get
            {
                return this._IsPublic;
            }
            set
            {
                // The flag has three states, so setting false over null counts as a change just
                // like setting true.
                if ((this._IsPublic != value))
                {
                    this.RaiseDataMemberChanging("IsPublic");
                    this.ValidateProperty("IsPublic", value);
                    this._IsPublic = value;
                    this.RaiseDataMemberChanged("IsPublic");
                }
            }
        }
        
        /// <summary>
        /// Supplies FolderId as the identity, boxed as an int like NewsItem's key.
        /// </summary>
        public override object GetIdentity()
        {
            return this._FolderId;
        }
    }
}
#pragma warning restore 1591
