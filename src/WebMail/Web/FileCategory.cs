/*
 * Defines a client-side category entity with an integer key, a required code, a name, a free-text
 * description and a three-state enabled value. Every setter follows the same order: skip if the
 * value is unchanged, raise the changing notification (except for the key), validate the value
 * against its annotations, store it, then raise the changed notification. Validation sees the new
 * value while the field still holds the old one. Each text member is serialized under a short name
 * that the other side of the contract must match.
 */
namespace WebMail.Web {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ServiceModel.DomainServices.Client;
    using System.Runtime.Serialization;
    
    
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/WebGarnetra.Web")]
    public sealed partial class FileCategory : Entity {
        
        private string _categoryName;
        
        private string _categoryDescription;
        
        private string _categoryCode;
        
        private int _iD;
        
        /// <summary>
        /// Nullable, so IsEnabled has three states: true, false and unset.
        /// </summary>
        private Nullable<bool> _isEnabled;
        
        public FileCategory() {
        }
        
        /// <summary>
        /// StringLength(200) lets a 200-character name pass and makes a 201-character one fail
        /// validation.
        /// </summary>
        [DataMember(Name="flmc")]
        [StringLength(200)]
        public string CategoryName {
            get {
                return this._categoryName;
            }
            set {
                if ((this._categoryName != value)) {
                    this.RaiseDataMemberChanging("CategoryName");
                    this.ValidateProperty("CategoryName", value);
                    this._categoryName = value;
                    this.RaiseDataMemberChanged("CategoryName");
                }
            }
        }
        
        /// <summary>
        /// 描述
        /// </summary>
        [DataMember(Name="flms")]
        public string CategoryDescription {
            get {
                return this._categoryDescription;
            }
            set {
                if ((this._categoryDescription != value)) {
                    this.RaiseDataMemberChanging("CategoryDescription");
                    this.ValidateProperty("CategoryDescription", value);
                    this._categoryDescription = value;
                    this.RaiseDataMemberChanged("CategoryDescription");
                }
            }
        }
        
        /// <summary>
        /// Required with its default settings, combined with StringLength(200), means null, an
        /// empty or whitespace-only string, and any value over 200 characters all fail validation.
        /// </summary>
        [DataMember(Name="flsm")]
        [Required()]
        [StringLength(200)]
        public string CategoryCode {
            get {
                return this._categoryCode;
            }
            set {
                // String != compares content, so assigning an equal string is a no-op, while null
                // and an empty string count as different.
                if ((this._categoryCode != value)) {
                    this.RaiseDataMemberChanging("CategoryCode");
                    this.ValidateProperty("CategoryCode", value);
                    this._categoryCode = value;
                    this.RaiseDataMemberChanged("CategoryCode");
                }
            }
        }
        
        /// <summary>
        /// ID
        /// </summary>
        [DataMember()]
        [Key()]
        [Editable(false, AllowInitialValue=true)]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RoundtripOriginal()]
        public int ID {
            get {
                return this._iD;
            }
            set {
                // Setting the same key again does nothing.
                if ((this._iD != value)) {
                    this.ValidateProperty("ID", value);
                    this._iD = value;
                    // Only a plain property notification is raised for the key, with no
                    // data-member changing and changed pair.
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [DataMember(Name="sfwc")]
        public Nullable<bool> IsEnabled {
            get {
                return this._isEnabled;
            }
            set {
                // The lifted != treats null and false as different, so going from unset to false
                // still validates and raises both notifications.
                if ((this._isEnabled != value)) {
                    this.RaiseDataMemberChanging("IsEnabled");
                    this.ValidateProperty("IsEnabled", value);
                    this._isEnabled = value;
                    this.RaiseDataMemberChanged("IsEnabled");
                }
            }
        }
        
        /// <summary>
        /// Returns the key of the entity, consisting of a object of type int.
        /// </summary>
        public override object GetIdentity() {
            // Returns the key boxed as an int.
            return this._iD;
        }
    }
}
