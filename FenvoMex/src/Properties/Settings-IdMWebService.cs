/*
 * Defines two application-scoped settings that hold service address strings, plus a SOAP client
 * class whose single-argument async calls forward to overloads that take a second argument. The
 * Settings singleton reads each address from configuration and falls back to the built-in default
 * value. Warning 1591 about missing XML docs is turned off here and restored after the last type.
 */
#pragma warning disable 1591

namespace FenvoMex.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.8.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so every thread shares one object whose property access
        /// is locked. The cast is needed because Synchronized returns the base type.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Application scope means there is no setter, so the value can only be changed in the
        /// configuration file, not at run time.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://services.example/v2017/core/server/1.7/ESService/eeSummary" +
            "PortService")]
        public string FenvoMex_ESService_eeSummaryPortService {
            get {
                // The indexer returns the configured value, or the DefaultSettingValue above if
                // configuration lacks it. The key must match a defined setting name, and the cast
                // expects a string.
                return ((string)(this["FenvoMex_ESService_eeSummaryPortService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://services.example/v2017/core/IdMWebService/1.1/IdMWebService")]
        public string FenvoMex_v1_its_lex_IdMWebService {
            get {
                // Same lookup with its own key; an unknown key makes the indexer throw
                // SettingsPropertyNotFoundException.
                return ((string)(this["FenvoMex_v1_its_lex_IdMWebService"]));
            }
        }
    }
}

namespace FenvoMex.v1_its_lex {
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3752.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="IdMWebServiceBinding", Namespace="urn:hl7-org:v3")]
    public partial class IdMWebService : global::System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3752.0")]
        public new bool UseDefaultCredentials {
            // Hiding the base property with new lets the setter store the value and also raise
            // useDefaultCredentialsSetExplicitly, which a direct base assignment would not record.
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3752.0")]
        public void PRPA_IN201309UV02Async(object PRPA_IN201309UV021) {
            // Forwards with null as the second argument, so the call carries no user state; the
            // three overloads below follow the same pattern.
            this.PRPA_IN201309UV02Async(PRPA_IN201309UV021, null);
        }
        
        /// <remarks/>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3752.0")]
        public void PRPA_IN201305UV02Async(object PRPA_IN201305UV021) {
            this.PRPA_IN201305UV02Async(PRPA_IN201305UV021, null);
        }
        
        /// <remarks/>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3752.0")]
        public void PRPA_IN201301UV02Async(object PRPA_IN201301UV021) {
            this.PRPA_IN201301UV02Async(PRPA_IN201301UV021, null);
        }
        
        /// <remarks/>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3752.0")]
        public void PRPA_IN201302UV02Async(object PRPA_IN201302UV021) {
            this.PRPA_IN201302UV02Async(PRPA_IN201302UV021, null);
        }

        /// <remarks/>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.3752.0")]
        public void CancelAsync(object userState) {
            // Cancels a pending asynchronous call started with the same userState. It is made
            // public because the base method is protected.
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
