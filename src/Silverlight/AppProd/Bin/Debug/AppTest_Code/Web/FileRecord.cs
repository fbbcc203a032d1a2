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
        
        private string _fileurl;
        
        private long _iD;
        
        private System.Nullable<System.DateTime> _jssj;
        
        private System.Nullable<System.DateTime> _kssj;
        
        private System.Nullable<int> _mout;
        
        private System.Nullable<int> _mouymour;
        
        private System.Nullable<int> _mt;
        
        private System.Nullable<int> _my;
        
        private System.Nullable<int> _mymour;
        
        private string _yhm;
        
        private System.Nullable<int> _ze;
        
        private System.Nullable<int> _zl;
        
        private System.Nullable<int> _zr;
        
        private System.Nullable<int> _zs;
        
        private System.Nullable<int> _zsh;
        
        private System.Nullable<int> _zw;
        
        private System.Nullable<int> _zy;
        
        public FileRecord() {
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string fileurl {
            get {
                return this._fileurl;
            }
            set {
                if ((this._fileurl != value)) {
                    this.RaiseDataMemberChanging("fileurl");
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
                if ((this._iD != value)) {
                    this.ValidateProperty("ID", value);
                    this._iD = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="jssj")]
        public System.Nullable<System.DateTime> EndTime {
            get {
                return this._jssj;
            }
            set {
                if ((this._jssj != value)) {
                    this.RaiseDataMemberChanging("jssj");
                    this.ValidateProperty("jssj", value);
                    this._jssj = value;
                    this.RaiseDataMemberChanged("jssj");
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
                    this.RaiseDataMemberChanging("kssj");
                    this.ValidateProperty("kssj", value);
                    this._kssj = value;
                    this.RaiseDataMemberChanged("kssj");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="mout")]
        public System.Nullable<int> Output {
            get {
                return this._mout;
            }
            set {
                if ((this._mout != value)) {
                    this.RaiseDataMemberChanging("mout");
                    this.ValidateProperty("mout", value);
                    this._mout = value;
                    this.RaiseDataMemberChanged("mout");
                }
            }
        }
        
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
                    this.RaiseDataMemberChanging("mt");
                    this.ValidateProperty("mt", value);
                    this._mt = value;
                    this.RaiseDataMemberChanged("mt");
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
                    this.RaiseDataMemberChanging("my");
                    this.ValidateProperty("my", value);
                    this._my = value;
                    this.RaiseDataMemberChanged("my");
                }
            }
        }
        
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="yhm")]
        [StringLength(100)]
        public string UserName {
            get {
                return this._yhm;
            }
            set {
                if ((this._yhm != value)) {
                    this.RaiseDataMemberChanging("yhm");
                    this.ValidateProperty("yhm", value);
                    this._yhm = value;
                    this.RaiseDataMemberChanged("yhm");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="ze")]
        public System.Nullable<int> Sequence {
            get {
                return this._ze;
            }
            set {
                if ((this._ze != value)) {
                    this.RaiseDataMemberChanging("ze");
                    this.ValidateProperty("ze", value);
                    this._ze = value;
                    this.RaiseDataMemberChanged("ze");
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
                    this.RaiseDataMemberChanging("zl");
                    this.ValidateProperty("zl", value);
                    this._zl = value;
                    this.RaiseDataMemberChanged("zl");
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
                    this.RaiseDataMemberChanging("zr");
                    this.ValidateProperty("zr", value);
                    this._zr = value;
                    this.RaiseDataMemberChanged("zr");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="zs")]
        public System.Nullable<int> Size {
            get {
                return this._zs;
            }
            set {
                if ((this._zs != value)) {
                    this.RaiseDataMemberChanging("zs");
                    this.ValidateProperty("zs", value);
                    this._zs = value;
                    this.RaiseDataMemberChanged("zs");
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
                    this.RaiseDataMemberChanging("zsh");
                    this.ValidateProperty("zsh", value);
                    this._zsh = value;
                    this.RaiseDataMemberChanged("zsh");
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
                    this.RaiseDataMemberChanging("zw");
                    this.ValidateProperty("zw", value);
                    this._zw = value;
                    this.RaiseDataMemberChanged("zw");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="zy")]
        public System.Nullable<int> Year {
            get {
                return this._zy;
            }
            set {
                if ((this._zy != value)) {
                    this.RaiseDataMemberChanging("zy");
                    this.ValidateProperty("zy", value);
                    this._zy = value;
                    this.RaiseDataMemberChanged("zy");
                }
            }
        }
        
        public override object GetIdentity() {
            return this._iD;
        }
    }
}
