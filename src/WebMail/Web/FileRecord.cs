/*
 * Holds one record as a client-side entity for a domain service: a 64-bit key, two nullable
 * timestamps, two strings and a set of nullable integers, each kept in a private field behind a
 * property. The base Entity supplies change tracking and validation. Every non-key setter does
 * nothing when the value is unchanged; otherwise it announces the change, validates the new value,
 * assigns it, and announces completion, in that order. The key setter skips the changing and
 * changed notifications and only raises a plain property-changed event. GetIdentity exposes the
 * key so the entity can be matched by identity.
 */
namespace WebMail.Web {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    
    
    /// <summary>
    /// The 'FileRecord' entity class.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="Generated code.")]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/WebGarnetra.Web")]
    public sealed class FileRecord : Entity {
        
        /// <summary>
        /// Backing fields hold the raw values, so reading one never triggers notification or
        /// validation; only the property setters do.
        /// </summary>
        private string _fileurl;
        
        /// <summary>
        /// Stays 0 until a key is assigned, so entities not yet given a key all report the same
        /// identity value from GetIdentity.
        /// </summary>
        private long _iD;
        
        private System.Nullable<System.DateTime> _jssj;
        
        private System.Nullable<System.DateTime> _kssj;
        
        private System.Nullable<int> _mout;
        
        private System.Nullable<int> _mouymour;
        
        private System.Nullable<int> _mt;
        
        private System.Nullable<int> _my;
        
        private System.Nullable<int> _mymour;
        
        /// <summary>
        /// The 100-character limit sits on the UserName property, not on this field, so writing the
        /// field directly bypasses it.
        /// </summary>
        private string _yhm;
        
        private System.Nullable<int> _ze;
        
        private System.Nullable<int> _zl;
        
        private System.Nullable<int> _zr;
        
        private System.Nullable<int> _zs;
        
        private System.Nullable<int> _zsh;
        
        private System.Nullable<int> _zw;
        
        private System.Nullable<int> _zy;
        
