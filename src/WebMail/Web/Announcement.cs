/*
 * Defines the client-side entity for one announcement record, exchanged with a domain service
 * through data contract serialization. Every data property setter follows the same sequence: skip
 * an equal value, raise the changing notification, validate the incoming value against the
 * property's attributes, store it in the backing field, then raise the changed notification. ID
 * serves as the entity key, and GetIdentity returns it, so the entity's identity comes from that
 * single field. A static helper attaches a handler to an operation's completion event.
 */
namespace WebMail.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;

    // The Announcement class represents a row of data in the announcement table.
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/WebGarnetra.Web", Name="xtgg")]
    public sealed class Announcement : Entity {
        
        /// <summary>
        /// Creates a new instance of the <see cref="Announcement"/> class.
        /// </summary>
        public Announcement() {
        }
        
        private string _fbyh;
        
        /// <summary>
        /// The value is serialized under this short name rather than the property name, so the wire
        /// contract keeps that name even if the property is renamed; StringLength(100) is the limit
        /// ValidateProperty checks in the setter.
        /// </summary>
        [DataMember(Name="fbyh")]
        [StringLength(100)]
        public string PublisherUser {
            get {
                return this._fbyh;
            }
            set {
                // String inequality compares by value, so assigning an equal string, even a
                // separate instance, raises no notifications and skips validation.
                if ((this._fbyh != value)) {
                    // The changing notification comes before validation and the store, and the
                    // changed notification comes after, so both bracket the moment _fbyh takes the
                    // new value.
                    this.RaiseDataMemberChanging("PublisherUser");
                    // Validation runs ahead of the store, so it sees the incoming value while the
                    // field still holds the old one.
                    this.ValidateProperty("PublisherUser", value);
                    this._fbyh = value;
                    this.RaiseDataMemberChanged("PublisherUser");
                }
            }
        }
        
        private string _ggbt;
        
        /// <summary>
        /// The title is capped at 200 characters through the same validation path as the other
        /// setters.
        /// </summary>
        [DataMember(Name="ggbt")]
        [StringLength(200)]
        public string NoticeTitle {
            get {
                return this._ggbt;
            }
            set {
                if ((this._ggbt != value)) {
                    this.RaiseDataMemberChanging("NoticeTitle");
                    this.ValidateProperty("NoticeTitle", value);
                    this._ggbt = value;
                    this.RaiseDataMemberChanged("NoticeTitle");
                }
            }
        }
        
        private string _ggfileurl;
        
        /// <summary>
        /// With no explicit name, this member serializes under its own property name, unlike the
        /// neighbouring members.
        /// </summary>
        [DataMember()]
        public string ggfileurl {
            get {
                return this._ggfileurl;
            }
            set {
                if ((this._ggfileurl != value)) {
                    this.RaiseDataMemberChanging("ggfileurl");
                    this.ValidateProperty("ggfileurl", value);
                    this._ggfileurl = value;
                    this.RaiseDataMemberChanged("ggfileurl");
                }
            }
        }
        
        private string _ggnr;
        
        /// <summary>
        /// No length attribute is present, so validation places no length limit on the content.
        /// </summary>
        [DataMember(Name="ggnr")]
        public string NoticeContent {
            get {
                return this._ggnr;
            }
            set {
                if ((this._ggnr != value)) {
                    this.RaiseDataMemberChanging("NoticeContent");
                    this.ValidateProperty("NoticeContent", value);
                    this._ggnr = value;
                    this.RaiseDataMemberChanged("NoticeContent");
                }
            }
        }
        
        private long _ID;
        
        /// <summary>
        /// The key is generated by the store as an identity, is editable only as an initial value,
        /// and has its original value sent back on round trips.
        /// </summary>
        [DataMember()]
        [Key()]
        [Editable(false, AllowInitialValue=true)]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RoundtripOriginal()]
        public long ID {
            get {
                return this._ID;
            }
            set {
                // Unlike the other setters, this one raises no changing/changed data-member pair;
                // it only validates, stores and raises a plain property-changed notification.
                if ((this._ID != value)) {
                    this.ValidateProperty("ID", value);
                    this._ID = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        private string _jsbm;
        
        /// <summary>
        /// Recipient departments are capped at 500 characters.
        /// </summary>
        [DataMember(Name="jsbm")]
        [StringLength(500)]
        public string RecipientDept {
            get {
                return this._jsbm;
            }
            set {
                if ((this._jsbm != value)) {
                    this.RaiseDataMemberChanging("RecipientDept");
                    this.ValidateProperty("RecipientDept", value);
                    this._jsbm = value;
                    this.RaiseDataMemberChanged("RecipientDept");
                }
            }
        }
        
        private System.Nullable<System.DateTime> _jssj;
        
        [DataMember(Name="jssj")]
        public System.Nullable<System.DateTime> EndTime {
            get {
                return this._jssj;
            }
            set {
                // Nullable comparison is lifted: null to null counts as unchanged, while null to a
                // date, or any two differing dates, counts as a change.
                if ((this._jssj != value)) {
                    this.RaiseDataMemberChanging("EndTime");
                    this.ValidateProperty("EndTime", value);
                    this._jssj = value;
                    this.RaiseDataMemberChanged("EndTime");
                }
            }
        }
        
        private System.Nullable<System.DateTime> _kssj;
        
        [DataMember(Name="kssj")]
        public System.Nullable<System.DateTime> StartTime {
            get {
                return this._kssj;
            }
            set {
                if ((this._kssj != value)) {
                    this.RaiseDataMemberChanging("StartTime");
                    this.ValidateProperty("StartTime", value);
                    this._kssj = value;
                    this.RaiseDataMemberChanged("StartTime");
                }
            }
        }
        
        private string _ydyh;
        
        [DataMember(Name="ydyh")]
        public string OwnerUser {
            get {
                return this._ydyh;
            }
            set {
                if ((this._ydyh != value)) {
                    this.RaiseDataMemberChanging("OwnerUser");
                    this.ValidateProperty("OwnerUser", value);
                    this._ydyh = value;
                    this.RaiseDataMemberChanged("OwnerUser");
                }
            }
        }
        
        /// <summary>
        /// Computes a value from the key fields that uniquely identifies this entity instance.
        /// </summary>
        /// <returns>An object instance that uniquely identifies this entity instance.</returns>
        public override object GetIdentity() {
            // Returns the boxed long key, so two instances with ID 7 both yield a boxed 7, and
            // those compare equal through Equals.
            return this._ID;
        }
        
        internal static void AttachCompleted(OperationBase operation, EventHandler handler, int first, int second) {
            // The handler runs when the operation finishes; the subscription depends only on
            // operation and handler, not on the two integer arguments.
            operation.Completed += handler;
        }
    }
}
