/*
 * Defines a client-side entity with an integer key and two length-limited text values, built on
 * the WCF RIA Services client Entity base. Each setter ignores a value equal to the current one.
 * Otherwise it validates the new value against the property's annotations, stores it and raises
 * notifications. The key raises only a plain property-changed notification, while the text values
 * raise the data-member changing and changed pair.
 */
namespace WebMail.Web {
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ServiceModel.DomainServices.Client;
    using System.Runtime.Serialization;
    
    
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/WebGarnetra.Web")]
    public sealed class Contact : Entity {
        
        /// <summary>
        /// Backing field for the key; GetIdentity reads it directly instead of going through the
        /// property.
        /// </summary>
        private int _iD;
        
        private string _displayName;
        
        private string _title;
        
        public Contact() {
        }
        
        /// <summary>
        /// ID_主键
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
                // Assigning the number already held does nothing, so no validation or notification
                // runs.
                if ((this._iD != value)) {
                    this.ValidateProperty("ID", value);
                    this._iD = value;
                    // Unlike the text setters, the key change is announced only as a plain
                    // property notification, not through RaiseDataMemberChanging and
                    // RaiseDataMemberChanged.
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        /// <summary>
        /// The serialized name differs from the property name, so both sides of the contract must
        /// use it; StringLength(50) makes a 51-character value fail validation.
        /// </summary>
        [DataMember(Name="jqm")]
        [StringLength(50)]
        public string DisplayName {
            get {
                return this._displayName;
            }
            set {
                if ((this._displayName != value)) {
                    // Raised before validation and assignment, so the base entity learns of the
                    // change while the field still holds the old value.
                    this.RaiseDataMemberChanging("DisplayName");
                    this.ValidateProperty("DisplayName", value);
                    this._displayName = value;
                    this.RaiseDataMemberChanged("DisplayName");
                }
            }
        }
        
        [DataMember(Name="zcm")]
        [StringLength(200)]
        public string Title {
            get {
                return this._title;
            }
            set {
                if ((this._title != value)) {
                    this.RaiseDataMemberChanging("Title");
                    this.ValidateProperty("Title", value);
                    this._title = value;
                    this.RaiseDataMemberChanged("Title");
                }
            }
        }
        
        /// <summary>
        /// Returns the key of the entity, consisting of a object of type int.
        /// </summary>
        public override object GetIdentity() {
            // Boxes the current key; a new entity whose ID was never set reports 0.
            return this._iD;
        }
    }
}
