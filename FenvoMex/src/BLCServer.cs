/*
 * Serves one framed request per call to Start: six digits of declared length, a six-character
 * control ID echoed in every reply, then a QUIT, CLEAN or RPT01 command or an X12 270 inquiry. An
 * inquiry goes through these steps in order: it is logged and checked, then parsed. It is matched
 * against LEIELookup and given AAA segments for parser errors and missing demographics. It then
 * goes through MVICall and ESMCall, is paired with a facility found by ZIP code, and is answered
 * with a 271. ESMCall hands its results to Start through instance fields that Start reads right
 * after it.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using LANMEROShared;
using VA270Parser;
using VAZip;

namespace FenvoMex
{
    /// <summary>
    /// Instance fields carry request state between methods. Start stores the client certificate for
    /// MVICall. ESMCall leaves ES status, date and address in fields that Start reads afterwards,
    /// so an instance holds the results of whichever request ran ESMCall last.
    /// </summary>
    internal class BLCServer : ServerModel
    {
        /// <summary>
        /// CRLF joins log text and report rows. It is also stripped from the 271 unless the control
        /// ID is "000000".
        /// </summary>
        private const string NL = "\r\n";
        /// <summary>
        /// Set from the connected client at the start of each Start call and passed to every
        /// GET_VPID lookup in MVICall.
        /// </summary>
        private X509Certificate certificate;
        private enum DateComparisonResult
        {
            Earlier = -1,
            Later = 1,
            TheSame = 0
        }

        /// <summary>
        /// Filled by ESMCall from the ES reply. Start upper-cases it and needs "VERIFIED" before it
        /// uses the date and address.
        /// </summary>
        private string m_Estatus = string.Empty;
        /// <summary>
        /// ES date text. Start keeps the part before any 'T' and drops hyphens, so text shaped
        /// yyyy-MM-ddThh:mm:ss becomes yyyyMMdd for BenefitBeginDate and the DTP*346 segment.
        /// </summary>
        private string m_Edate = string.Empty;
        /// <summary>
        /// Address parts from ES with X12 delimiters removed. An empty line here makes Start
        /// withdraw a verified result instead of copying the address.
        /// </summary>
        private string m_line1 = string.Empty;
        private string m_city = string.Empty;
        private string m_state = string.Empty;
        private string m_zipcode = string.Empty;
        /// <summary>
        /// Control ID of the current request. "000000" keeps line breaks in the 271; any other
        /// value makes Start remove every CRLF from it.
        /// </summary>
        private string m_EmdeonControl = string.Empty;
        /// <summary>
        /// Overwritten with prpa.MviPayload after each MVICall lookup attempt that does not throw,
        /// so it holds the last attempt's payload.
        /// </summary>
        string MVIPayload = string.Empty;

        public BLCServer()
        {
        }

        /// <summary>
        /// Returns a fresh instance rather than a copy, so a clone starts with empty ES fields and
        /// no certificate until its own Start runs.
        /// </summary>
        public override ServerModel Clone()
        {
            return new BLCServer();
        }

        /// <summary>
        /// Maps 1 to the close reply and 2 to the clean reply, each ending in CRLF. Any other value
        /// yields an empty string, which would leave the reply body as just the control ID.
        /// </summary>
        private string CreateReturnMessage(int msgType)
        {
            string returnMsg = "";
            switch (msgType)
            {
                case 1:
                    returnMsg = "The LANMERO has responded to a close request by the client.\r\n";
                    break;

                case 2:
                    returnMsg = "The LANMERO has responded to a clean request by the client.\r\n";
                    break;
            }
            return returnMsg;
        }

        /// <summary>
        /// Response stays null on every early return: bad length prefix, missing ISA, missing
        /// version text, declared size over 3072, or a parser exception. p270 stays null for
        /// commands and for the first checks. If the Parser constructor succeeded but Parse270
        /// threw, the caller still receives that partly filled parser.
        /// </summary>
        public void Start(
            string Message,
            gDataClass ConfigurationData,
            ConnectedClient myConnectedClient,
            out string Response,
            out Parser p270
            )
        {
            X12Engine.Utils.LogEvent("BLCServer Start()");
            string Msg = "";
            Response = null;
            p270 = null;

            string remoteEndpointAddress = myConnectedClient.remoteEndpointAddress;
            string errorMsg = "";
            int errorCode = 0;
            string traceNum = "";
            certificate = myConnectedClient.serverCertificate;

            bool returnAAA62 = false;
            bool returnAAA57 = false;
            bool returnAAA71 = false;
            bool returnAAA72 = false;
            bool returnAAA73 = false;
            bool returnAAA75 = false;
            bool errorReturned = false;
            string StrByteCnt = "";
            int ByteCnt = 0;

            // The prefix must be six characters forming an integer. A message under six characters
            // makes Substring throw and a non-numeric prefix makes int.Parse throw; both are
            // caught, logged, and leave Response null. For "000123..." ByteCnt is 123. The value
            // is only compared with 3072 and echoed in log text, never checked against the real
            // message length.
            try
            {
                StrByteCnt = Message.Substring(0, 6);
                ByteCnt = int.Parse(StrByteCnt);
            }
            catch (Exception e)
            {
                Msg =
                    $"The inbound message size of [{StrByteCnt}] is invalid and cannot be read. The client connection will be terminated.\n{e.Message}";
                Logging.WriteLogFile(Msg + NL + e.StackTrace);
                ConfigurationData.AuditLog(Msg, EventLogEntryType.Error);
                return;
            }

            // These cuts sit outside any try, so a message shorter than 12 characters throws
            // ArgumentOutOfRangeException out of Start. For "000030123456ISA*..." the control ID
            // is "123456" and M270 begins "ISA". Temp keeps control ID plus payload and is what
            // LogRequest stores.
            string Temp = Message.Substring(6);
            string emdeonCtrlID = Temp.Substring(0, 6);
            string M270 = Temp.Substring(6);

            // Stays zero until LogRequest runs in the inquiry branch, so audit entries for
            // commands are written under ID 0.
            int LogId = 0;
            m_EmdeonControl = emdeonCtrlID;

            // Exact match only: "QUIT " or "quit" fall through to the 270 branch. Nothing here
            // ends the connection; the method only prepares the reply.
            if (M270.Length == 4 && M270 == "QUIT")
            {
                if (ConfigurationData.TraceEnabled)
                {
                    Msg = $"LANMERO was requested to close. Inbound message size ={StrByteCnt}\n{M270}";
                    ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Warning);
                }
                // On a six-character ID this Substring returns the whole ID, so QUIT and CLEAN
                // replies are built the same way.
                var cancelResp = emdeonCtrlID.Substring(0, 6);
                cancelResp += CreateReturnMessage(1);
                // Length of control ID plus message, zero-padded to six digits. A 60-character
                // message gives 66 and the prefix "000066".
                string strCancelSize = cancelResp.Length.ToString("000000");
                string sndCancelSize = string.Format("{0}{1}", strCancelSize, cancelResp);
                Response = sndCancelSize;
            }
            else if (M270.Length == 5 && M270 == "CLEAN")
            {
                if (ConfigurationData.TraceEnabled)
                {
                    Msg = $"LANMERO was requested to clean debug files. Inbound message size ={StrByteCnt}\n{M270}";
                    ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Warning);
                }
                // Removing the executable name from the assembly location leaves the folder path
                // with its trailing separator. Substring(path.Length) below then yields the bare
                // file name, and Combine rebuilds the full path.
                var path = System.Reflection.Assembly.GetExecutingAssembly().Location;
                path = path.Replace("FenvoMex.exe", "");
                path = path.Replace("\"", "");
                var files = System.IO.Directory.GetFiles(path, "*_*.xml");
                foreach (var file in files)
                {
                    var name = file.Substring(path.Length);
                    var filePath = System.IO.Path.Combine(path, name);
                    System.IO.File.Delete(filePath);
                }
                var cancelResp = emdeonCtrlID;
                cancelResp += CreateReturnMessage(2);
                // :D6 pads the same way as ToString("000000") for non-negative lengths.
                var strCancelSize = $"{cancelResp.Length:D6}";
                var sndCancelSize = $"{strCancelSize}{cancelResp}";
                Response = sndCancelSize;
            }
            else if (M270.Length > 4 && M270.Substring(0, 5) == "RPT01")
            {
                if (ConfigurationData.TraceEnabled)
                {
                    Msg = $"LANMERO was requested to RPT1. Inbound message size ={StrByteCnt}\n{M270}";
                    ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Warning);
                }
                // Splitting on '~' gives exactly three parts only for the min/max form, so
                // "RPT01~x" (two parts) also falls back to today.
                string[] FlagStr = M270.Split('~');
                int numberOfSubStrings = FlagStr.Length;

                string strBuff = string.Empty;
                try
                {
                    string myConnectionString = $"Data Source={ConfigurationData.LogServer};Initial Catalog={ConfigurationData.LogDatabase};User ID={ConfigurationData.LogUser};Password={ConfigurationData.LogPassword};Timeout=30;";
                    SqlConnection myConnection = new SqlConnection(myConnectionString);
                    myConnection.Open();
                    var query = "SELECT * FROM BenefitAuditLog WHERE RequestTime >= @Min AND RequestTime <= @Max";
                    SqlCommand myCommand = new SqlCommand(query, myConnection);
                    myCommand.CommandType = System.Data.CommandType.Text;

                    if (numberOfSubStrings == 3)
                    {
                        myCommand.Parameters.AddWithValue("@Min", FlagStr[1]);
                        myCommand.Parameters.AddWithValue("@Max", FlagStr[2]);
                    }
                    else
                    {
                        var dt = DateTime.Now;
                        // Month and day are not zero-padded, so the literal relies on SQL Server
                        // converting the string parameter to a date.
                        string today = $"{dt.Year}-{dt.Month}-{dt.Day}";
                        myCommand.Parameters.AddWithValue("@Min", today + " 0:00");
                        myCommand.Parameters.AddWithValue("@Max", today + " 23:59:59");
                    }

                    // Columns are read by ordinal 0 to 21, so this depends on the column order
                    // SELECT * returns for BenefitAuditLog. Payload, qualifier and IP columns are
                    // read but left out of the CSV row.
                    var reader = myCommand.ExecuteReader();
                    strBuff = NL;
                    // The twelve header names match the twelve values written per row below, in
                    // the same order.
                    strBuff += "LANMERO ID,Transaction Number,Request Time,Transaction Time,EB Return Value,MVI Time,MVI Status,ES Time,ES Status,ErrorID,ErrorMsg,270Errors\r\n";

                    while (reader.Read())
                    {
                        var AETID = reader.GetValue(0).ToString();
                        var ClearingHouseCtlID = reader.GetValue(1).ToString();
                        var RequestTime = reader.GetValue(2).ToString();
                        var RequestQualifier = reader.GetValue(3).ToString();
                        var ResponseTime = reader.GetValue(4).ToString();
                        var ResponseQualifier = reader.GetValue(5).ToString();
                        var StatusIndicator = reader.GetValue(6).ToString();
                        var EBReturn = reader.GetValue(7).ToString();
                        var ErrorId = reader.GetValue(8).ToString();
                        var ErrorMsg = reader.GetValue(9).ToString();
                        var TransactionTime = reader.GetValue(10).ToString();
                        var ASC270Errors = reader.GetValue(11).ToString();
                        var TransactionNumber = reader.GetValue(12).ToString();
                        var InboundPayload = reader.GetValue(13).ToString();
                        var OutboundPayload = reader.GetValue(14).ToString();
                        var ResponseIPAddress = reader.GetValue(15).ToString();
                        var MVITime = reader.GetValue(16).ToString();
                        var MVIStatus = reader.GetValue(17).ToString();
                        var MVIPayloadData = reader.GetValue(18).ToString();
                        var ESTime = reader.GetValue(19).ToString();
                        var ESStatus = reader.GetValue(20).ToString();
                        var ESRPayloadData = reader.GetValue(21).ToString();

                        // Time texts longer than eight characters keep their first eight, so
                        // "12:34:56.789" becomes "12:34:56".
                        if (TransactionTime.Length > 8)
                            TransactionTime = TransactionTime.Substring(0, 8);
                        if (MVITime.Length > 8)
                            MVITime = MVITime.Substring(0, 8);
                        if (ESTime.Length > 8)
                            ESTime = ESTime.Substring(0, 8);
                        var line =
                            $"{AETID},{TransactionNumber},{RequestTime},{TransactionTime},{EBReturn},{MVITime},{MVIStatus},{ESTime},{ESStatus},{ErrorId},{ErrorMsg},{ASC270Errors}\r\n";

                        strBuff += line;
                    }

                    reader.Close();
                    myCommand.Dispose();
                    myConnection.Close();
                }
                catch (Exception e)
                {
                    // Any failure in opening, querying or reading replaces the report with this
                    // text. The client still gets a framed reply, which names the server, database
                    // and user.
                    string theMsg = $"Log Request failed: {e.Message}\r\nServer: {ConfigurationData.LogServer}, Database: {ConfigurationData.LogDatabase}, UserID: {ConfigurationData.LogUser}\r\n";
                    Logging.WriteLogFile(theMsg + NL + e.StackTrace);
                    strBuff = theMsg;
                }

                var sb = new StringBuilder();
                sb.Append(strBuff);
                sb.Append(NL);

                // Body is the report text plus a trailing CRLF, prefixed by the control ID and the
                // six-digit length of both.
                var cancelResp = emdeonCtrlID.Substring(0, 6);
                cancelResp += sb.ToString();
                var strCancelSize = cancelResp.Length.ToString("000000");
                var sndCancelSize = $"{strCancelSize}{cancelResp}";
                Response = sndCancelSize;
            }
            else
            {
                // swp spans everything from logging the request to the 500 ms pause after the
                // reply is prepared. Its seconds become EXETime in the final UPDATE.
                var swp = new Stopwatch();
                swp.Start();
                // The LogId returned here keys every later audit, MVI, ESR, error and response
                // entry. It is also the k_pk_id matched by the final UPDATE.
                LogId = ConfigurationData.LogRequest(emdeonCtrlID, Temp, remoteEndpointAddress);

                #region log270

                #region validate 270

                // Three checks run in order: the payload must start with ISA, it must contain the
                // version text, and the declared length must be at most 3072 (1024*3). Each
                // failure writes placeholder MVI and ESR rows plus an error code, then returns
                // with Response null, so no 271 is produced.
                if (M270.Length < 3 || M270.Substring(0, 3) != "ISA")
                {
                    Msg =
                        "The inbound 270 request does not contain a ISA - INTERCHANGE CONTROL HEADER. The client connection will be terminated.";
                    ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Error);
                    ConfigurationData.LogMVI(LogId, 0, "MVI Not Called:", "MVI Payload");
                    ConfigurationData.LogESR(LogId, 0, "ESR not Called", "NO ESR Payload");
                    ConfigurationData.LogError(LogId, 107, "No ISA in the 270");
                    return;
                }

                // A plain substring test, so the version text is accepted anywhere in the payload.
                if (!M270.Contains("005010X279A1"))
                {
                    Msg =
                        "The inbound 270 request does not contain the expected 005010X279A1 Version Identifier Code. The client connection will be terminated.";
                    ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Error);
                    ConfigurationData.LogMVI(LogId, 0, "MVI Not Called:", "MVI Payload");
                    ConfigurationData.LogESR(LogId, 0, "ESR not Called", "NO ESR Payload");
                    ConfigurationData.LogError(LogId, 109, "No 005010X279A1 in the 270");
                    return;
                }

                // The declared prefix is tested, not M270.Length. Because this runs after the
                // content checks, an oversized payload lacking ISA is reported as a missing ISA.
                if (ByteCnt > 3072)
                {
                    Msg = $"Inbound Message size is too big for a 270 request. The connection will be closed.\n byteCnt={ByteCnt}";
                    ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Error, 170, 500);
                    ConfigurationData.LogMVI(LogId, 0, "MVI Not Called:", "NO MVI Payload");
                    ConfigurationData.LogESR(LogId, 0, "ESR not Called", "NO ESR Payload");
                    ConfigurationData.LogError(LogId, 111, "270 byte count > (1024*3)");
                    return;
                }

                #endregion validate 270

                var lastName = "";
                var firstName = "";
                var middleName = "";
                var suffix = "";
                var gender = "";
                var DOB = "";
                var SSN = "";
                var facilityNumber = "";
                var zipcode = "";
                var payloadResult = "";
                var edPersId = "";
                var info = "";
                Facility theFacility = null;
                // Fallback location given as the facility URL, and as the facility error text,
                // when the ZIP lookup yields nothing usable.
                string surl = "www2.va.gov/directory/guide/home.asp";

                if (ConfigurationData.TraceEnabled)
                {
                    Msg = $"STARTING 270 Parse for Emdeon Control Number:{emdeonCtrlID}. 270 Packet size:{ByteCnt} Bytes";
                    ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Information);
                }

                //If the Parser Fails the Connection should be Terminated
                try
                {
                    // Only an exception aborts here; content problems found by Parse270 are read
                    // from ErrorList further down. The catch writes placeholder MVI and ESR rows
                    // and returns with no Response and no LogError.
                    p270 = new Parser(
                        ConfigurationData.AnsiServer,
                        ConfigurationData.AnsiDatabase,
                        ConfigurationData.AnsiUser,
                        ConfigurationData.AnsiPassword,
                        "90");
                    p270.Parse270(M270);

                    foreach (var theErr in p270.ErrorList)
                    {
                    }
                }
                catch (Exception e)
                {
                    Msg = $"Catastrophic 270 Parser error: {e.Message}";
                    ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Error);
                    Logging.WriteLogFile(Msg + NL + e.StackTrace);
                    ConfigurationData.LogMVI(LogId, 0, "MVI Not Called:", "NO MVI Payload");
                    ConfigurationData.LogESR(LogId, 0, "ESR not Called", "NO ESR Payload");
                    return;
                }

                #region Track special cases of returning 270 errors

                bool LEIEExclusion = false;
                // The information receiver's identification number is sent as the NPI; null is
                // sent as an empty string.
                string procID = p270.InfoReceiver.IdentificationNumber;

                #region Check if the NPI provided is on the LEI exclusion list

                SqlConnection myConnection = null;
                SqlCommand myCommand = null;
                SqlDataReader reader = null;

                string query = "SELECT NPI FROM LEIELookup WHERE NPI = @NPI";
                string myConnectionString = $"Data Source={ConfigurationData.LEIEServer};Initial Catalog={ConfigurationData.LEIEDatabase};User ID={ConfigurationData.LEIEUser};Password={ConfigurationData.LEIEPassword};Timeout=60;";

                // Any returned row sets LEIEExclusion. A database failure is only logged, leaving
                // LEIEExclusion false, so the inquiry continues as if the provider were not
                // listed.
                try
                {
                    myConnection = new SqlConnection(myConnectionString);
                    myConnection.Open();
                    myCommand = new SqlCommand(query, myConnection);
                    myCommand.Parameters.AddWithValue("@NPI", procID ?? string.Empty);

                    reader = myCommand.ExecuteReader();
                    if (reader.HasRows)
                    {
                        reader.Read();
                        var result = reader.GetString(0);
                        LEIEExclusion = true;
                        var theMsg =
                            $"NPI {procID} was found on the LEIE Exclusion list. A - ASCx12 AAA*Y**50*N~ Segment will be returned.";
                        Logging.WriteLogFile(theMsg);
                    }
                }
                catch (Exception e)
                {
                    var theMsg = $"LEIE DB Error:: {e.Message}\r\nServer: {ConfigurationData.LEIEServer}, Database: {ConfigurationData.LEIEDatabase}, UserID: {ConfigurationData.LEIEUser}";
                    Logging.WriteLogFile(theMsg + NL + e.StackTrace);
                }
                finally
                {
                    // The finally block closes reader, command and connection whether the query
                    // found a row, found nothing or threw.
                    if (reader != null)
                    {
                        reader.Close();
                        reader.Dispose();
                        reader = null;
                    }

                    myCommand?.Dispose();
                    myConnection?.Close();
                }

                #endregion Check if the NPI provided is on the LEI exclusion list

                // An excluded provider gets code V, the receiver AAA and error 110, and the
                // else-if skips parser-error mapping. The missing-field checks below still run. If
                // one fires, errorReturned turns the code to U and the error to 120. If none
                // fires, control reaches the last else before the ZIP lookup.
                if (LEIEExclusion)
                {
                    p270.PatientData.EligibilityOrBenefitInformationCode = "V";
                    p270.InfoReceiver.AAA = "AAA*Y**50*N";
                    errorMsg = $"Provider NPI: {procID} found in LEIE database";
                    errorCode = 110;
                    ConfigurationData.LogMVI(LogId, 0, "MVI Not Called:", "MVI Payload");
                    ConfigurationData.LogESR(LogId, 0, "ESR not Called", "NO ESR Payload");
                }
                else if (p270.ErrorList.Count > 0)
                {
                    // Parser messages are matched by exact text, trailing spaces included, so
                    // other wording goes to default. The listed pair-relation and EQ01 messages
                    // are ignored. An unlisted message sets the source AAA to 79 and sets
                    // errorReturned.
                    foreach (var err in p270.ErrorList)
                    {
                        Msg = $"LogId {LogId} 270 parse error {err}";
                        ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Error);
                        switch (err)
                        {
                            // A missing date is filled in rather than reported. The first DTP
                            // becomes a 291 D8 segment with today's date as yyyyMMdd; it is added
                            // if the list is empty and replaced otherwise.
                            case "DTP03 is required but missing.":
                                if (p270.PatientData.DtpSegments.Count < 1)
                                {
                                    p270.PatientData.DtpSegments.Add($"DTP*291*D8*{DateTime.Today.Year:D4}{DateTime.Today.Month:D2}{DateTime.Today.Day:D2}");
                                }
                                else
                                {
                                    p270.PatientData.DtpSegments[0] = $"DTP*291*D8*{DateTime.Today.Year:D4}{DateTime.Today.Month:D2}{DateTime.Today.Day:D2}";
                                }
                                continue;
                            case "DMG01 Pair element relation not met.  Specified elements: 01, 02  ":
                                continue;

                            // Adds an AAA*N 58 segment and sets returnAAA62, which keeps the later
                            // missing-birthdate check from adding a second 58 segment.
                            case "Invalid Birthdate":
                                p270.PatientData.AAASegments.Add("AAA*N**58*C");
                                returnAAA62 = true;
                                errorReturned = true;
                                continue;

                            case "NM108 Pair element relation not met.  Specified elements: 08, 09  ":
                                continue;

                            case "EQ01 Element ID is not a valid ID":
                                continue;

                            case "EQ01 Element ID is not a valid IDElement ID is not a valid ID":
                                continue;

                            default:
                                p270.InfoSource.AAA = "AAA*N**79*C";
                                errorReturned = true;
                                continue;
                        }
                    }
                }

                // When the subscriber has no last name, first name or birth date, the dependent
                // becomes the patient. The identifier is read before PatientData is replaced: the
                // subscriber SSN if present, otherwise the primary identifier. The ID code
                // qualifier is carried over too.
                if (!LEIEExclusion && p270.PatientData.LastName.Length == 0 && p270.PatientData.FirstName.Length == 0 &&
                    p270.PatientData.DateOfBirth == DateTime.MinValue)
                {
                    info = p270.PatientData.SocialSecurityNum.Length > 0
                        ? p270.PatientData.SocialSecurityNum
                        : p270.PatientData.PrimaryIdentifier;
                    p270.DependentData.IDCodeQualifier = p270.PatientData.IDCodeQualifier;
                    p270.PatientData = p270.DependentData;
                    p270.PatientData.PrimaryIdentifier = info;

                    // "DTP*291*D8*" is eleven characters, so a first segment shorter than 12
                    // carries no date and is replaced with today's. An empty list gets one added.
                    if (p270.PatientData.DtpSegments.Count < 1)
                    {
                        p270.PatientData.DtpSegments.Add($"DTP*291*D8*{DateTime.Today.Year:D4}{DateTime.Today.Month:D2}{DateTime.Today.Day:D2}");
                    }
                    else if (p270.PatientData.DtpSegments[0].Length < 12)
                    {
                        p270.PatientData.DtpSegments[0] = $"DTP*291*D8*{DateTime.Today.Year:D4}{DateTime.Today.Month:D2}{DateTime.Today.Day:D2}";
                    }
                }

                // These checks run on the possibly swapped PatientData, for excluded providers
                // too. Each missing item adds an AAA*Y segment, sets U and sets errorReturned, so
                // several can be added at once.
                if (p270.PatientData.LastName == "")
                {
                    p270.PatientData.AAASegments.Add("AAA*Y**73*C");
                    p270.PatientData.EligibilityOrBenefitInformationCode = "U";
                    errorReturned = true;
                }

                // Skipped when the parser already reported an invalid birthdate, which added its
                // own 58 segment.
                if (!returnAAA62 && p270.PatientData.DateOfBirth == DateTime.MinValue)
                {
                    p270.PatientData.AAASegments.Add("AAA*Y**58*C");
                    p270.PatientData.EligibilityOrBenefitInformationCode = "U";
                    errorReturned = true;
                }

                // Fires only when both are empty. Either one alone supplies the SSN argument that
                // MVICall receives.
                if (p270.PatientData.SocialSecurityNum == "" && p270.PatientData.PrimaryIdentifier == "")
                {
                    p270.PatientData.AAASegments.Add("AAA*Y**72*C");
                    p270.PatientData.EligibilityOrBenefitInformationCode = "U";
                    errorReturned = true;
                }

                #endregion Track special cases of returning 270 errors

                // Any 270 problem skips MVI and ES. The code becomes U and the error becomes 120,
                // replacing 110 for an excluded provider. Placeholder MVI and ESR rows are
                // written. The receiver ZIP is still taken so the facility lookup runs.
                if (errorReturned)
                {
                    zipcode = p270.InfoReceiver.Zip;

                    #region Log errors

                    p270.PatientData.EligibilityOrBenefitInformationCode = "U";
                    errorMsg = "270 Error";
                    errorCode = 120;
                    ConfigurationData.LogMVI(LogId, 0, "MVI Not Called", "No MVI Payload");
                    ConfigurationData.LogESR(LogId, 0, "ESR not Called", "NO ESR Payload");

                    #endregion Log errors
                }
                else if (!LEIEExclusion && (p270.PatientData != null))
                {
                    // The first trace number, or an empty string, is saved as TRNID by the final
                    // UPDATE.
                    traceNum = p270.PatientData.TraceNumbers.Count > 0
                        ? p270.PatientData.TraceNumbers[0].TraceNumber
                        : "";
                    lastName = (p270.PatientData != null) ? p270.PatientData.LastName : "";
                    firstName = (p270.PatientData != null) ? p270.PatientData.FirstName : "";
                    // Rendered as yyyyMMdd with D4/D2 padding; DateTime.MinValue would render as
                    // "00010101", which is cleared.
                    DOB = $"{p270.PatientData.DateOfBirth.Year:D4}{p270.PatientData.DateOfBirth.Month:D2}{p270.PatientData.DateOfBirth.Day:D2}";

                    if (DOB == "00010101")
                    {
                        DOB = "";
                    }

                    // SSN falls back to the primary identifier when it is blank after trimming.
                    SSN = p270.PatientData.SocialSecurityNum.Trim();

                    if (SSN?.Length == 0)
                    {
                        SSN = p270.PatientData.PrimaryIdentifier;
                    }

                    middleName = (p270.PatientData != null) ? p270.PatientData.MiddleName : "";
                    suffix = (p270.PatientData != null) ? p270.PatientData.NameSuffix : "";
                    gender = (p270.PatientData != null) ? p270.PatientData.Gender : "";
                    // ServiceTypeCode is what GenerateEBSegments later receives as facilityNumber.
                    facilityNumber = (p270.PatientData != null) ? p270.PatientData.ServiceTypeCode : "";
                    zipcode = p270.InfoReceiver.Zip;
                    // Code 6 is the default result that MVI and ES outcomes below replace.
                    p270.PatientData.EligibilityOrBenefitInformationCode = "6";

                    #region Parse DTP Segment

                    // Splitting "DTP*291*D8*<date>" on '*' gives four parts, with the qualifier at
                    // index 2 and the value at index 3. D8 checks one date for both 57 and 62. RD8
                    // expects "<first>-<last>": the first date is checked for both flags and, only
                    // if it passed, the last for 57 alone. Fewer than three parts or any other
                    // qualifier sets 57.
                    var tmpArray = p270.PatientData.DtpSegments[0].Split('*');
                    if (tmpArray.Length < 3)
                    {
                        returnAAA57 = true;
                    }
                    else if (tmpArray[2] == "D8")
                    {
                        ParsePlanDate(tmpArray[3], out returnAAA57, out returnAAA62);
                    }
                    else if (tmpArray[2] == "RD8")
                    {
                        // A range with no '-' or with several yields a part count other than two
                        // and sets 57.
                        var tmpArray2 = tmpArray[3].Split('-');
                        if (tmpArray2.Length != 2)
                        {
                            returnAAA57 = true;
                        }
                        else
                        {
                            if (ParsePlanDate(tmpArray2[0], out returnAAA57, out returnAAA62))
                            {
                                ParsePlanDate(tmpArray2[1], out returnAAA57);
                            }
                        }
                    }
                    else
                    {
                        returnAAA57 = true;
                    }
                    #endregion

                    #region MVI and ES
                    // MVI and ES run only when no 270 error and no date flag is set. Each
                    // stopwatch starts before a one-second pause, so the logged MVI and ES times
                    // include that second.
                    if (!errorReturned && !returnAAA62 && !returnAAA57)
                    {
                        var swMvi = new Stopwatch();
                        swMvi.Start();
                        Thread.Sleep(1000);
                        if (ConfigurationData.TraceEnabled)
                        {
                            Msg = "STARTING The MVI (VAAFI) Web Service Call.";
                            ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Information);
                        }

                        //call mvi
                        payloadResult = "NF";
                        // MVICall returns an identifier on an accepted match, or "NF" when nothing
                        // is found or returned demographics disagree. It returns "" if a lookup
                        // threw. Its four out flags report which field disagreed.
                        payloadResult = MVICall(
                            lastName, firstName, middleName, suffix, gender, DOB, SSN,
                            ConfigurationData.MVIURL, ConfigurationData.MVIPKI, LogId, ConfigurationData.PKICheck,
                            ConfigurationData, out returnAAA71, out returnAAA72,
                            out returnAAA73, out returnAAA75);

                        payloadResult.Trim();

                        #region MVI mismatch AAA segments
                        // Each flag adds its AAA*Y segment and forces U, and MVICall can set
                        // several at once.
                        if (returnAAA71)
                        {
                            p270.PatientData.AAASegments.Add("AAA*Y**71*C");
                            p270.PatientData.EligibilityOrBenefitInformationCode = "U";
                        }

                        if (returnAAA72)
                        {
                            p270.PatientData.AAASegments.Add("AAA*Y**72*C");
                            p270.PatientData.EligibilityOrBenefitInformationCode = "U";
                        }

                        if (returnAAA73)
                        {
                            p270.PatientData.AAASegments.Add("AAA*Y**73*C");
                            p270.PatientData.EligibilityOrBenefitInformationCode = "U";
                        }

                        if (returnAAA75)
                        {
                            p270.PatientData.AAASegments.Add("AAA*Y**75*C");
                            p270.PatientData.EligibilityOrBenefitInformationCode = "U";
                        }

                        #endregion

                        // Stopped after the AAA segments are added, so the MVI time covers the
                        // pause, the lookup and those additions.
                        swMvi.Stop();
                        // Results are sorted in this order. "NX" is a service failure and gets
                        // source AAA 42 R. "NF" is not found. Any other text of two or more
                        // characters not starting with AE or ER counts as a match and goes to ES.
                        // Everything else, including "", falls to the last branch. NX, NF and the
                        // last branch all record error 130.
                        if (payloadResult.Length >= 2 && payloadResult == "NX")
                        {
                            errorMsg = "MVI WEB Service Error Server:500";
                            errorCode = 130;
                            p270.PatientData.EligibilityOrBenefitInformationCode = "U";
                            p270.InfoSource.AAA = "AAA*Y**42*R";
                            ConfigurationData.LogMVI(
                                LogId,
                                (float)swMvi.Elapsed.TotalSeconds,
                                "MVI WEB Service ",
                                "MVI Payload");
                            ConfigurationData.LogESR(LogId, 0, "ESR not Called", "NO ESR Payload");
                            Msg = $"MVI (VAAFI) Web Service Call FAILED: {payloadResult}";
                            ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Warning);
                            if (ConfigurationData.TraceEnabled)
                            {
                                Msg = $"MVI (VAAFI) Web Service Call returned: {payloadResult}.";
                                ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Information);
                            }
                        }
                        else if (payloadResult.Length >= 2 && payloadResult == "NF") // MVI Not Found
                        {
                            errorMsg = "MVI Not Found: " + payloadResult;
                            errorCode = 130;
                            p270.PatientData.EligibilityOrBenefitInformationCode = "U";
                            ConfigurationData.LogMVI(LogId, (float)swMvi.Elapsed.TotalSeconds, "*MVI Not Found",
                                "MVI Payload");
                            ConfigurationData.LogESR(LogId, 0, "ESR not Called", "NO ESR Payload");
                            if (ConfigurationData.TraceEnabled)
                            {
                                Msg = $"MVI (VAAFI) Web Service Call returned: {payloadResult}.";
                                ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Information);
                            }
                        }
                        else if (payloadResult.Length >= 2 && payloadResult != "NF" &&
                                 payloadResult.Substring(0, 2) != "AE" &&
                                 payloadResult.Substring(0, 2) != "ER") //Result is good
                        {
                            // The MVI result is logged as the MVI status, then ESMCall runs with
                            // it as VPIN. ESMCall must finish before the OK branch below reads the
                            // fields it sets.
                            ConfigurationData.LogMVI(LogId, (float)swMvi.Elapsed.TotalSeconds, payloadResult, "MVI Payload");

                            if (ConfigurationData.TraceEnabled)
                            {
                                Msg = "STARTING The ES Web Service Call.";
                                ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Information);
                            }
                            var swESCall = new Stopwatch();
                            swESCall.Start();
                            Thread.Sleep(1000);
                            var esrResult = ESMCall(payloadResult, LogId, ConfigurationData);
                            swESCall.Stop();
                            ConfigurationData.LogESR(LogId, (float)swESCall.Elapsed.TotalSeconds, esrResult, "ESR Payload");

                            // An empty ES result only logs a warning; the code stays 6 and no
                            // begin date is set.
                            if (esrResult.Length == 0)
                            {
                                var msg =
                                    $"ES Web Service Call FAILED ES Return data was empty.";
                                ConfigurationData.AuditLog(LogId, msg, EventLogEntryType.Warning);
                            }
                            else if (esrResult.Length >= 2 && esrResult.Substring(0, 2) == "NF")
                            {
                                p270.PatientData.EligibilityOrBenefitInformationCode = "U";
                                p270.PatientData.BenefitBeginDate = "";
                                if (ConfigurationData.TraceEnabled)
                                {
                                    Msg = "NO Subscribers Info returned from ES.";
                                    ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Error);
                                }
                            }
                            else if (esrResult.Length >= 2 && esrResult.Substring(0, 2) == "NX")
                            {
                                p270.PatientData.EligibilityOrBenefitInformationCode = "U";
                                p270.InfoSource.AAA = "AAA*Y**42*R";
                                p270.PatientData.BenefitBeginDate = "";
                                if (ConfigurationData.TraceEnabled)
                                {
                                    Msg = "NO Subscribers Info returned from ES. Added a AAA segment";
                                    ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Error);
                                }
                            }
                            else if (esrResult.Length >= 3 && esrResult.Substring(0, 3) == "ERR")
                            {
                                p270.PatientData.EligibilityOrBenefitInformationCode = "U";
                                p270.InfoSource.AAA = "AAA*Y**42*R";
                                p270.PatientData.BenefitBeginDate = "";
                                if (ConfigurationData.TraceEnabled)
                                {
                                    Msg = $"Error returned from ES WEB Service: {esrResult}\r\n. Added a AAA segment";
                                    ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Error);
                                }
                            }
                            else //OK Response
                            {
                                // Any other reply is judged by m_Estatus rather than by
                                // esrResult's text; upper-casing lets any casing of "VERIFIED"
                                // pass.
                                m_Estatus = m_Estatus.ToUpper();
                                if (m_Estatus == "VERIFIED" && m_Estatus.Length == 8)
                                {
                                    // The date part before 'T' is kept and hyphens are removed:
                                    // "yyyy-MM-ddT..." becomes "yyyy-MM-dd", then "yyyyMMdd". Code
                                    // 1 marks the patient as verified.
                                    var tmpArray2 = m_Edate.Split('T');
                                    if (tmpArray2.Any())
                                        m_Edate = tmpArray2[0];
                                    m_Edate = m_Edate.Replace("-", "");
                                    p270.PatientData.EligibilityOrBenefitInformationCode = "1";
                                    p270.PatientData.BenefitBeginDate = m_Edate;

                                    // Without an address line the verified result is withdrawn.
                                    // The code becomes U, the begin date is cleared, and the
                                    // patient address is left untouched.
                                    if (m_line1.Length == 0)
                                    {
                                        p270.PatientData.EligibilityOrBenefitInformationCode = "U";
                                        p270.PatientData.BenefitBeginDate = "";
                                        if (ConfigurationData.TraceEnabled)
                                        {
                                            Msg = "NO Subscribers Address returned from ES.";
                                            ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Error);
                                        }
                                    }
                                    else
                                    {
                                        p270.PatientData.AddressLine1 = m_line1;
                                        p270.PatientData.City = m_city;
                                        p270.PatientData.State = m_state;
                                        p270.PatientData.Zip = m_zipcode;
                                    }

                                    if (ConfigurationData.TraceEnabled)
                                    {
                                        Msg =
                                            $"ESCallCall-1A= {m_Estatus} {m_Edate} {esrResult}";
                                        ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Information);
                                    }
                                }
                                else
                                {
                                    // Any status other than VERIFIED keeps code 6 with no begin
                                    // date.
                                    p270.PatientData.EligibilityOrBenefitInformationCode = "6";
                                    p270.PatientData.BenefitBeginDate = "";
                                    if (ConfigurationData.TraceEnabled)
                                    {
                                        Msg =
                                            $"ESCallCall-1A= {m_Estatus} {m_Edate} {esrResult}";
                                        ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Warning);
                                    }
                                }
                            }
                        }
                        else
                        {
                            errorMsg = "MVI Not Found: " + payloadResult;
                            errorCode = 130;
                            p270.PatientData.EligibilityOrBenefitInformationCode = "U";
                            // payloadResult cannot be "NF" here, since that exact value is taken
                            // by the branch above. So this block adds AAA 42 R and a warning for
                            // every result reaching this branch.
                            if (payloadResult != "NF")
                            {
                                p270.InfoSource.AAA = "AAA*Y**42*R";
                                Msg = $"MVI (VAAFI) Web Service Call FAILED: {payloadResult}";
                                ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Warning);
                            }
                            ConfigurationData.LogMVI(LogId, (float)swMvi.Elapsed.TotalSeconds, "MVI Not Found", "MVI Payload");
                            ConfigurationData.LogESR(LogId, 0, "ESR not Called", "NO ESR Payload");
                            if (ConfigurationData.TraceEnabled)
                            {
                                Msg = $"MVI (VAAFI) Web Service Call returned: {payloadResult}.";
                                ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Information);
                            }
                        }
                    }
                    else
                    {
                        // Reached when a plan date failed; errorReturned is false here, so only
                        // the date flags apply. They add AAA*N segments 62 and 57, and the code
                        // becomes U.
                        if (returnAAA62)
                        {
                            p270.PatientData.AAASegments.Add("AAA*N**62*C");
                        }
                        if (returnAAA57)
                        {
                            p270.PatientData.AAASegments.Add("AAA*N**57*C");
                        }

                        p270.PatientData.EligibilityOrBenefitInformationCode = "U";
                    }

                    #endregion MVI and ES
                }
                else
                {
                    // Reached when LEIEExclusion is set and no missing-field check fired. This
                    // overwrites InfoSource.AAA and keeps code V. zipcode was never assigned on
                    // this path, so the facility lookup gets an empty ZIP.
                    Msg = "IParser(s270) FAILED";
                    ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Error);
                    p270.InfoSource.AAA = "AAA*N**79*C";
                }

                #region Zipcode Call

                if (ConfigurationData.TraceEnabled)
                {
                    Msg = "STARTING Facility Zip Code Call";
                    ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Information);
                }

                // ZipCode catches lookup exceptions and returns an empty Facility, which then
                // fails the name test below.
                theFacility = ZipCode(
                    ConfigurationData.ZipServer, ConfigurationData.ZipDatabase, ConfigurationData.ZipUser,
                    ConfigurationData.ZipPassword, zipcode, ConfigurationData, LogId);

                if (theFacility.hasErrors)
                {
                    // The facility error text is audited first, then replaced with the fallback
                    // location.
                    ConfigurationData.AuditLog(LogId, theFacility.errorMsg, EventLogEntryType.Error);
                    theFacility.errorMsg = surl;
                }

                #endregion Zipcode Call

                var msg271 = new StringBuilder();

                // Without a usable facility, the 271 names UNKNOWN with a blank address and phone
                // and the fallback URL.
                if (theFacility.hasErrors || string.IsNullOrEmpty(theFacility.name))
                {
                    p270.NearestVAFacility.FacilityName = "UNKNOWN";

                    p270.NearestVAFacility.AddressLine1 = "";
                    p270.NearestVAFacility.AddressLine2 = "";
                    p270.NearestVAFacility.City = "";
                    p270.NearestVAFacility.State = "";
                    p270.NearestVAFacility.Zip = "";
                    p270.NearestVAFacility.Telephone = "";
                    p270.NearestVAFacility.URL = surl;
                }
                else
                {
                    p270.NearestVAFacility.FacilityName = theFacility.name;
                    p270.NearestVAFacility.AddressLine1 = theFacility.address.street;
                    p270.NearestVAFacility.AddressLine2 = "";
                    p270.NearestVAFacility.City = theFacility.address.city;
                    p270.NearestVAFacility.State = theFacility.address.state;
                    p270.NearestVAFacility.Zip = theFacility.address.zip;

                    // Only the first phone is used. Hyphens and parentheses are removed but spaces
                    // stay, so "(123) 456-7890" becomes "123 4567890".
                    if (theFacility.address.phones.Count > 0)
                    {
                        p270.NearestVAFacility.Telephone = theFacility.address.phones[0];
                        p270.NearestVAFacility.Telephone = p270.NearestVAFacility.Telephone.Replace("-", "");
                        p270.NearestVAFacility.Telephone = p270.NearestVAFacility.Telephone.Replace("(", "");
                        p270.NearestVAFacility.Telephone = p270.NearestVAFacility.Telephone.Replace(")", "");
                    }
                    else
                    {
                        p270.NearestVAFacility.Telephone = "";
                    }
                }

                var m271 = "";
                var send271 = "";
                var strSize271 = "";
                var sndm271 = "";
                // EB segments depend on the service type code and the eligibility code reached so
                // far. If none come back, the reply falls back to a single V segment with source
                // AAA 42 R. The code becomes V, which the final UPDATE stores as EBReturn 0.
                var ebSegments = ConfigurationData.GenerateEBSegments(facilityNumber, p270.PatientData.EligibilityOrBenefitInformationCode);
                if (ebSegments.Count < 1)
                {
                    p270.InfoSource.AAA = "AAA*Y**42*R";
                    p270.PatientData.EligibilityOrBenefitInformationCode = "V";
                    ebSegments.Add(new EBSegment("V", "", facilityNumber, "VA FEE BASIS PROGRAM", "", "", "", "Y"));
                }
                // Build271 receives the AAA segments collected on PatientData by every check
                // above.
                m271 = p270.Build271(ebSegments, p270.PatientData.AAASegments);

                if (m_EmdeonControl != "000000")
                    m271 = m271.Replace(NL, "");

                // For a verified result, the first "DTP*291*D8*" plus its eight date digits (11 +
                // 8 = 19 characters) is swapped for DTP*346*D8 with the ES date. Replace changes
                // every occurrence of that exact 19-character text.
                if (p270.PatientData.EligibilityOrBenefitInformationCode == "1")
                {
                    var pos = m271.IndexOf("DTP*291*D8*");
                    if (pos > 0)
                    {
                        var subStr1 = m271.Substring(pos, 19);
                        var subStr2 = $"DTP*346*D8*{m_Edate}";
                        m271 = m271.Replace(subStr1, subStr2);
                    }
                }

                // Framed like the command replies: six-character control ID plus 271, prefixed by
                // their combined length in six digits. A 500-character 271 gives "000506".
                send271 = emdeonCtrlID;
                send271 += m271;
                strSize271 = $"{send271.Length:D6}";
                sndm271 = $"{strSize271}{send271}";

                #region Send the 271 Response

                // Response is set and the response is logged as OK before the audit UPDATE. The
                // 500 ms pause that follows is counted in EXETime.
                Response = sndm271;
                ConfigurationData.LogResponse(LogId,
                    p270.InfoSource.EntityTypeQualifier, p270.InfoReceiver.EntityTypeQualifier, "OK", 0, "", m271);

                Msg =
                    $"The LANMERO had delivered a 271 Eligibility Response back to the server {remoteEndpointAddress} with the results of {p270.PatientData.EligibilityOrBenefitInformationCode}";
                ConfigurationData.AuditLog(LogId, Msg, EventLogEntryType.Information);
                Thread.Sleep(500);
                swp.Stop();

                #endregion Send the 271 Response

                #region Update Log

                var myCon =
                    $"Data Source={ConfigurationData.LogServer};Initial Catalog={ConfigurationData.LogDatabase};User ID={ConfigurationData.LogUser};Password={ConfigurationData.LogPassword};Timeout=30;";
                var myConn = new SqlConnection(myCon);
                myConn.Open();

                var ebResult = p270.PatientData.EligibilityOrBenefitInformationCode;
                string qry;
                // EBReturn stores 1 or 6 as is and 0 for any other code, such as U or V. Only
                // ErrorMessage and TRNID are parameters; the other values are formatted into the
                // SQL text.
                if (ebResult == "1" || ebResult == "6")
                {
                    qry =
                        $"UPDATE BenefitAuditLog SET EBReturn={ebResult},ErrorId={errorCode}, ErrorMessage=@ErrorMessage, EXETime= {swp.Elapsed.TotalSeconds}, ASC270Errors={p270.ErrorList.Count},TRNID=@TRNID WHERE k_pk_id = {LogId}";
                }
                else
                {
                    qry =
                        $"UPDATE BenefitAuditLog SET EBReturn=0,ErrorId={errorCode}, ErrorMessage=@ErrorMessage, EXETime= {swp.Elapsed.TotalSeconds}, ASC270Errors={p270.ErrorList.Count},TRNID=@TRNID WHERE k_pk_id = {LogId}";
                }

                var myCm = new SqlCommand(qry, myConn);
                myCm.Parameters.AddWithValue("@ErrorMessage", errorMsg ?? string.Empty);
                myCm.Parameters.AddWithValue("@TRNID", traceNum ?? string.Empty);
                // ExecuteReader runs the UPDATE, and the reader is closed at once since no rows
                // come back.
                var dataReader = myCm.ExecuteReader();

                dataReader.Close();
                myCm.Dispose();
                myConn.Close();

                #endregion Update Log
                #endregion log270
            }
        }

        /// <summary>
        /// Used for the end of an RD8 range. The 62 flag is discarded, so a far-future end date
        /// passes as long as it is valid. Returns true when 57 is not set.
        /// </summary>
        private bool ParsePlanDate(string PlanDate, out bool returnAAA57)
        {
            ParsePlanDate(PlanDate, out returnAAA57, out _);
            return !returnAAA57;
        }

        /// <summary>
        /// Returns true only for a real yyyyMMdd date no more than 30 days after today. Lengths 2
        /// to 7 set 57 at once. Otherwise year, month and day come from characters 0-3, 4-5 and
        /// 6-7. A failed TryParse leaves 0, which sets 57.
        /// </summary>
        private bool ParsePlanDate(string PlanDate, out bool returnAAA57, out bool returnAAA62)
        {
            var checkDate = DateTime.MinValue;
            returnAAA57 = false;
            returnAAA62 = false;

            // Basic sanity checks to avoid exceptions later on
            if (PlanDate.Length > 1 && PlanDate.Length < 8)
            {
                returnAAA57 = true;
            }
            else
            {
                int.TryParse(LANMEROShared.Utilities.SafeSubStringMid(PlanDate, 0, 4), out int year1);
                int.TryParse(LANMEROShared.Utilities.SafeSubStringMid(PlanDate, 4, 2), out int month1);
                int.TryParse(LANMEROShared.Utilities.SafeSubStringMid(PlanDate, 6, 2), out int day1);

                if (year1 < 1) returnAAA57 = true;
                if (month1 < 1) returnAAA57 = true;
                if (day1 < 1) returnAAA57 = true;

                if (!returnAAA57)
                {
                    try
                    {
                        // An impossible combination, such as month 13 or day 31 in a 30-day month,
                        // makes this constructor throw, and the catch sets 57.
                        checkDate = new DateTime(year1, month1, day1);
                    }
                    catch (Exception)
                    {
                        returnAAA57 = true;
                        checkDate = DateTime.MinValue;
                    }

                    if (!returnAAA57)
                    {
                        // 62 marks a date more than 30 days after today. 57 is set when the text
                        // differs from its own yyyyMMdd rendering, which catches trailing
                        // characters after eight digits. It also catches padded fields: month " 1"
                        // parses as 1 but renders as "01".
                        returnAAA62 = (checkDate > DateTime.Today.AddDays(30));
                        returnAAA57 = checkDate == DateTime.MinValue || !(PlanDate == "" ||
                                           PlanDate == $"{checkDate.Year:D4}{checkDate.Month:D2}{checkDate.Day:D2}");
                    }
                }
            }
            return !(returnAAA57 || returnAAA62);
        }

        /// <summary>
        /// Any exception from building the facility lookup or from FindFacility is audited with an
        /// "ERR:ZipCode:" prefix and written to the log file. A new Facility is then returned in
        /// place of a result.
        /// </summary>
        private Facility ZipCode(string DBServer, string DB, string user, string PWD, string zipcode, gDataClass theData, int LogId)
        {
            var msg = string.Empty;
            Facility theFacility = null;

            try
            {
                var vaFacs = new VAFacilities(DBServer, DB, user, PWD);
                theFacility = vaFacs.FindFacility(zipcode);
            }
            catch (Exception e)
            {
                msg = $"ERR:ZipCode:{e.Message}";
                theData.AuditLog(LogId, msg, EventLogEntryType.Error);
                theFacility = new Facility();
                Logging.WriteLogFile(msg + NL + e.StackTrace);
            }
            return theFacility;
        }

        /// <summary>
        /// With last name, first name, birth date and SSN all present, a full lookup runs and up to
        /// two narrowed retries may follow. Otherwise one lookup runs with whatever was given. A
        /// lookup that throws ends the method with "", keeping any flags already set.
        /// </summary>
        private string MVICall(
            string lastName,
            string firstName,
            string middleName,
            string suffix,
            string gender,
            string dob,
            string ssn,
            string url,
            string mvipki,
            int LogId,
            string pkiCheck,
            gDataClass theData,
            out bool returnAAA71,
            out bool returnAAA72,
            out bool returnAAA73,
            out bool returnAAA75)
        {
            var mviTask = string.Empty;
            var message = string.Empty;

            returnAAA71 = false;
            returnAAA72 = false;
            returnAAA73 = false;
            returnAAA75 = false;

            var HasLastName = lastName.Length > 0;
            var HasFirstName = firstName.Length > 0;
            var HasDOB = dob.Length > 0;
            var HasSSN = ssn.Length > 0;

            if (HasLastName && HasFirstName && HasDOB && HasSSN)
            {
                #region Send MVI Lookup

                try
                {
                    if (theData.TraceEnabled)
                    {
                        message =
                            $"MVICall-IN= {ssn} {dob} {firstName} {lastName} {middleName} {suffix}\n{url}\n{mvipki}";
                        theData.AuditLog(LogId, message, EventLogEntryType.Information);
                    }

                    PRPA1305 prpa = new PRPA1305();
                    prpa.LastName = lastName;
                    prpa.FirstName = firstName;
                    prpa.MiddleName = middleName;
                    prpa.Suffix = suffix;
                    prpa.Gender = gender;
                    prpa.DOB = dob;
                    prpa.SSN = ssn;
                    prpa.MVI_ID = "YOUR_MVI_SENDER_ID";
                    prpa.MviPki = mvipki;
                    prpa.LOGID = LogId;
                    prpa.URL = url;
                    prpa.WriteLog = theData.LogWEBService;

                    mviTask = prpa.GET_VPID(certificate);

                    // On a hit, the values held by prpa after GET_VPID are compared with the
                    // inputs. Names are compared case-insensitively (73), birth date (71) and SSN
                    // (72) as exact strings. Each mismatch sets its flag and turns the result into
                    // "NF".
                    if (mviTask != "NF")
                    {
                        if (lastName.ToUpper() != prpa.LastName.ToUpper() ||
                            firstName.ToUpper() != prpa.FirstName.ToUpper())
                        {
                            returnAAA73 = true;
                            mviTask = "NF";
                        }

                        if (dob != prpa.DOB)
                        {
                            returnAAA71 = true;
                            mviTask = "NF";
                        }

                        if (ssn != prpa.SSN)
                        {
                            returnAAA72 = true;
                            mviTask = "NF";
                        }
                    }

                    // Read after the comparisons, so it holds this attempt's payload even when the
                    // result was turned into "NF".
                    MVIPayload = prpa.MviPayload;

                    if (theData.TraceEnabled)
                    {
                        message = $"response.Length= {mviTask.Length} {mviTask}";
                        theData.AuditLog(LogId, message, EventLogEntryType.Information);
                    }
                }
                catch (Exception e)
                {
                    message = $"MVI ERROR-1= {e.Message}\n{url}";
                    theData.AuditLog(LogId, message, EventLogEntryType.Error, 188, 500);
                    Logging.WriteLogFile(message + NL + e.StackTrace);
                    return "";
                }

                #endregion Send MVI Lookup

                // A miss, or a mismatch in birth date or SSN only, leads to a retry without the
                // first name. A name mismatch skips all retries.
                if (mviTask == "NF" && !returnAAA73)
                {
                    #region Try without First

                    try
                    {
                        if (theData.TraceEnabled)
                        {
                            message =
                                $"MVICall-IN= {ssn} {dob} {firstName} {lastName} {middleName} {suffix}\n{url}\n{mvipki}";
                            theData.AuditLog(LogId, message, EventLogEntryType.Information);
                        }

                        PRPA1305 prpa = new PRPA1305();
                        prpa.LastName = lastName;
                        prpa.FirstName = "";
                        prpa.MiddleName = middleName;
                        prpa.Suffix = suffix;
                        prpa.Gender = gender;
                        prpa.DOB = dob;
                        prpa.SSN = ssn;
                        prpa.MVI_ID = "YOUR_MVI_SENDER_ID";
                        prpa.MviPki = mvipki;
                        prpa.LOGID = LogId;
                        prpa.URL = url;
                        prpa.WriteLog = theData.LogWEBService;
                        mviTask = prpa.GET_VPID(certificate);

                        // A non-empty reply other than "NF" without the first name means the first
                        // name was what failed, so 73 is set. An empty reply leaves mviTask "",
                        // which skips the next retry and is returned.
                        if (mviTask.Length > 0 && mviTask != "NF")
                        {
                            returnAAA73 = true;
                            mviTask = "NF";
                        }

                        MVIPayload = prpa.MviPayload;
                        if (theData.TraceEnabled)
                        {
                            message = $"response.Length= {mviTask.Length} {mviTask}";
                            theData.AuditLog(LogId, message, EventLogEntryType.Information);
                        }
                    }
                    catch (Exception e)
                    {
                        message = $"MVI ERROR-1= {e.Message}\n{url}";
                        theData.AuditLog(LogId, message, EventLogEntryType.Error, 188, 500);
                        Logging.WriteLogFile(message + NL + e.StackTrace);
                        return "";
                    }

                    #endregion

                    // Still "NF" with neither 73 nor 71 set leads to a retry without the birth
                    // date.
                    if (mviTask == "NF" && !returnAAA73 && !returnAAA71)
                    {
                        #region Try without DOB

                        try
                        {
                            if (theData.TraceEnabled)
                            {
                                message =
                                    $"MVICall-IN= {ssn} {dob} {firstName} {lastName} {middleName} {suffix}\n{url}\n{mvipki}";
                                theData.AuditLog(LogId, message, EventLogEntryType.Information);
                            }

                            PRPA1305 prpa = new PRPA1305();
                            prpa.LastName = lastName;
                            prpa.FirstName = firstName;
                            prpa.MiddleName = middleName;
                            prpa.Suffix = suffix;
                            prpa.Gender = gender;
                            prpa.DOB = "";
                            prpa.SSN = ssn;
                            prpa.MVI_ID = "YOUR_MVI_SENDER_ID";
                            prpa.MviPki = mvipki;
                            prpa.LOGID = LogId;
                            prpa.URL = url;
                            prpa.WriteLog = theData.LogWEBService;

                            mviTask = prpa.GET_VPID(certificate);

                            // Any reply other than "NF", including "", counts as a hit here and
                            // sets 71. A miss sets both 72 and 73, so an inquiry matching nothing
                            // on either retry returns "NF" with those two flags.
                            if (mviTask != "NF")
                            {
                                returnAAA71 = true;
                                mviTask = "NF";
                            }
                            else
                            {
                                returnAAA72 = true;
                                returnAAA73 = true;
                            }

                            MVIPayload = prpa.MviPayload;
                            if (theData.TraceEnabled)
                            {
                                message = $"response.Length= {mviTask.Length} {mviTask}";
                                theData.AuditLog(LogId, message, EventLogEntryType.Information);
                            }
                        }
                        catch (Exception e)
                        {
                            message = $"MVI ERROR-1= {e.Message}\n{url}";
                            theData.AuditLog(LogId, message, EventLogEntryType.Error, 188, 500);
                            Logging.WriteLogFile(message + NL + e.StackTrace);
                            return "";
                        }

                        #endregion
                    }
                }
            }
            else
            {
                #region Incomplete demographics lookup

                // Missing demographics get a single lookup with the blanks as given, compared the
                // same way as the full lookup.
                try
                {
                    if (theData.TraceEnabled)
                    {
                        message =
                            $"MVICall-IN= {ssn} {dob} {firstName} {lastName} {middleName} {suffix}\n{url}\n{mvipki}";
                        theData.AuditLog(LogId, message, EventLogEntryType.Information);
                    }

                    PRPA1305 prpa = new PRPA1305();
                    prpa.LastName = lastName;
                    prpa.FirstName = firstName;
                    prpa.MiddleName = middleName;
                    prpa.Suffix = suffix;
                    prpa.Gender = gender;
                    prpa.DOB = dob;
                    prpa.SSN = ssn;
                    prpa.MVI_ID = "YOUR_MVI_SENDER_ID";
                    prpa.MviPki = mvipki;
                    prpa.LOGID = LogId;
                    prpa.URL = url;
                    prpa.WriteLog = theData.LogWEBService;

                    mviTask = prpa.GET_VPID(certificate);

                    if (mviTask != "NF")
                    {
                        if (lastName.ToUpper() != prpa.LastName.ToUpper() ||
                            firstName.ToUpper() != prpa.FirstName.ToUpper())
                        {
                            returnAAA73 = true;
                            mviTask = "NF";
                        }

                        if (dob != prpa.DOB)
                        {
                            returnAAA71 = true;
                            mviTask = "NF";
                        }

                        if (ssn != prpa.SSN)
                        {
                            returnAAA72 = true;
                            mviTask = "NF";
                        }
                    }

                    MVIPayload = prpa.MviPayload;
                    if (theData.TraceEnabled)
                    {
                        message = $"response.Length= {mviTask.Length} {mviTask}";
                        theData.AuditLog(LogId, message, EventLogEntryType.Information);
                    }
                }
                catch (Exception e)
                {
                    message = $"MVI ERROR-1= {e.Message}\n{url}";
                    theData.AuditLog(LogId, message, EventLogEntryType.Error, 188, 500);
                    Logging.WriteLogFile(message + NL + e.StackTrace);
                    return "";
                }

                // 75 is set only when the single lookup ends in "NF" with none of 71, 72 or 73
                // set.
                if (mviTask == "NF" && !(returnAAA71 | returnAAA72 | returnAAA73))
                {
                    returnAAA75 = true;
                }

                #endregion
            }

            return mviTask;
        }

        /// <summary>
        /// VPIN values "NF" and "AE" skip the service with a warning and return "". Otherwise the
        /// ES status, date and address are copied into the m_ fields, with address parts passed
        /// through RemoveX12Delimiters before Start puts them into the 271. An exception returns
        /// "ERR:ES:" plus its message, which Start's ERR branch handles.
        /// </summary>
        private string ESMCall(string VPIN, int LogId, gDataClass theData)
        {
            var esTask = "";

            try
            {
                if (theData.TraceEnabled)
                {
                    var message = $"ES-IN= {VPIN} {theData.ESURL}";
                    theData.AuditLog(LogId, message, EventLogEntryType.Information);
                }

                if (VPIN != "NF" && VPIN != "AE")
                {
                    ESWebService es = new ESWebService();
                    es.MVI_ID = VPIN;
                    es.LOGID = LogId;
                    es.WriteLog = theData.LogWEBService;
                    es.ESUN = theData.ESUserName;
                    es.ESPW = theData.ESPassword;
                    es.URL = theData.ESURL;
                    esTask = es.CALL_ES();
                    m_Estatus = es.Status;
                    m_Edate = es.Date;
                    m_line1 = LANMEROShared.Utilities.RemoveX12Delimiters(es.Line1);
                    m_city = LANMEROShared.Utilities.RemoveX12Delimiters(es.City);
                    m_state = LANMEROShared.Utilities.RemoveX12Delimiters(es.State);
                    m_zipcode = LANMEROShared.Utilities.RemoveX12Delimiters(es.ZipCode);
                }
                else
                {
                    var message = $"ES Was not called due to the VPIN= {VPIN}";
                    theData.AuditLog(LogId, message, EventLogEntryType.Warning);
                }
            }
            catch (Exception e)
            {
                esTask = $"ERR:ES:{e.Message}";
                Logging.WriteLogFile(esTask + NL + e.StackTrace);
            }

            return esTask;
        }

        /// <summary>
        /// Accepts every username and password; neither argument is read.
        /// </summary>
        public bool CheckAuthorization(string Username, string Password)
        {
            return true;
        }

        /// <summary>
        /// Returns the given password unchanged.
        /// </summary>
        public string DecryptPassword(string Password)
        {
            return Password;
        }

        /// <summary>
        /// Returns an empty string for every username.
        /// </summary>
        public string GetPassword(string Username)
        {
            return "";
        }
    }
}
