/*
 * Asks a SOAP service over HTTPS for an enrollment summary for one key, then copies a mailing
 * address and the enrollment status and date out of the reply into properties. A caller sets URL,
 * MVI_ID, ESUN and ESPW, and optionally LOGID and WriteLog, then calls CALL_ES and reads the
 * returned status string and the output properties. CALL_ES builds the envelope into m_post_data,
 * and MakeSOAPCall posts it, optionally writes request and response files next to the executable,
 * and parses the reply. The status is "OK!" for a parsed summary, "NF" when no record was found,
 * "NX" for a reply that could not be used, and "ERR:" followed by text for other failures. One
 * instance holds one request's state at a time.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Security;
using System.Xml;
using System.Security.Cryptography.X509Certificates;

using System.IO;
using System.Xml.Serialization;

using LANMEROShared;

namespace FenvoMex
{
    class ESWebService
    {
         /// <summary>
         /// Filled by CALL_ES and read by MakeSOAPCall, so MakeSOAPCall depends on CALL_ES having
         /// run first.
         /// </summary>
         private string m_post_data = string.Empty;

        private string m_url = string.Empty;
        private string m_mviID = string.Empty;
        private string m_Estatus = string.Empty;
        private string m_Edate = string.Empty;
        private bool m_WriteLog = false;
        /// <summary>
        /// Prefixes log messages and names the request and response files, so concurrent calls that
        /// share a LOGID overwrite each other's files.
        /// </summary>
        private int m_logid = 0;
        /// <summary>
        /// Holds the raw response text once one has been read, or the WebException message when the
        /// call failed.
        /// </summary>
        private string m_espayload = string.Empty;
        /// <summary>
        /// ESUN and ESPW go into the UsernameToken. The password is masked in the request log file
        /// but is sent as plain text inside the envelope.
        /// </summary>
        private string m_ESUN = string.Empty;
        private string m_ESPW = string.Empty;

        private string m_line1 = string.Empty;
        private string m_city = string.Empty;
        private string m_state = string.Empty;
        private string m_zipcode = string.Empty;

        //---------------------------------------------------------------------------
        public string Line1
        {
            // Line1, City, State and ZipCode are overwritten together by each reply that reaches
            // address selection. They are empty when neither a usable temporary nor a permanent
            // address is found.
            get { return m_line1; } 
            set {m_line1 = value;}  
        }

        public string City
        {
            get { return m_city; }
            set { m_city = value; }
        }

        public string State
        {
            get { return m_state; }
            set { m_state = value; }
        }

        public string ZipCode
        {
            get { return m_zipcode; }
            set { m_zipcode = value; }
        }

        /// <summary>
        /// LOGID only labels log entries and file names; it is not sent to the service.
        /// </summary>
        public int LOGID
        {
            get { return m_logid; }
            set { m_logid = value; }
        }
        /// <summary>
        /// When true, the request and the successful response are written to files. Error responses
        /// are written whether or not this is set.
        /// </summary>
        public bool WriteLog
        {
            get { return m_WriteLog; }
            set { m_WriteLog = value; }
        }

        public string ESUN
        {
            get { return m_ESUN; }
            set { m_ESUN = value; }
        }

        /// <summary>
        /// After a call, this is either the service's raw XML or an exception message, so callers
        /// need the returned status to tell which.
        /// </summary>
        public string Payload
        {
            get { return m_espayload; }
            set { m_espayload = value; }
        }
        public string ESPW
        {
            get { return m_ESPW; }
            set { m_ESPW = value; }
        }

        /// <summary>
        /// Must be set before CALL_ES; blank or whitespace-only makes CALL_ES return "ERR:NO URL".
        /// </summary>
        public string URL 
        {
            get { return m_url; }
            set { m_url = value; }
        }
        /// <summary>
        /// Sent as the &lt;key&gt; of the summary request.
        /// </summary>
        public string MVI_ID
        {
            get {return m_mviID;}
            set { m_mviID = value;}
        }

        /// <summary>
        /// Set from enrollmentStatus. If the reply lacks that element, the earlier value stays.
        /// </summary>
        public string Status 
        {
            get { return m_Estatus; }
            set { m_Estatus = value; }
        }

        /// <summary>
        /// Set from enrollmentDate, as raw text. A missing element leaves the earlier value.
        /// </summary>
        public string Date
        {
            get { return m_Edate; }
            set { m_Edate = value; }
        }
        //---------------------------------------------------------------------------

        public string GetFileData(string fileName)
        {
            // Returns the whole file as text, or "" when it cannot be read. The error goes to the
            // console and is not rethrown.
            string fileData = "";
            try
            {
                using (StreamReader sr = new StreamReader(fileName))
                {
                    fileData = sr.ReadToEnd();  
                }
            }
            catch (Exception e)
            {
                System.Console.WriteLine("The process failed: {0}", e);
            }

            return fileData;
        }

        public string CALL_ES() 
        {
            string sStatus = string.Empty;
            string myXML = string.Empty;
            // The WriteLog setting is captured once and passed down, so it governs both the
            // request and response files of this call.
            bool bLogESData = m_WriteLog;
            string poststring_part1 = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:wsa=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\" xmlns:wsse=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd\" xmlns:wsu=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd\">\r\n";
            string poststring_part2 = "<soap:Header>\r\n";
            string poststring_part3 = "  <wsse:Security soap:mustUnderstand=\"1\">\r\n";
            // The envelope carries a WS-Security UsernameToken with a fixed token id and a
            // plain-text password type.
            string poststring_part4= "     <wsse:UsernameToken xmlns:wsu=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd\" wsu:Id=\"SecurityToken-3e774eaa-9840-4888-9e4c-e966b3bf6092\">\r\n";
            // Username, password and key are inserted as-is without XML escaping, so they must
            // already be valid XML text.
            string poststring_part5= string.Format("       <wsse:Username>{0}</wsse:Username>\r\n", m_ESUN);
            string poststring_part6= string.Format("      <wsse:Password Type=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordText\">{0}</wsse:Password>\r\n", m_ESPW);
            string poststring_part7= "    </wsse:UsernameToken>\r\n";
            string poststring_part8= "   </wsse:Security>\r\n";
            string poststring_part9= " </soap:Header>\r\n";
            string poststring_part10= "  <soap:Body>\r\n";
            string poststring_part11 = "   <getEESummaryRequest xmlns=\"http://jaxws.webservices.esr.URL       /schemas\">\r\n";
            string poststring_part12 = string.Format("     <key>{0}</key>\r\n", m_mviID);
            string poststring_part13 = "     <requestName>lanmeroRequest</requestName>\r\n";
            string poststring_part14 = "   </getEESummaryRequest>\r\n";
            string poststring_part15 = " </soap:Body>\r\n";
            string poststring_part16 = "</soap:Envelope>\r\n";

            // Returns before the envelope is built, so m_post_data keeps whatever an earlier call
            // left in it.
            if (m_url.Trim().Length == 0)
            {
                sStatus="ERR:NO URL";
                return sStatus;
            }
            
            m_post_data = poststring_part1 + poststring_part2 + poststring_part3 + poststring_part4 + poststring_part5 + poststring_part6 + poststring_part7 + poststring_part8 + poststring_part9 + poststring_part10 + poststring_part11 + poststring_part12 + poststring_part13 + poststring_part14 + poststring_part15 + poststring_part16;

            // The status string from MakeSOAPCall is returned unchanged.
            sStatus = MakeSOAPCall(bLogESData);

            return sStatus;
        }

        /// <summary>
        /// Accepts a server certificate only when there are no policy errors at all. The two
        /// explicit branches return false, just as the final comparison would, and a missing
        /// certificate is also refused by that comparison.
        /// </summary>
        public static bool MyCertValidationCb(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateChainErrors) == SslPolicyErrors.RemoteCertificateChainErrors)
            {
                return false;
            }
            else if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateNameMismatch) == SslPolicyErrors.RemoteCertificateNameMismatch)
            {
                return false;
            }
            else
            {
                return sslPolicyErrors == SslPolicyErrors.None;
            }
        }
       
        /// <summary>
        /// Posts m_post_data, reads the reply, and turns it into a status code while filling the
        /// output fields. Only a WebException from the HTTP exchange is handled here; other
        /// exceptions, such as a failed log file write, reach the caller.
        /// </summary>
        private string MakeSOAPCall(bool bLogESPostXML)
        {
            string status = string.Empty;
            // Applied below as request.Timeout in milliseconds: 60 seconds becomes 60000.
            int timeoutSecs = 60;

            // Reached only when CALL_ES was not run first, since CALL_ES always builds a non-empty
            // envelope before calling this.
            if (m_post_data.Length == 0)
            {
                status = "ERR: POST data was empty.";
                return status;
            }
                                  
            if (bLogESPostXML)
            {
                // Location is the executable's full path. Removing "FenvoMex.exe" leaves its
                // folder with a trailing separator, so "<dir>\FenvoMex.exe" with LOGID 42 gives
                // "<dir>\42_ESRequest.xml".
                string sProgramPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                sProgramPath = sProgramPath.Replace("FenvoMex.exe", "");
                sProgramPath = sProgramPath.Replace("\"", "");
               
                string sRequestFileName = string.Format("{0}{1}_ESRequest.xml", sProgramPath, m_logid);

                using (StreamWriter outfile3 = new StreamWriter(sRequestFileName, false))
                {
                    // The password text is replaced wherever it occurs in the logged envelope. The
                    // check for empty avoids calling Replace with an empty search string, which
                    // throws.
                    outfile3.Write(string.IsNullOrEmpty(m_ESPW) ? m_post_data : m_post_data.Replace(m_ESPW, "********"));
                    outfile3.Close();
                }
            }
          
            //TLS
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(MyCertValidationCb);
            // The validation callback just installed is process-wide, so it also governs every
            // other HttpWebRequest in the process. ContentLength must be the UTF-8 byte count,
            // which exceeds the character count for any non-ASCII text.
            byte[] byteArray = Encoding.UTF8.GetBytes(m_post_data);
            
            // Create a request using a URL that can receive a post. 
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(m_url);

            // Set the Method property of the request to POST.
            request.Method = "POST";
            request.KeepAlive = true;

            // HTTP/1.0 cannot stream a chunked body, so the exact ContentLength set below is
            // required.
            request.ProtocolVersion = HttpVersion.Version10;

            // Set the ContentType property of the WebRequest.
            request.ContentType = "text/xml; charset=utf-8";
            
            request.ContentLength = byteArray.Length;

            //in milliseconds
            request.Timeout = 1000 * timeoutSecs;
            // Redirects are followed automatically, and the POST reaches the final address.
            request.AllowAutoRedirect = true;

            ServicePointManager.Expect100Continue = true;
            // Also process-wide; connections made after this point may use only TLS 1.1 or 1.2.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // Get the response stream.
            string myStatus=string.Empty;
            string myResponseText=string.Empty;

            try
            {
                // Get the request stream.
                Stream requestStream = request.GetRequestStream();           

                requestStream.Write(byteArray, 0, byteArray.Length);            

                // Close the Stream object.
                requestStream.Close();

                // GetResponse throws WebException for any non-success HTTP status, which is how a
                // 500 reply reaches the handler at the end.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                myStatus=response.StatusCode.ToString();

                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    myResponseText = reader.ReadToEnd();
                }

                    //If we successfully got the ES data then write it if specified
                    if (bLogESPostXML)
                    {
                        string sProgramPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                        
                        sProgramPath = sProgramPath.Replace("FenvoMex.exe", "");
                        sProgramPath = sProgramPath.Replace("\"", "");
                        
                        string sResponseFileName = string.Format("{0}{1}_ESResponse.xml", sProgramPath, m_logid);

                        using (StreamWriter outfile3 = new StreamWriter(sResponseFileName, false))
                        {
                            outfile3.Write(myResponseText);
                            outfile3.Close();
                        }
                    }

                    try
                    {
                        string AddressType = string.Empty;
                        string EndDate = string.Empty;

                        string line1 = string.Empty;
                        string city = string.Empty;
                        string state = string.Empty;
                        string zipcode = string.Empty;
                        string zipplus4=string.Empty;
                                            
                        string permline1 = string.Empty;
                        string permcity = string.Empty;
                        string permstate = string.Empty;
                        string permzipcode = string.Empty;           
                        string permzipplus4 = string.Empty;

                        string permbadaddress = string.Empty;
                        string tempbadaddress = string.Empty;

                        bool bTempAddressFound = false;
                        bool bEndDateFoundandValid = false;
                   
                        // dTempAddressEndDate is only meaningful once bEndDateFoundandValid is
                        // true; the initial value is a placeholder for the compiler.
                        DateTime dTempAddressEndDate = DateTime.Now;
                        DateTime dToday = DateTime.Now;

                        // The raw text is stored before parsing, so Payload keeps it even when
                        // parsing fails and the status is "NX".
                        m_espayload = myResponseText;
                        
                        XmlDocument xDoc = new XmlDocument();
                        // Malformed XML throws here, and the catch below turns that into "NX".
                        xDoc.LoadXml(myResponseText);

                        XmlNamespaceManager man = new XmlNamespaceManager(xDoc.NameTable);
                        // Binds the prefix "ee" to the service's schema namespace so the XPath
                        // queries further down match its elements.
                        man.AddNamespace("ee", "http://jaxws.webservices.esr.URL       /schemas");

                        // GetElementsByTagName compares qualified names, so this finds an
                        // unprefixed summary element. An absent or empty summary means no record
                        // and returns "NF".
                        XmlNodeList mynodelist = xDoc.GetElementsByTagName("summary");
                        if (mynodelist.Count == 0) 
                        {
                            return "NF";
                        }
                        if (!(mynodelist[0].HasChildNodes))
                        {
                            return "NF";
                        }

                        // XmlNodeList returns null for a missing index, so a missing demographics,
                        // contactInfo or addresses element causes a NullReferenceException here,
                        // which the catch turns into "NX".
                        XmlElement eOuterElement = (XmlElement)xDoc.GetElementsByTagName("demographics")[0];
                        XmlElement eInnerElement = (XmlElement)eOuterElement.GetElementsByTagName("contactInfo")[0];
                        XmlElement eAddresses = (XmlElement)eInnerElement.GetElementsByTagName("addresses")[0];

                        XmlNodeList NODElist = eAddresses.GetElementsByTagName("address");

                        // The address variables are declared outside the loop. A later address of
                        // the same type overwrites fields it supplies, and a bad-address reason
                        // read once stays set for later ones of that type.
                        foreach (XmlNode el in NODElist)
                        {
                            AddressType = string.Empty;
                            try
                            {
                                // The indexer returns null for a missing child, so a missing type
                                // code throws, AddressType stays empty and the address is ignored.
                                AddressType = el["addressTypeCode"].InnerText;
                            }
                            catch
                            {}

                            if (AddressType == "Temporary")
                            {
                                try
                                {
                                    //<endDate>2012-08-08T00:00:00.000-04:00</endDate>
                                    EndDate = el["endDate"].InnerText;
                                    // Split always returns at least one element, so the first is
                                    // the date part before 'T'.
                                    string[] splitEndDate = EndDate.Split('T');

                                    if (splitEndDate.Any())
                                        EndDate = splitEndDate[0];

                                    // A date in yyyy-MM-dd form becomes yyyyMMdd, which must be
                                    // exactly eight characters to be used.
                                    EndDate = EndDate.Replace("-", "");

                                    // Any other length leaves bEndDateFoundandValid as it was,
                                    // including a value set by an earlier temporary address.
                                    if (EndDate.Length == 8)
                                    {
                                        int iYear = int.Parse(EndDate.Substring(0, 4));
                                        int iMonth = int.Parse(EndDate.Substring(4, 2));
                                        int iDay = int.Parse(EndDate.Substring(6, 2));

                                        // An impossible month or day makes the DateTime
                                        // constructor throw, and the catch then marks the end date
                                        // invalid.
                                        dTempAddressEndDate = new DateTime(iYear, iMonth, iDay);
                                        bEndDateFoundandValid = true;
                                    }
                                }
                                catch
                                {
                                    bEndDateFoundandValid = false;
                                }
                                
                                try
                                {
                                    tempbadaddress = el["badAddressReason"].InnerText;
                                }
                                catch
                                {}

                                // A non-empty bad-address reason skips the address fields, but the
                                // address still counts as found below.
                                if (tempbadaddress.Length == 0)
                                {
                                    try
                                    {
                                        // Each field has its own try, so one missing element
                                        // leaves the fields read before and after it intact.
                                        zipplus4 = el["zipPlus4"].InnerText;
                                    }
                                    catch
                                    {}
                                    try
                                    {
                                        zipcode = el["zipCode"].InnerText;
                                    }
                                    catch
                                    { }
                                    try
                                    {
                                        state = el["state"].InnerText;
                                    }
                                    catch
                                    {}
                                    try
                                    {
                                        city = el["city"].InnerText;
                                    }
                                    catch
                                    {}
                                    try
                                    {
                                        line1 = el["line1"].InnerText;
                                    }
                                    catch
                                    {}
                                }

                                // Set even for a temporary address with a bad-address reason. In
                                // that case line1 stays empty and the permanent address is used.
                                bTempAddressFound=true;
                            }
                            else if (AddressType == "Permanent")
                            {
                                try
                                {
                                    permbadaddress = el["badAddressReason"].InnerText;
                                }
                                catch
                                {}

                                // Permanent fields are read the same way; a non-empty reason
                                // leaves them empty, so nothing is copied out.
                                if (permbadaddress.Length == 0)
                                {
                                    try
                                    {
                                        permzipplus4 = el["zipPlus4"].InnerText;
                                    }
                                    catch
                                    {}
                                    try
                                    {
                                        permzipcode = el["zipCode"].InnerText;
                                    }
                                    catch
                                    {}
                                    try
                                    {
                                        permstate = el["state"].InnerText;
                                    }
                                    catch
                                    {}
                                    try
                                    {
                                        permcity = el["city"].InnerText;
                                    }
                                    catch
                                    {}
                                    try
                                    {
                                        permline1 = el["line1"].InnerText;
                                    }
                                    catch
                                    {}
                                }                                
                            }                                          
                        }
                       
                        // Criteria: if Temp address end date is > DateTime.Now, use temp address
                        //           otherwise, then check for permanent address if exists, 
                        //                      if it does exist, use it
                        //                      othewise, ignore both addresses
                        if (bTempAddressFound)
                        {
                            // With no usable end date, the temporary address is used whenever it
                            // has a line1.
                            if (bEndDateFoundandValid)
                            {
                                // dToday includes the time of day while the end date is at
                                // midnight. An end date of today therefore compares earlier except
                                // at exactly midnight, so in practice the end date must be after
                                // today.
                                if (DateTime.Compare(dTempAddressEndDate, dToday) >= 0)
                                {
                                    // A temporary address replaces the permanent values only when
                                    // line1 is non-empty. zipPlus4 is read but never copied out.
                                    if (line1.Length > 0)
                                    {
                                        permline1 = line1;
                                        permcity = city;
                                        permstate = state;
                                        permzipcode = zipcode;
                                    }
                                }
                            }
                            else
                            {                                
                                if (line1.Length > 0)
                                {
                                    permline1 = line1;
                                    permcity = city;
                                    permstate = state;
                                    permzipcode = zipcode;
                                }
                            }
                        }                                          
                        // The selected values are always written, even when empty, so nothing from
                        // an earlier call survives here.
                        m_line1 = permline1;
                        m_city = permcity;
                        m_state = permstate;
                        m_zipcode = permzipcode;

                        string eStatus = string.Empty;
                        string eStatusDate = string.Empty;
                        
                        try
                        {
                            eStatus = xDoc.SelectSingleNode("//ee:eligibilityStatus", man).InnerText;                            
                        }
                        catch
                        {}                       
                       
                        try
                        {
                            eStatusDate = xDoc.SelectSingleNode("//ee:eligibilityStatusDate", man).InnerText;
                        }
                        catch
                        {}
                       
                        try
                        {
                            // A missing node makes SelectSingleNode return null, the InnerText
                            // access throws, and the field keeps its earlier value.
                            m_Edate = xDoc.SelectSingleNode("//ee:enrollmentDate", man).InnerText;
                        }
                        catch
                        {}

                        try
                        {
                            m_Estatus = xDoc.SelectSingleNode("//ee:enrollmentStatus", man).InnerText;
                        }
                        catch
                        {}

                        // Reached only after the summary, demographics, contactInfo and addresses
                        // elements were all found.
                        status = "OK!";

                    }
                    catch(Exception e)
                    {
                        string sException = string.Format("[{0}]-ES-1 Exception: {1}", m_logid, e.Message);
                        Logging.WriteLogFile(sException);

                        // Covers malformed XML and missing required elements; the exception
                        // message goes to the log file.
                        status = "NX";
                    }
                }
                catch (WebException ex)
                {
                    // The exception message replaces Payload even when the server sent an error
                    // body.
                    m_espayload = ex.Message;
                    string sException = string.Format("[{0}]-ES-2 Exception: {1}", m_logid, ex.Message);

                    string sProgramPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                    sProgramPath = sProgramPath.Replace("FenvoMex.exe", "");
                    sProgramPath = sProgramPath.Replace("\"", "");

                    string sResponceFileName = string.Format("{0}{1}_ESResponce.xml", sProgramPath, m_logid);

                    // ex.Response is null when no HTTP reply arrived, such as on a timeout or a
                    // failed connection, and the else branch then applies.
                    HttpWebResponse httpResponse = (HttpWebResponse)ex.Response;

                    if (httpResponse != null)
                    {
                        using (StreamReader responseReader = new StreamReader(httpResponse.GetResponseStream()))
                        {
                            myResponseText = responseReader.ReadToEnd();
                        }
                    }

                    // A 500 reply body is written to the file whatever WriteLog says. Its text
                    // decides between "NF" and "NX".
                    if (httpResponse != null && httpResponse.StatusCode == HttpStatusCode.InternalServerError)
                    {
                        sException = string.Format("[{0}]-ES-3 Exception-Data: {1}", m_logid, myResponseText);                        
                        
                        using (StreamWriter outfile3 = new StreamWriter(sResponceFileName, false))
                        {                            
                            outfile3.Write(myResponseText);
                            outfile3.Close();
                        }
                        
                        // This marker text in the fault body is read as "no record found", the
                        // same outcome as an empty summary.
                        if (myResponseText.Contains("No Record Found: ICN/VPID Does Not Exist:"))
                        {
                            status = "NF";                          
                        }
                        else
                        {
                            status = "NX";                            
                        }                       
                    }
                    else
                    {
                        // Any other failure returns "ERR:" plus the exception message, which is
                        // also written to the response file.
                        using (StreamWriter outfile3 = new StreamWriter(sResponceFileName, false))
                        {
                            status = "ERR:" + ex.Message;
                            outfile3.Write(ex.Message);
                            outfile3.Close();
                        }                                               
                    }
                }            
           
            // Returns the status from whichever branch ran; the initial empty value never survives
            // to this point.
            return status;
        }
    }
}
