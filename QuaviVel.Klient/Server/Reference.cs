namespace QuaviVel.Klient.Server {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Xml;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServerSoap", Namespace="http://tempuri.org/")]
    public partial class Server : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public QuaviVel.Konfigurator.Server.AuthHeader AuthHeaderValue;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OvereniPripojeni", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool OvereniPripojeni() {
            object[] results = this.Invoke("OvereniPripojeni", new object[0]);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PosliSoubor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PosliSoubor(Prenos prenos) {
            this.Invoke("PosliSoubor", new object[] {
                        prenos});
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/VratSeznamKeStazeni", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Prenos[] VratSeznamKeStazeni(string pripony) {
            object[] results = this.Invoke("VratSeznamKeStazeni", new object[] {
                        pripony});
            return ((Prenos[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/StahniSoubor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Soubor StahniSoubor(int id) {
            object[] results = this.Invoke("StahniSoubor", new object[] {
                        id});
            return ((Soubor)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OznacSouborStazeny", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void OznacSouborStazeny(int id) {
            this.Invoke("OznacSouborStazeny", new object[] {
                        id});
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Prenos {
        
        private int idField;
        
        private string idOdesilatelField;
        
        private string idPrijemceField;
        
        private Soubor souborField;
        
        private bool odeslanoField;
        
        private bool stazenoField;
        
        private System.DateTime datumOdeslaniField;
        
        private System.Nullable<System.DateTime> datumStazeniField;
        
        private bool datumStazeniFieldSpecified;
        
        private short povoleneZarizeniField;
        
        private short stazenoZarizenimField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string IdOdesilatel {
            get {
                return this.idOdesilatelField;
            }
            set {
                this.idOdesilatelField = value;
            }
        }
        
        public string IdPrijemce {
            get {
                return this.idPrijemceField;
            }
            set {
                this.idPrijemceField = value;
            }
        }
        
        public Soubor Soubor {
            get {
                return this.souborField;
            }
            set {
                this.souborField = value;
            }
        }
        
        public bool Odeslano {
            get {
                return this.odeslanoField;
            }
            set {
                this.odeslanoField = value;
            }
        }
        
        public bool Stazeno {
            get {
                return this.stazenoField;
            }
            set {
                this.stazenoField = value;
            }
        }
        
        public System.DateTime DatumOdeslani {
            get {
                return this.datumOdeslaniField;
            }
            set {
                this.datumOdeslaniField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DatumStazeni {
            get {
                return this.datumStazeniField;
            }
            set {
                this.datumStazeniField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumStazeniSpecified {
            get {
                return this.datumStazeniFieldSpecified;
            }
            set {
                this.datumStazeniFieldSpecified = value;
            }
        }
        
        public short PovoleneZarizeni {
            get {
                return this.povoleneZarizeniField;
            }
            set {
                this.povoleneZarizeniField = value;
            }
        }
        
        public short StazenoZarizenim {
            get {
                return this.stazenoZarizenimField;
            }
            set {
                this.stazenoZarizenimField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Soubor {
        
        private int idField;
        
        private string jmenoField;
        
        private int velikostField;
        
        private byte[] dataField;
        
        private System.Nullable<uint> crcField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Jmeno {
            get {
                return this.jmenoField;
            }
            set {
                this.jmenoField = value;
            }
        }
        
        public int Velikost {
            get {
                return this.velikostField;
            }
            set {
                this.velikostField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<uint> Crc {
            get {
                return this.crcField;
            }
            set {
                this.crcField = value;
            }
        }
    }
}
