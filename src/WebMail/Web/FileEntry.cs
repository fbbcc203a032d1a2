/*
 * Holds one row of file data on the client side of a WCF RIA Services domain context, with each
 * column exposed as a property that the data contract serializer maps to a short wire name. Every
 * data-member setter follows the same order: stop if the value is unchanged, announce the pending
 * change, validate the new value, store it, then announce completion. The key property skips the
 * data-member notifications, and GetIdentity returns its backing field as the entity's identity.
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
    /// The 'FileEntry' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/WebGarnetra.Web")]
    public sealed partial class FileEntry : Entity
    {

        public FileEntry()
        {
        }

        /// <summary>
        /// Gets or sets the 'Title' value.
        /// </summary>
        [DataMember(Name = "bt")]
        [StringLength(200)]
        public string Title
        {
            get
            {
                return this._title;
            }
            set
            {
                // Assigning the current value again raises no events and does not touch change
                // state; string != compares contents, so an equal but separate string instance is
                // ignored too.
                if ((this._title != value))
                {
                    // Raised before the field is touched, so the base class is notified while the
                    // old value is still in place.
                    this.RaiseDataMemberChanging("Title");
                    // Validation receives the incoming value, so the 200-character StringLength
                    // limit is checked against what is about to be stored, not the current field.
                    this.ValidateProperty("Title", value);
                    this._title = value;
                    // Raised only after the field is written, so handlers reading Title see the
                    // new value.
                    this.RaiseDataMemberChanged("Title");
                }
            }
        }
        private string _title;

        /// <summary>
        /// Gets or sets the 'fileurl' value.
        /// </summary>
        [DataMember()]
        public string fileurl
        {
            // DataMember has no Name here, so the property name itself is the serialized name; no
            // length attribute is present either, so validation has no size check to apply.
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
        private string _fileurl;

        /// <summary>
        /// Gets or sets the 'EntryId' value.
        /// </summary>
        [Editable(false, AllowInitialValue = true)]
        [Key()]
        [DataMember(Name = "ID")]
        [RoundtripOriginal()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long EntryId
        {
            get
            {
                return this._entryId;
            }
            set
            {
                // Unlike the other setters, this one raises only a plain property change and never
                // the data-member changing/changed pair. Its attributes mark it as the key, not
                // editable beyond an initial value, generated by the database, and sent back with
                // its original value on update.
                if ((this._entryId != value))
                {
                    this.ValidateProperty("EntryId", value);
                    this._entryId = value;
                    this.RaisePropertyChanged("EntryId");
                }
            }
        }
        private long _entryId;

        /// <summary>
        /// Gets or sets the 'SortOrder' value.
        /// </summary>
        [DataMember(Name = "mr")]
        public Nullable<int> SortOrder
        {
            get
            {
                return this._sortOrder;
            }
            set
            {
                // Nullable comparison is lifted: null to null is no change, but null to 0 counts
                // as a change and raises both events.
                if ((this._sortOrder != value))
                {
                    this.RaiseDataMemberChanging("SortOrder");
                    this.ValidateProperty("SortOrder", value);
                    this._sortOrder = value;
                    this.RaiseDataMemberChanged("SortOrder");
                }
            }
        }
        private Nullable<int> _sortOrder;

        /// <summary>
        /// Gets or sets the 'Priority' value.
        /// </summary>
        [DataMember(Name = "nf")]
        public Nullable<int> Priority
        {
            get
            {
                return this._priority;
            }
            set
            {
                if ((this._priority != value))
                {
                    this.RaiseDataMemberChanging("Priority");
                    this.ValidateProperty("Priority", value);
                    this._priority = value;
                    this.RaiseDataMemberChanged("Priority");
                }
            }
        }
        private Nullable<int> _priority;

        /// <summary>
        /// Gets or sets the 'Description' value.
        /// </summary>
        [DataMember(Name = "nr")]
        public string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                if ((this._description != value))
                {
                    this.RaiseDataMemberChanging("Description");
                    this.ValidateProperty("Description", value);
                    this._description = value;
                    this.RaiseDataMemberChanged("Description");
                }
            }
        }
        private string _description;

        /// <summary>
        /// Gets or sets the 'Status' value.
        /// </summary>
        [DataMember(Name = "yf")]
        public Nullable<int> Status
        {
            get
            {
                return this._status;
            }
            set
            {
                if ((this._status != value))
                {
                    this.RaiseDataMemberChanging("Status");
                    this.ValidateProperty("Status", value);
                    this._status = value;
                    this.RaiseDataMemberChanged("Status");
                }
            }
        }
        private Nullable<int> _status;

        /// <summary>
        /// Gets or sets the 'UserName' value.
        /// </summary>
        [DataMember(Name = "yhm")]
        [StringLength(100)]
        public string UserName
        {
            get
            {
                return this._userName;
            }
            set
            {
                // UserName is capped at 100 characters, half the limit on Title, and the check
                // runs before the field is replaced.
                if ((this._userName != value))
                {
                    this.RaiseDataMemberChanging("UserName");
                    this.ValidateProperty("UserName", value);
                    this._userName = value;
                    this.RaiseDataMemberChanged("UserName");
                }
            }
        }
        private string _userName;

        /// <summary>
        /// Computes the value of the entity's key.
        /// </summary>
        /// <returns>An object containing the key of the entity.</returns>
        public override object GetIdentity()
        {
            // Returns the boxed key field; until a key is assigned, every instance reports 0 and
            // so shares that identity.
            return this._entryId;
        }
    }
}
