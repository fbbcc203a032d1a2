/*
 * Holds one file record on the client side of a WCF RIA Services domain context, with each column
 * exposed as a change-tracked property mapped to a short serialized name. Data-member setters
 * share one order: return if the value is unchanged, raise the changing notification, validate the
 * new value, assign it, then raise the changed notification. RecordId is the key and bypasses the
 * data-member notifications, and GetIdentity hands that key back as the entity's identity.
 */
namespace WebMail.Web
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;


    /// <summary>
    /// The 'FileRecord2' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/WebGarnetra.Web")]
    public sealed class FileRecord2 : Entity
    {

        public FileRecord2()
        {
        }

        /// <summary>
        /// Gets or sets the 'Title' value.
        /// </summary>
        [DataMember(Name = "fbyh")]
        [StringLength(100)]
        public string Title
        {
            get
            {
                return this._title;
            }
            set
            {
                // Equal values return early, so reassigning the same Title leaves change state
                // untouched and raises nothing.
                if ((this._title != value))
                {
                    this.RaiseDataMemberChanging("Title");
                    // StringLength(100) is applied here to the incoming value before it is stored.
                    this.ValidateProperty("Title", value);
                    this._title = value;
                    this.RaiseDataMemberChanged("Title");
                }
            }
        }
        private string _title;

        /// <summary>
        /// Gets or sets the 'fileurl' value.
        /// </summary>
        [DataMember()]
        [StringLength(100)]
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
                    // The unnamed DataMember serializes under the property name; unlike the
                    // fileurl in FileEntry, this one is limited to 100 characters.
                    this.RaiseDataMemberChanging("fileurl");
                    this.ValidateProperty("fileurl", value);
                    this._fileurl = value;
                    this.RaiseDataMemberChanged("fileurl");
                }
            }
        }
        private string _fileurl;

        /// <summary>
        /// Gets or sets the 'Remarks' value.
        /// </summary>
        [DataMember(Name = "flms")]
        public string Remarks
        {
            get
            {
                return this._remarks;
            }
            set
            {
                // No length attribute is present, so validation applies none of the size checks
                // the neighbouring string properties get.
                if ((this._remarks != value))
                {
                    this.RaiseDataMemberChanging("Remarks");
                    this.ValidateProperty("Remarks", value);
                    this._remarks = value;
                    this.RaiseDataMemberChanged("Remarks");
                }
            }
        }
        private string _remarks;

        /// <summary>
        /// Gets or sets the 'RecordId' value.
        /// </summary>
        [Editable(false, AllowInitialValue = true)]
        [Key()]
        [DataMember(Name = "ID")]
        [RoundtripOriginal()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long RecordId
        {
            get
            {
                return this._recordId;
            }
            set
            {
                // Only RaisePropertyChanged is raised, not the data-member changing/changed pair.
                // Its attributes make the key read-only after an initial value, database
                // generated, and round-tripped with its original value on update.
                if ((this._recordId != value))
                {
                    this.ValidateProperty("RecordId", value);
                    this._recordId = value;
                    this.RaisePropertyChanged("RecordId");
                }
            }
        }
        private long _recordId;

        /// <summary>
        /// Gets or sets the 'GroupId' value.
        /// </summary>
        [DataMember(Name = "lbid")]
        [StringLength(100)]
        public string GroupId
        {
            get
            {
                return this._groupId;
            }
            set
            {
                if ((this._groupId != value))
                {
                    this.RaiseDataMemberChanging("GroupId");
                    this.ValidateProperty("GroupId", value);
                    this._groupId = value;
                    this.RaiseDataMemberChanged("GroupId");
                }
            }
        }
        private string _groupId;

        /// <summary>
        /// Gets or sets the 'CreatedAt' value.
        /// </summary>
        [DataMember(Name = "sj")]
        public Nullable<System.DateTime> CreatedAt
        {
            get
            {
                return this._createdAt;
            }
            set
            {
                // For the nullable DateTime, the lifted != treats two nulls as equal and null
                // versus any date as different, so clearing a set date raises both notifications.
                if ((this._createdAt != value))
                {
                    this.RaiseDataMemberChanging("CreatedAt");
                    this.ValidateProperty("CreatedAt", value);
                    this._createdAt = value;
                    this.RaiseDataMemberChanged("CreatedAt");
                }
            }
        }
        private Nullable<System.DateTime> _createdAt;

        /// <summary>
        /// Gets or sets the 'Category' value.
        /// </summary>
        [DataMember(Name = "zyfl")]
        [StringLength(200)]
        public string Category
        {
            get
            {
                return this._category;
            }
            set
            {
                if ((this._category != value))
                {
                    // Category allows 200 characters, twice the other limited strings in this
                    // class.
                    this.RaiseDataMemberChanging("Category");
                    this.ValidateProperty("Category", value);
                    this._category = value;
                    this.RaiseDataMemberChanged("Category");
                }
            }
        }
        private string _category;

        /// <summary>
        /// Computes the value of the entity's key.
        /// </summary>
        /// <returns>An object containing the key of the entity.</returns>
        public override object GetIdentity()
        {
            // Returns the boxed RecordId; until a key is assigned, every instance reports 0.
            return this._recordId;
        }
    }
}