        /// <summary>
        /// Parameterless so the framework can build instances during deserialization; every
        /// nullable field starts as null and the key as 0.
        /// </summary>
        public FileRecord() {
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string fileurl {
            get {
                return this._fileurl;
            }
            set {
                // String != compares contents, not references, so assigning an equal string raises
                // no events and skips validation.
                if ((this._fileurl != value)) {
                    // Raised before the field changes so the base class can capture the prior
                    // state; moving it after the assignment would record the new value as the old
                    // one.
                    this.RaiseDataMemberChanging("fileurl");
                    // Runs validation on the incoming value while the field still holds the old
                    // one; an invalid value is checked here before it can reach the field.
                    this.ValidateProperty("fileurl", value);
                    this._fileurl = value;
                    this.RaiseDataMemberChanged("fileurl");
                }
            }
        }
        
        /// <summary>
        /// This entity's primary key.
        /// </summary>
        [DataMemberAttribute(Name="ID")]
        [EditableAttribute(false, AllowInitialValue=true)]
        [KeyAttribute()]
        [RoundtripOriginalAttribute()]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public long Id {
            get {
                return this._iD;
            }
            set {
                // Unlike the other setters, this one does not call RaiseDataMemberChanging or
                // RaiseDataMemberChanged. The key is editable only as an initial value, is
                // produced by the database as an identity column, and its original value is sent
                // back with updates.
                if ((this._iD != value)) {
                    this.ValidateProperty("Id", value);
                    this._iD = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        /// <summary>
        /// The serialized member name differs from the property name. Renaming the property leaves
        /// the contract unchanged, but editing Name breaks matching with the other side of the
        /// contract.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="jssj")]
        public System.Nullable<System.DateTime> EndTime {
            get {
                return this._jssj;
            }
            set {
                // Lifted nullable comparison: null against null counts as equal, and null against
                // any date counts as different, so clearing a set date or setting a cleared one
                // both go through the full change path.
                if ((this._jssj != value)) {
                    this.RaiseDataMemberChanging("EndTime");
                    this.ValidateProperty("EndTime", value);
                    this._jssj = value;
                    this.RaiseDataMemberChanged("EndTime");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="kssj")]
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
        
        /// <summary>
        /// Wire name and property name differ here, so code that binds by property name must use
        /// Output.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="mout")]
        public System.Nullable<int> Output {
            get {
                return this._mout;
            }
            set {
                // Example: with _mout null, assigning 5 compares null != 5 as true and raises both
                // events. Assigning 5 again compares 5 != 5 as false and does nothing.
                if ((this._mout != value)) {
                    this.RaiseDataMemberChanging("Output");
                    this.ValidateProperty("Output", value);
                    this._mout = value;
                    this.RaiseDataMemberChanged("Output");
                }
            }
        }
        
        /// <summary>
        /// No Name is given, so the property name itself is the serialized name, and renaming this
        /// property changes the contract.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> mouymour {
            get {
                return this._mouymour;
            }
            set {
                if ((this._mouymour != value)) {
                    this.RaiseDataMemberChanging("mouymour");
                    this.ValidateProperty("mouymour", value);
                    this._mouymour = value;
                    this.RaiseDataMemberChanged("mouymour");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="mt")]
        public System.Nullable<int> Mode {
            get {
                return this._mt;
            }
            set {
                if ((this._mt != value)) {
                    this.RaiseDataMemberChanging("Mode");
                    this.ValidateProperty("Mode", value);
                    this._mt = value;
                    this.RaiseDataMemberChanged("Mode");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="my")]
        public System.Nullable<int> Level {
            get {
                return this._my;
            }
            set {
                if ((this._my != value)) {
                    this.RaiseDataMemberChanging("Level");
                    this.ValidateProperty("Level", value);
                    this._my = value;
                    this.RaiseDataMemberChanged("Level");
                }
            }
        }
        
        /// <summary>
        /// Serialized under its own property name, like mouymour and fileurl.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> mymour {
            get {
                return this._mymour;
            }
            set {
                if ((this._mymour != value)) {
                    this.RaiseDataMemberChanging("mymour");
                    this.ValidateProperty("mymour", value);
                    this._mymour = value;
                    this.RaiseDataMemberChanged("mymour");
                }
            }
        }
        
        /// <summary>
        /// A value longer than 100 characters fails the check made by ValidateProperty in the
        /// setter below.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="yhm")]
        [StringLength(100)]
        public string UserName {
            get {
                return this._yhm;
            }
            set {
                if ((this._yhm != value)) {
                    this.RaiseDataMemberChanging("UserName");
                    // The name passed here must match the property name exactly, because
                    // validation looks up the attributes by that name.
                    this.ValidateProperty("UserName", value);
                    this._yhm = value;
                    this.RaiseDataMemberChanged("UserName");
                }
            }
        }
        
        /// <summary>
        /// Each remaining integer property follows the same changing, validate, assign, changed
        /// sequence, with its wire name fixed by the attribute.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="ze")]
        public System.Nullable<int> Sequence {
            get {
                return this._ze;
            }
            set {
                if ((this._ze != value)) {
                    this.RaiseDataMemberChanging("Sequence");
                    this.ValidateProperty("Sequence", value);
                    this._ze = value;
                    this.RaiseDataMemberChanged("Sequence");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="zl")]
        public System.Nullable<int> Category {
            get {
                return this._zl;
            }
            set {
                if ((this._zl != value)) {
                    this.RaiseDataMemberChanging("Category");
                    this.ValidateProperty("Category", value);
                    this._zl = value;
                    this.RaiseDataMemberChanged("Category");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="zr")]
        public System.Nullable<int> Rank {
            get {
                return this._zr;
            }
            set {
                if ((this._zr != value)) {
                    this.RaiseDataMemberChanging("Rank");
                    this.ValidateProperty("Rank", value);
                    this._zr = value;
                    this.RaiseDataMemberChanged("Rank");
                }
            }
        }
        
        /// <summary>
        /// Size is the property name; zs is what the contract carries.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="zs")]
        public System.Nullable<int> Size {
            get {
                return this._zs;
            }
            set {
                if ((this._zs != value)) {
                    this.RaiseDataMemberChanging("Size");
                    this.ValidateProperty("Size", value);
                    this._zs = value;
                    this.RaiseDataMemberChanged("Size");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="zsh")]
        public System.Nullable<int> Visibility {
            get {
                return this._zsh;
            }
            set {
                if ((this._zsh != value)) {
                    this.RaiseDataMemberChanging("Visibility");
                    this.ValidateProperty("Visibility", value);
                    this._zsh = value;
                    this.RaiseDataMemberChanged("Visibility");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="zw")]
        public System.Nullable<int> Weight {
            get {
                return this._zw;
            }
            set {
                if ((this._zw != value)) {
                    this.RaiseDataMemberChanging("Weight");
                    this.ValidateProperty("Weight", value);
                    this._zw = value;
                    this.RaiseDataMemberChanged("Weight");
                }
            }
        }
        
        /// <summary>
        /// Nullable, so an unset value stays null rather than 0, and 0 counts as a real change from
        /// null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="zy")]
        public System.Nullable<int> Year {
            get {
                return this._zy;
            }
            set {
                if ((this._zy != value)) {
                    this.RaiseDataMemberChanging("Year");
                    this.ValidateProperty("Year", value);
                    this._zy = value;
                    this.RaiseDataMemberChanged("Year");
                }
            }
        }
        
        /// <summary>
        /// Returns the boxed key, so two instances with the same Id are treated as the same entity.
        /// Changing Id after the entity has been attached would alter the identity it is tracked
        /// under.
        /// </summary>
        public override object GetIdentity() {
            return this._iD;
        }
    }
}
