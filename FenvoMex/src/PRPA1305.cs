/*
 * Builds an HL7 PRPA_IN201305UV02 patient query from the name, gender, birth date, SSN and MVI_ID
 * set on a PRPA1305 object, posts it inside a SOAP envelope with a client certificate, and reads
 * the PRPA_IN201306UV02 reply. Callers set the properties, including URL and LOGID, then call
 * GET_VPID. GET_VPID serializes the query, escapes it into the envelope stored in m_post_data and
 * hands off to MakeSOAPCall. MakeSOAPCall sends the request, can log the request and reply beside
 * the executable, and parses the reply. Its result can be an id taken from the reply, a query
 * response code, "OK", "NX", or text starting with "ERR:". The reply or an error message is kept
 * in MviPayload, and LastName, FirstName, DOB and SSN are overwritten with values from the reply.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Policy;
using System.Text;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Serialization;


namespace FenvoMex
{
    /// <summary>
    /// Holds the query inputs and reply outputs as mutable properties, so state carries between
    /// calls on one instance: a call that reaches MakeSOAPCall replaces the caller's name, birth
    /// date and SSN inputs with reply values or empty strings.
    /// </summary>
    class PRPA1305
    {
        /// <summary>
        /// The complete SOAP envelope, set by GET_VPID just before MakeSOAPCall reads it;
        /// MakeSOAPCall refuses to send when it is empty.
        /// </summary>
        private string m_post_data = string.Empty;
    
        /// <summary>
        /// Endpoint the request is posted to; GET_VPID returns "ERR:NO URL" without building
        /// anything when this is empty or whitespace.
        /// </summary>
        private string m_url = string.Empty;
        /// <summary>
        /// After a call, holds the raw reply XML, or a "[LOGID]-MVI-n Exception" message when
        /// sending or parsing failed, or the empty-POST error text.
        /// </summary>
        public string MviPayload
        {
            get { return m_mvipayload; }
            set { m_mvipayload = value; }
        }
        /// <summary>
        /// Used only as the name shown in the "Unable to locate Cert" error; the certificate itself
        /// is passed to GET_VPID.
        /// </summary>
        public string MviPki
        {
            get { return m_mvipki; }
            set { m_mvipki = value; }
        }

        /// <summary>
        /// When true, the request before escaping and the raw reply are written as {LOGID}_1305.xml
        /// and {LOGID}_1306.xml in the executable's folder.
        /// </summary>
        public bool WriteLog
        {
            get { return m_WriteLog; }
            set { m_WriteLog = value; }
        }
        /// <summary>
        /// Goes into the message id extension, so 42 gives "VISTA-5010-42", and into log file names
        /// and error messages.
        /// </summary>
        public int LOGID
        {
            get { return m_logid; }
            set { m_logid = value; }
        }

        /// <summary>
        /// Client certificate replaced by GET_VPID on each call; MakeSOAPCall attaches it and
        /// returns an error without sending when it is null.
        /// </summary>
        private System.Security.Cryptography.X509Certificates.X509Certificate certificate;

        public string URL
        {
            get { return m_url; }
            set { m_url = value; }
        }


       private string m_mviID = string.Empty;
       /// <summary>
       /// Sent as the sender device id extension under root 2.16.840.1.113883.4.349, the same root
       /// MakeSOAPCall searches the reply's patient ids for.
       /// </summary>
       public string MVI_ID
        {
            get{return m_mviID;}
            set{m_mviID = value;}
        }
        
        private string m_lname = string.Empty;
        /// <summary>
        /// Sent trimmed as the given name when non-blank; MakeSOAPCall clears it and sets it from
        /// the first given element of the reply's "L" name, so it reads empty after a call that
        /// found no patient.
        /// </summary>
        public string FirstName
        {
            get { return m_fname; }
            set { m_fname = value; }
        }

        private string m_fname = string.Empty;
        /// <summary>
        /// Sent trimmed as the family name when non-blank; cleared and refilled from the reply the
        /// same way as FirstName.
        /// </summary>
        public string LastName
        {
            get { return m_lname; }
            set { m_lname = value; }
        }

        private string m_mname = string.Empty;
        /// <summary>
        /// Has no member in the serialized type: it is added by text replacement after
        /// serialization, and MakeSOAPCall does not clear it.
        /// </summary>
        public string MiddleName
        {
            get { return m_mname; }
            set { m_mname = value; }
        }

        private string m_suffix = string.Empty;
        /// <summary>
        /// Sent trimmed when non-blank; not cleared or refilled from the reply.
        /// </summary>
        public string Suffix
        {
            get { return m_suffix; }
            set { m_suffix = value; }
        }

        private string m_gender = string.Empty;
        /// <summary>
        /// Sent untrimmed as the administrative gender code, only when it has non-whitespace text.
        /// </summary>
        public string Gender
        {
            get { return m_gender; }
            set { m_gender = value; }
        }
        
        private string m_dob = string.Empty;
        /// <summary>
        /// Sent as the birth time value exactly as given, with no reformatting; on a match it
        /// becomes the reply's birthTime value attribute.
        /// </summary>
        public string DOB
        {
            get { return m_dob; }
            set { m_dob = value; }
        }

        private string m_ssn = string.Empty;
        /// <summary>
        /// Sent under root 2.16.840.1.113883.4.1 when non-blank; on a match it becomes the part of
        /// the reply's SSN extension before the first '^', so "111223333^x" gives "111223333".
        /// </summary>
        public string SSN
        {
            get { return m_ssn; }
            set { m_ssn = value; }
        }

        private string m_mvipayload = string.Empty;
        private int m_logid = 0;
        private string m_mvipki = string.Empty;
        private bool m_WriteLog = false;

        
        /// <summary>
        /// Returns the whole text of the file, or an empty string after printing the exception to
        /// the console when opening or reading throws; a caller cannot tell an empty file from a
        /// failure.
        /// </summary>
        public string GetFileData(string fileName)
        {
            string fileData = "";

            try
            {
                // The using block disposes the reader even when ReadToEnd throws.
                using (StreamReader sr = new StreamReader(fileName))
                {

                        fileData = sr.ReadToEnd();
                  }

            }
            catch (System.Exception e)
            {
                Console.WriteLine("The process failed: {0}", e);
            }
          
            return fileData;
        }




        /// <summary>
        /// Builds and sends one query and returns MakeSOAPCall's result, or "ERR:" text when the
        /// URL is blank or building the XML throws. Exceptions raised while MakeSOAPCall writes the
        /// request body are not caught here and reach the caller.
        /// </summary>
        public string GET_VPID(X509Certificate Certificate)
        {
            string sRetVal = string.Empty;
            bool bError = false;

            // Read once and passed on, so the request log here and the reply log in MakeSOAPCall
            // follow the same setting.
            bool _bLog = m_WriteLog;
            this.certificate = Certificate;
           

            if (m_url.Trim().Length == 0)
            {
                bError = true;
                sRetVal = "ERR:NO URL";
                return sRetVal;
            }

            int log_id = m_logid;

            

            // Used as the classCode of both the receiver and the sender device.
            string sSender = "DEV";

            DateTime localDate = DateTime.Now;
            // At 14:05:09 the format gives the eight-digit date, a space and "140509"; the next
            // line removes the space, leaving one 14-digit timestamp.
            string sCreateTime = localDate.ToString("yyyyMMdd HHmmss");
            sCreateTime = sCreateTime.Replace(" ", "");
            string sSenderDeviceClassCode = sSender;


            // Inputs are copied to locals here; MakeSOAPCall later clears the fields, but the XML
            // has been built from these copies by then.
            string sMviID = m_mviID;
            string sGender = m_gender;
            string sDOB = m_dob;
            string sSSN = m_ssn;
            string sLast = m_lname;
            string sFirst = m_fname;
            string sMiddle = m_mname;
            string sSuffix = m_suffix;
            

            // The header opens an element typed xsd:string that will hold the escaped HL7 message,
            // and sFooter closes it, so the two must stay matched.
            string sHeader = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                             "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">" +
                             "<soap:Body>" +
                             "<PRPA_IN201305UV02 xsi:type=\"xsd:string\" xmlns=\"http://URL         .va.gov\">";
            string sFooter = "</PRPA_IN201305UV02>" +
                             "</soap:Body>" +
                             "</soap:Envelope>";

            string xmlData = string.Empty;

                try
                {
                    // Every child object on a dotted path below is created before its members are
                    // assigned; assigning into a null child would throw and end in the catch with
                    // an "ERR:" result.
                    PRPA_IN201305UV02 PRPA_IN201305UV02_vpiq = new PRPA_IN201305UV02();

                    // Create the control act process.
                    PRPA_IN201305UV02ControlActProcess _PRPA_IN201305UV02ControlActProcess = new PRPA_IN201305UV02ControlActProcess();
                    PRPA_IN201305UV02_vpiq.controlActProcess = _PRPA_IN201305UV02ControlActProcess;

                    //Create time
                    PRPA_IN201305UV02CreationTime _PRPA_IN201305UV02CreationTime = new PRPA_IN201305UV02CreationTime();
                    PRPA_IN201305UV02_vpiq.creationTime = _PRPA_IN201305UV02CreationTime;

                    // Create Maessage identifier
                    id _id = new id();
                    PRPA_IN201305UV02_vpiq.id = _id;
                    _id.root = "1.2.840.114350.1.13.0.1.7.1.1";
                    _id.extension = string.Format("VISTA-5010-{0}", log_id);

                    // Create interactionId
                    PRPA_IN201305UV02InteractionId _interactionId = new PRPA_IN201305UV02InteractionId();
                    PRPA_IN201305UV02_vpiq.interactionId = _interactionId;
                    _interactionId.root = "2.16.840.1.113883.1.6";
                    _interactionId.extension = "PRPA_IN201305UV02";



                    PRPA_IN201305UV02_vpiq.ITSVersion = "XML_1.0";
                    
                    //Populate creation time
                    _PRPA_IN201305UV02CreationTime.value = sCreateTime;


                    PRPA_IN201305UV02_vpiq.acceptAckCode = new PRPA_IN201305UV02AcceptAckCode();
                    // This control act process is the one that gets serialized; all the query
                    // parameters below hang off it.
                    _PRPA_IN201305UV02ControlActProcess = new PRPA_IN201305UV02ControlActProcess();
                    PRPA_IN201305UV02_vpiq.controlActProcess = _PRPA_IN201305UV02ControlActProcess;
                    _PRPA_IN201305UV02ControlActProcess.classCode = "CACT";
                    _PRPA_IN201305UV02ControlActProcess.moodCode = "EVN";

                    _PRPA_IN201305UV02ControlActProcess.code = new PRPA_IN201305UV02ControlActProcessCode();

                    _PRPA_IN201305UV02ControlActProcess.code.code = "PRPA_TE201305UV02";
                    _PRPA_IN201305UV02ControlActProcess.code.codeSystem = "2.16.840.1.113883.1.6";

                    _PRPA_IN201305UV02ControlActProcess.queryByParameter = new PRPA_IN201305UV02ControlActProcessQueryByParameter();

                    _PRPA_IN201305UV02ControlActProcess.queryByParameter.queryId = new PRPA_IN201305UV02ControlActProcessQueryByParameterQueryId();
                    _PRPA_IN201305UV02ControlActProcess.queryByParameter.queryId.root = "1.2.840.114350.1.13.28.1.18.5.999";
                    _PRPA_IN201305UV02ControlActProcess.queryByParameter.queryId.extension = "18204";
                    _PRPA_IN201305UV02ControlActProcess.queryByParameter.initialQuantity = new PRPA_IN201305UV02ControlActProcessQueryByParameterInitialQuantity();

                    _PRPA_IN201305UV02ControlActProcess.queryByParameter.statusCode = new PRPA_IN201305UV02ControlActProcessQueryByParameterStatusCode();
                    _PRPA_IN201305UV02ControlActProcess.queryByParameter.statusCode.code = "new";

                    _PRPA_IN201305UV02ControlActProcess.queryByParameter.initialQuantity.value = "1";

                    PRPA_IN201305UV02_vpiq.processingCode = new PRPA_IN201305UV02ProcessingCode();
                    PRPA_IN201305UV02_vpiq.processingCode.code = "T";

                    PRPA_IN201305UV02_vpiq.processingModeCode = new PRPA_IN201305UV02ProcessingModeCode();
                    PRPA_IN201305UV02_vpiq.processingModeCode.code = "I";
                    PRPA_IN201305UV02_vpiq.acceptAckCode = new PRPA_IN201305UV02AcceptAckCode();
                    PRPA_IN201305UV02_vpiq.acceptAckCode.code = "AL";

                    //Populate Receiver
                    PRPA_IN201305UV02_vpiq.receiver = new PRPA_IN201305UV02Receiver();
                    PRPA_IN201305UV02_vpiq.receiver.device = new device();
                    PRPA_IN201305UV02_vpiq.receiver.device.classCode = sSender;
                    PRPA_IN201305UV02_vpiq.receiver.device.determinerCode = "INSTANCE";
                    PRPA_IN201305UV02_vpiq.receiver.device.id = new id();

                    PRPA_IN201305UV02_vpiq.receiver.device.telecom = new deviceTelecom();


                    PRPA_IN201305UV02_vpiq.receiver.device.telecom.value = "http://servicelocation/PDQuery";
                    PRPA_IN201305UV02_vpiq.receiver.device.id.root = "1.2.840.114350.1.13.999.234";
                    PRPA_IN201305UV02_vpiq.receiver.typeCode = "RCV";

                    PRPA_IN201305UV02_vpiq.sender = new PRPA_IN201305UV02Sender();
                    PRPA_IN201305UV02_vpiq.sender.device = new device();
                    PRPA_IN201305UV02_vpiq.sender.typeCode = "SND";
                    PRPA_IN201305UV02_vpiq.sender.device.classCode = sSenderDeviceClassCode;
                    PRPA_IN201305UV02_vpiq.sender.device.determinerCode = "INSTANCE";
                    PRPA_IN201305UV02_vpiq.sender.device.id = new id();
                    PRPA_IN201305UV02_vpiq.sender.device.id.extension = sMviID; 
                    PRPA_IN201305UV02_vpiq.sender.device.id.root =  "2.16.840.1.113883.4.349";

                    //Controlact
                    _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList = new PRPA_IN201305UV02ControlActProcessQueryByParameterParameterList();

                    // Each optional parameter is created only when its input has non-whitespace
                    // text, so blank inputs leave that parameter out of the query.
                    if (sGender.Trim().Length > 0)
                    {

                        _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectAdministrativeGender = new PRPA_IN201305UV02ControlActProcessQueryByParameterParameterListLivingSubjectAdministrativeGender();
                        _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectAdministrativeGender.semanticsText = "LivingSubject.administrativeGender";
                        _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectAdministrativeGender.value = new value();
                        _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectAdministrativeGender.value.code = sGender;

                    }

                    //livingSubjectBirthTime
                    if (sDOB.Trim().Length > 0)
                    {
                        _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectBirthTime = new PRPA_IN201305UV02ControlActProcessQueryByParameterParameterListLivingSubjectBirthTime();
                        _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectBirthTime.semanticsText = "LivingSubject.birthTime";
                        _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectBirthTime.value = new value();
                        _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectBirthTime.value.value1 = sDOB;
                    }

                    //SSN
                    if (sSSN.Trim().Length > 0)
                    {

                        _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectId = new PRPA_IN201305UV02ControlActProcessQueryByParameterParameterListLivingSubjectId();
                        _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectId.value = new value();
                        _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectId.value.root = "2.16.840.1.113883.4.1";
                        _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectId.value.extension = sSSN;
                        _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectId.semanticsText = "SSN";
                        
                    }

                    //Name
                    _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectName = new PRPA_IN201305UV02ControlActProcessQueryByParameterParameterListLivingSubjectName();

                    // The name parameter is always present with use "L", even when every name part
                    // is blank.
                    _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectName.semanticsText = "LivingSubject.name";

                    _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectName.value = new value();

                    _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectName.value.use = "L";

                    // Name parts are trimmed before sending, unlike gender and DOB.
                    if (sLast.Trim().Length > 0 )
                        _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectName.value.family = sLast.Trim();


                    if (sFirst.Trim().Length > 0)
                        _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectName.value.given = sFirst.Trim();

                    if (sSuffix.Trim().Length > 0)
                        _PRPA_IN201305UV02ControlActProcess.queryByParameter.parameterList.livingSubjectName.value.suffix = sSuffix.Trim();



                    // The serializer's declaration and root attributes are rewritten below by
                    // exact text match, so if its output differs in attribute order or spelling,
                    // the rewrite does not happen and no error is raised.
                    XmlSerializer Xmlserializers2 = new XmlSerializer(PRPA_IN201305UV02_vpiq.GetType());
                    MemoryStream ms2 = new MemoryStream();
                    Xmlserializers2.Serialize(ms2, PRPA_IN201305UV02_vpiq);

                    // GetBuffer returns the whole backing array, which can be longer than the
                    // bytes written, so only the written length is decoded, as the UTF-8 the
                    // serializer writes.
                    byte[] msBuf = ms2.GetBuffer();
                    xmlData += Encoding.UTF8.GetString(msBuf, 0, (int)ms2.Length);

                    //fixup namespacing to be look like NHIN XML
                    xmlData = xmlData.Replace("<?xml version=\"1.0\"?>", "<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                    // Replaces the root element's attribute list, dropping the xsd prefix
                    // declaration and adding a schemaLocation; only text in exactly this attribute
                    // order is changed.
                    xmlData = xmlData.Replace("PRPA_IN201305UV02 xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" ITSVersion=\"XML_1.0\" xmlns=\"urn:hl7-org:v3\"", "PRPA_IN201305UV02 xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"urn:hl7-org:v3 ../../schema/hl7V3/NE2008/multicacheschemas/PRPA_IN201305UV02.xsd\" xmlns=\"urn:hl7-org:v3\" ITSVersion=\"XML_1.0\"");

                    // With FirstName "Ann" and MiddleName "Lee", the serialized
                    // "<given>Ann</given>" gains a following "<given>Lee</given>". The match is on
                    // exact text, so nothing is added when no such element exists, for example
                    // when FirstName is blank.
                    if (sMiddle.Trim().Length > 0)
                    {
                        string tmp = "<given>" + sFirst.Trim() + "</given>";
                        string tmp2 = "<given>" + sFirst.Trim() + "</given>\r\n            <given>" + sMiddle.Trim() + "</given>";

                        xmlData = xmlData.Replace(tmp, tmp2);
                    }

                    // With LOGID 42 and the assembly at "dir\\FenvoMex.exe", removing the exe name
                    // leaves "dir\\", and the request is written to
                    // "dir\\42_1305.xml". This log holds the unescaped XML.
                    if (_bLog)
                    {
                        string executingPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                        executingPath = executingPath.Replace("FenvoMex.exe", "");
                        executingPath = executingPath.Replace("\"", "");
                        string sFilePath = string.Format("{0}{1}_1305.xml", executingPath, m_logid);
                        
                        using (StreamWriter writer = new StreamWriter(sFilePath, false))
                        {
                            writer.Write(xmlData);
                            writer.Close();
                        }
                    }

                    // The HL7 message travels as text inside an element typed xsd:string, so its
                    // ampersands and angle brackets are escaped before it goes into the SOAP body.
                    xmlData = xmlData.Replace("&", "&amp;");
                    // Ampersands are escaped first; escaping them after this line would turn each
                    // new "&lt;" into "&amp;lt;". For example "<a>&" ends as "&lt;a&gt;&amp;".
                    xmlData = xmlData.Replace("<", "&lt;");
                    xmlData = xmlData.Replace(">", "&gt;");
                }
                catch (Exception excep)
                {
                    // A failure while building sets bError, so the finally block skips the network
                    // call and this "ERR:" text is returned.
                    bError = true;
                    sRetVal = "ERR:" + excep.Message;
                }

                finally
                {

                    // The send runs in finally only when nothing above threw; MakeSOAPCall's
                    // result then replaces sRetVal.
                    if (!bError)
                    {

                        m_post_data = sHeader + xmlData + sFooter;
                        sRetVal = MakeSOAPCall(_bLog);
                    }

                }

            
            return sRetVal;
        }


        /// <summary>
        /// MakeSOAPCall installs this through ServicePointManager, which applies it process-wide to
        /// later TLS connections; it accepts a server certificate only when the platform's own
        /// checks report no policy errors.
        /// </summary>
        public static bool MyCertValidationCb(object sender,
            X509Certificate certificate, X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors == SslPolicyErrors.None)
                return true;
            return false;
        }

        /// <summary>
        /// String MakeSOAPCall() - 
        /// <param name="bLogMVIPostXML">boolean value for logging MVI Post XML (true/false)</param>
        /// </summary>
        /// <returns>string</returns>

        private string MakeSOAPCall(bool bLogMVIPostXML)
        {
            // Posts m_post_data and turns the reply into the result string. bLogMVIPostXML
            // controls only the {LOGID}_1306.xml reply log; the {LOGID}_MVIResponse.xml error log
            // is written on any WebException.
            bool bError = false;
            bool bValidCert = false;
            string sRetVal = string.Empty;
            string sCertName = m_mvipki;

            // Seconds; multiplied by 1000 below because HttpWebRequest.Timeout is in milliseconds,
            // giving 60000.
            int nTimeout = 60;  //1 min


            // Cleared before sending, so afterwards these four hold either reply values or empty
            // strings, never the caller's inputs; middle name, suffix and gender keep their
            // inputs.
            m_lname = "";
            m_fname = "";
            m_dob = "";
            m_ssn = "";

            if (m_post_data.Length == 0)
            {
                bError = true;
                sRetVal = "ERR: POST data was empty.";
                m_mvipayload = sRetVal;
                return sRetVal;
            }

            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(MyCertValidationCb);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // Create the web request
            byte[] byteArray = Encoding.UTF8.GetBytes(m_post_data);

            // WebRequest.Create throws for a malformed or unsupported URL; that happens outside
            // any try block here and reaches the caller.
            HttpWebRequest request = WebRequest.Create(m_url) as HttpWebRequest;

            try
            {
                // Add client certificate(s)

                if (certificate != null)
                {
                    request.ClientCertificates.Add(certificate);
                    bValidCert = true;
                }
                else
                    bValidCert = false;

                // Without a certificate nothing is sent, and the result names the MviPki value in
                // the "Unable to locate Cert" error.
                if (!bValidCert)
                {
                    bError = true;
                    sRetVal = "ERR:" + string.Format("Unable to locate Cert {0}", sCertName);
                }
                else
                    // Set type to POST
                {
                    request.Method = "POST";
                    request.KeepAlive = true;
                    request.ProtocolVersion = HttpVersion.Version10;

                    request.ContentType = "text/xml; charset=utf-8";
                    // ContentLength is the UTF-8 byte count, not the string length, so multi-byte
                    // characters are counted; the body write below sends exactly these bytes.
                    request.ContentLength = byteArray.Length;
                    request.Timeout = (1000 * nTimeout);
                    request.AllowAutoRedirect = true;
                }
            }
            catch (Exception ePage)
            {
                bError = true;
                string sMessage = string.Format("[{0}]-MVI-3 Exception: {1}", m_logid, ePage.Message);

                m_mvipayload = sMessage;

            }

            if (bError)
                return sRetVal;


            System.Net.ServicePointManager.SecurityProtocol =  SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                    if ((System.Net.ServicePointManager.SecurityProtocol & SecurityProtocolType.Tls11) == SecurityProtocolType.Tls11)
                        if ((System.Net.ServicePointManager.SecurityProtocol & SecurityProtocolType.Tls12) == SecurityProtocolType.Tls12)
                                {
                                    try
                                    {
                                        // Opening the request stream starts the connection, so TLS
                                        // and client-certificate failures can surface here; each
                                        // catch below rethrows, so these exceptions leave this
                                        // method and GET_VPID.
                                        using (var requestStream = request.GetRequestStream())
                                        {
                                            requestStream.Write(byteArray, 0, byteArray.Length);
                                        }

                                    }
                                    catch (ProtocolViolationException err)
                                    {
                                        throw err;
                                    }

                                    catch (NotSupportedException err)
                                    {
                                        throw err;
                                    }

                                    catch (WebException err)
                                    {
                                        throw err;
                                    }

                                    catch (ObjectDisposedException err)
                                    {
                                        throw err;
                                    }

                                    catch (InvalidOperationException err)
                                    {
                                        throw err;
                                    }

                                    catch (Exception err)
                                    {
                                        throw err;
                                    }

                                }
           

            string sHTTPStatus = string.Empty;
            string sResponseXML = string.Empty;

            try
            {

                // GetResponse throws WebException for error status codes and network failures,
                // which moves control to the outer catch further down.
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                sHTTPStatus = response.StatusCode.ToString();

                // Get the response stream  
                

                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    sResponseXML = sr.ReadToEnd();
                }

                if (bLogMVIPostXML)
                {
                    string executingPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                    executingPath = executingPath.Replace("FenvoMex.exe", "");
                    executingPath = executingPath.Replace("\"", "");
                    // LOGID 42 gives "42_1306.xml" next to the executable; this log holds the raw
                    // reply and is written before parsing, so it exists even when parsing fails.
                    string sFilePath = string.Format("{0}{1}_1306.xml", executingPath, m_logid);
                    using (StreamWriter writer = new StreamWriter(sFilePath, false))
                    {
                        writer.Write(sResponseXML);
                        writer.Close();
                    }
                }

                // "OK" stays the result when the query code is OK but no patient id under root
                // 2.16.840.1.113883.4.349 carries the marker checked below.
                sRetVal = "OK";


                // A parsing error below makes the result an "ERR:" text. The exception text also
                // goes to MviPayload, which replaces the raw reply stored just before.
                try
                {
                    m_mvipayload = sResponseXML; 


                    XmlDocument xDoc = new XmlDocument();

                    xDoc.LoadXml(sResponseXML);
                    XmlNamespaceManager ns = new XmlNamespaceManager(xDoc.NameTable);
                    ns.AddNamespace("idm", "http://URL         .va.gov");
                    ns.AddNamespace("env", "http://schemas.xmlsoap.org/soap/envelope/");
                    // The reply root must sit directly under the SOAP Body in the same namespace
                    // as the request wrapper; if it is not found the cast yields null and the next
                    // lookup throws, which the catch turns into an "ERR:" result.
                    XmlElement PRPA_IN201306UV02e = (XmlElement)xDoc.SelectSingleNode("/env:Envelope/env:Body/idm:PRPA_IN201306UV02", ns);

                    //<controlActProcess classCode="CACT" moodCode="EVN">
                    XmlElement ControlActProcessel = (XmlElement)PRPA_IN201306UV02e.GetElementsByTagName("controlActProcess")[0];

                    //<queryAck>

                      
                    XmlElement queryAckel = (XmlElement)ControlActProcessel.GetElementsByTagName("queryAck")[0];

                    //<queryResponseCode code="NF"/> 	
                      
                    XmlNode queryResponseCodeel = queryAckel.GetElementsByTagName("queryResponseCode")[0];

                    // Each lookup takes the first element with that tag name anywhere beneath its
                    // parent, and a missing element or attribute throws into the catch. A code
                    // other than "OK", such as "NF", becomes the result and no patient data is
                    // read, so the four cleared fields stay empty.
                    string sQueryResponseCode = queryResponseCodeel.Attributes["code"].Value;

                    //Query result was few or no results....
                    if (sQueryResponseCode != "OK")
                    {
                        sRetVal = sQueryResponseCode;   //(OK|NF|AE|QE)
                    }
                    else
                    {

                        //For each subject
                        XmlElement _subjectel = (XmlElement)ControlActProcessel.GetElementsByTagName("subject")[0];
                         
                          

                        // Only the first subject is read, so when the reply lists several patients
                        // the others are ignored.
                        XmlElement registrationEventel = (XmlElement)_subjectel.GetElementsByTagName("registrationEvent")[0];


                        XmlElement subject1el = (XmlElement)registrationEventel.GetElementsByTagName("subject1")[0];


                        XmlElement patientel = (XmlElement)subject1el.GetElementsByTagName("patient")[0];

                        XmlNodeList idel = patientel.GetElementsByTagName("id");



                        XmlElement patientPersonel = (XmlElement)patientel.GetElementsByTagName("patientPerson")[0];

                        // Every name with use "L" overwrites the last and first name, so the last
                        // such name wins; only its first given element is taken, and a name
                        // without a use attribute throws.
                        foreach (XmlElement nameel in patientPersonel.GetElementsByTagName("name"))
                        {

                            string usage = nameel.Attributes["use"].Value;

                            if (usage == "L")
                            {
                                m_lname = nameel.GetElementsByTagName("family")[0].InnerText;
                                m_fname = nameel.GetElementsByTagName("given")[0].InnerText;
                            }
                        }


                        // Stored as the reply's raw value attribute, not converted to any date
                        // format.
                        m_dob = patientPersonel.GetElementsByTagName("birthTime")[0].Attributes["value"].Value;


                        //for each IDs get type
                        foreach (XmlNode id in idel)
                        {

                            // A patient id without a root attribute throws and ends in the catch
                            // below.
                            string sType = id.Attributes["root"].Value;
                            string sValue;

                            switch (sType)
                            {
                                case "2.16.840.1.113883.4.1":

                                    //SSN returned
                                    m_ssn = id.Attributes["extension"].Value.Split('^')[0];
                                    break;

                                case "2.16.840.1.113883.4.349":


                                    sValue = id.Attributes["extension"].Value;
                                    if (sValue != null)
                                    {
                                        // Only ids whose extension contains this marker set the
                                        // result, to the text before the first '^': for
                                        // "1234^NI^200M^USVHA^P" the result is "1234". When
                                        // several ids match, the last one wins.
                                        if (sValue.Contains("NI^200M^USVHA"))
                                        {
                                            string[] xSplit = sValue.Split('^');
                                            sRetVal = xSplit[0];
                                        }

                                    }
                                    break;
                                default:
                                    break;

                            }

                        }

                      
                    }//end of good result

                }
                catch (Exception _ex)
                {
                    

                    string sMessage = string.Format("[{0}]-MVI-1 Exception: {1}", m_logid, _ex.Message);

                    sRetVal = "ERR:" + _ex.Message;
                    m_mvipayload = sMessage;



                }


            }

            //500 Errors
            catch (WebException ePage)
            {
                //HTTP ERROR
                string sMessage = string.Format("[{0}]-MVI-2 Exception: {1}", m_logid, ePage.Message);

                
                // The exception message replaces MviPayload; any response body goes only to the
                // file below.
                m_mvipayload = sMessage;


                    string executingPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                    executingPath = executingPath.Replace("FenvoMex.exe", "");
                    executingPath = executingPath.Replace("\"", "");
                    // LOGID 42 gives "42_MVIResponse.xml"; it is written on every WebException,
                    // whatever WriteLog and bLogMVIPostXML are set to.
                    string sFilePath = string.Format("{0}{1}_MVIResponse.xml", executingPath, m_logid);
                    


                // For a protocol-level WebException, such as a timeout, this Response is null.
                HttpWebResponse response = (HttpWebResponse)ePage.Response;
                if (response != null)
                {
                    using (StreamReader sr1 = new StreamReader(response.GetResponseStream()))
                    {
                        sResponseXML = sr1.ReadToEnd();
                    }
                }
                // We got a 500.
                if (response != null && response.StatusCode == HttpStatusCode.InternalServerError)
                {
                    sMessage = string.Format("[{0}]-MVI-3 Exception-Data: {1}", m_logid, sResponseXML);
                
                    // A 500 reply's body is saved and the result is "NX", which callers can tell
                    // apart from other failures; any other status, or no response at all, saves
                    // only the exception message and returns "ERR:" text.
                    using (StreamWriter writer = new StreamWriter(sFilePath, false))
                    {
                        writer.Write(sResponseXML);
                        writer.Close();
                        sRetVal = "NX";
                     }
                }
                else
                {
                    using (StreamWriter writer = new StreamWriter(sFilePath, false))
                    {
                        sRetVal = "ERR:" + ePage.Message;
                       writer.Write(ePage.Message);
                        writer.Close();    
                       
                    }
                    // else it was something else.
                }




            }


            // Results reaching here are the id from the reply, the query response code, "OK",
            // "NX", or "ERR:" text.
            return sRetVal;
        }
    }
}
