/*
 * Defines the client-side entity that holds one user profile record exchanged with a domain
 * service. Each property setter does nothing when the new value equals the stored one. Otherwise
 * it announces the change, runs ValidateProperty against the property's attributes, stores the
 * value and announces completion, so the Entity base class can follow edits to the record. Several
 * properties are serialized under short DataMember names that differ from the property names, so
 * both sides must agree on those names. The ID doubles as the entity's identity, and three static
 * helpers at the end read or write values on UI controls.
 */
namespace WebMail.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    using System.Windows;
    using System.Windows.Controls;
    
    
    /// <summary>
    /// The 'UserProfile' entity class.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/WebGarnetra.Web")]
    public sealed partial class UserProfile : Entity {
        /// <summary>
        /// Backing fields for the properties below. Writing a field directly skips validation and
        /// change notification, so the entity base class is not told of the change.
        /// </summary>
        private string _department;
        
        private string _email;
        
        private long _iD;
        
        private string _password;
        
        private string _permission;
        
        private System.Nullable<bool> _isActive;
        
        private System.Nullable<System.DateTime> _approvedDate;
        
        private string _approvedBy;
        
        private string _mobileNumber;
        
        private string _userName;
        
        private string _photo;
        
        private string _fullName;
        
        /// <summary>
        /// This Constructor is used by the serializer for client entity creation, please DO NOT remove. 
        /// </summary>
        public UserProfile() {
        }
        
        /// <summary>
        /// The Name in DataMember is the serialized key for this property, not "Department".
        /// StringLength(50) is what ValidateProperty checks before the value is stored.
        /// </summary>
        [DataMember(Name="bm")]
        [StringLength(50)]
        public string Department {
            get {
                return this._department;
            }
            set {
                // String != compares contents, so assigning an equal string raises no events and
                // runs no validation.
                if ((this._department != value)) {
                    // The changing notice comes before validation and storage, and the changed
                    // notice comes after. The entity's change tracking relies on that pairing
                    // around the write.
                    this.RaiseDataMemberChanging("Department");
                    this.ValidateProperty("Department", value);
                    this._department = value;
                    this.RaiseDataMemberChanged("Department");
                }
            }
        }
        
        /// <summary>
        /// DataMember has no Name here, so this property is serialized under its own name, "email".
        /// </summary>
        [DataMember()]
        [StringLength(100)]
        public string email {
            get {
                return this._email;
            }
            set {
                if ((this._email != value)) {
                    this.RaiseDataMemberChanging("email");
                    this.ValidateProperty("email", value);
                    this._email = value;
                    this.RaiseDataMemberChanged("email");
                }
            }
        }
        
        /// <summary>
        /// id
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long ID {
            // ID is the key. It is generated by the database, editable only as an initial value,
            // and its original value is sent back on updates through RoundtripOriginal.
            get {
                return this._iD;
            }
            set {
                // Unlike the data members, this setter calls RaisePropertyChanged without
                // RaiseDataMemberChanging. A key change is therefore announced to bindings only,
                // not to the data-member change hooks.
                if ((this._iD != value)) {
                    this.ValidateProperty("ID", value);
                    this._iD = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// StringLength(200) is the widest limit in this class. It is checked by ValidateProperty
        /// on each assignment that changes the value.
        /// </summary>
        [DataMember(Name="mm")]
        [StringLength(200)]
        public string Password {
            get {
                return this._password;
            }
            set {
                if ((this._password != value)) {
                    this.RaiseDataMemberChanging("Password");
                    this.ValidateProperty("Password", value);
                    this._password = value;
                    this.RaiseDataMemberChanged("Password");
                }
            }
        }
        
        [DataMember(Name="qx")]
        [StringLength(50)]
        public string Permission {
            get {
                return this._permission;
            }
            set {
                if ((this._permission != value)) {
                    this.RaiseDataMemberChanging("Permission");
                    this.ValidateProperty("Permission", value);
                    this._permission = value;
                    this.RaiseDataMemberChanged("Permission");
                }
            }
        }
        
        /// <summary>
        /// A nullable bool has three states, and null counts as distinct from false.
        /// </summary>
        [DataMember(Name="sfxk")]
        public System.Nullable<bool> IsActive {
            get {
                return this._isActive;
            }
            set {
                // The lifted != treats null and false as different. For example, setting false
                // over null raises both events, while setting null over null raises none.
                if ((this._isActive != value)) {
                    this.RaiseDataMemberChanging("IsActive");
                    this.ValidateProperty("IsActive", value);
                    this._isActive = value;
                    this.RaiseDataMemberChanged("IsActive");
                }
            }
        }
        
        /// <summary>
        /// Null means no date is stored. The lifted comparison treats null and any date as unequal,
        /// so clearing a set date goes through the full setter path.
        /// </summary>
        [DataMember(Name="shsj")]
        public System.Nullable<System.DateTime> ApprovedDate {
            get {
                return this._approvedDate;
            }
            set {
                if ((this._approvedDate != value)) {
                    this.RaiseDataMemberChanging("ApprovedDate");
                    this.ValidateProperty("ApprovedDate", value);
                    this._approvedDate = value;
                    this.RaiseDataMemberChanged("ApprovedDate");
                }
            }
        }
        
        /// <summary>
        /// StringLength(100) bounds this value in the same way as the other string properties.
        /// </summary>
        [DataMember(Name="shyh")]
        [StringLength(100)]
        public string ApprovedBy {
            get {
                return this._approvedBy;
            }
            set {
                if ((this._approvedBy != value)) {
                    this.RaiseDataMemberChanging("ApprovedBy");
                    this.ValidateProperty("ApprovedBy", value);
                    this._approvedBy = value;
                    this.RaiseDataMemberChanged("ApprovedBy");
                }
            }
        }
        
        [DataMember(Name="sjhm")]
        [StringLength(50)]
        public string MobileNumber {
            get {
                return this._mobileNumber;
            }
            set {
                if ((this._mobileNumber != value)) {
                    this.RaiseDataMemberChanging("MobileNumber");
                    this.ValidateProperty("MobileNumber", value);
                    this._mobileNumber = value;
                    this.RaiseDataMemberChanged("MobileNumber");
                }
            }
        }
        
        [DataMember(Name="yhm")]
        [StringLength(50)]
        public string UserName {
            get {
                return this._userName;
            }
            set {
                if ((this._userName != value)) {
                    this.RaiseDataMemberChanging("UserName");
                    this.ValidateProperty("UserName", value);
                    this._userName = value;
                    this.RaiseDataMemberChanged("UserName");
                }
            }
        }
        
        [DataMember(Name="zp")]
        [StringLength(100)]
        public string Photo {
            get {
                return this._photo;
            }
            set {
                if ((this._photo != value)) {
                    this.RaiseDataMemberChanging("Photo");
                    this.ValidateProperty("Photo", value);
                    this._photo = value;
                    this.RaiseDataMemberChanged("Photo");
                }
            }
        }
        
        [DataMember(Name="zscm")]
        [StringLength(50)]
        public string FullName {
            get {
                return this._fullName;
            }
            set {
                if ((this._fullName != value)) {
                    this.RaiseDataMemberChanging("FullName");
                    this.ValidateProperty("FullName", value);
                    this._fullName = value;
                    this.RaiseDataMemberChanged("FullName");
                }
            }
        }
        
        /// <summary>
        /// Returns the ID field boxed as an object. Two instances with the same ID give equal
        /// identities, so the entity container can treat them as the same record.
        /// </summary>
        public override object GetIdentity() {
            return this._iD;
        }
        
        /// <summary>
        /// Assigning SelectedText replaces the current selection with text. If nothing is selected,
        /// the text is inserted at the caret.
        /// </summary>
        internal static void SetTextBoxSelectedText(TextBox textBox, string text, int key, int check) {
            textBox.SelectedText = text;
        }
        
        /// <summary>
        /// Returns whatever was placed in the element's Tag, unchanged, or null if nothing was set.
        /// </summary>
        internal static object GetElementTag(FrameworkElement element, int key, int check) {
            return element.Tag;
        }
        
        /// <summary>
        /// Assigns the given string as the box's password. The value is passed to the control as it
        /// stands.
        /// </summary>
        internal static void SetPasswordBoxPassword(PasswordBox passwordBox, string password, int key, int check) {
            passwordBox.Password = password;
        }
    }
}
