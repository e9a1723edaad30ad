// Stand-in for the MVI and ES web services, which can't be had here. One small HttpListener program on
// 127.0.0.1 answers both SOAP calls as FenvoMex's PRPA1305.cs and ESWebService.cs make them: the MVI
// patient query (PRPA_IN201305UV02, found by SSN, else by name and birth date) with PRPA_IN201306UV02,
// and the ES getEESummaryRequest (keyed by the ICN that MVI gave) with the enrollment summary, or an
// HTTP 500 when the ICN is unknown. Every answer is computed from the request and the people file.
//   mono VAServices.exe [port (9280)] [people file (people.txt beside the exe)]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace VAServices
{
    static class Program
    {
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Hl7 = "urn:hl7-org:v3";
        static List<string[]> people;

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 9280;
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "people.txt");
            people = File.ReadAllLines(file).Where(l => l.Length > 0 && !l.StartsWith("#")).Select(l => l.Split('\t')).ToList();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("MVI and ES stand-in on http://127.0.0.1:{0}/ with {1} people", port, people.Count);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        static void Answer(HttpListenerContext context)
        {
            int status = 200;
            string answer;
            try
            {
                XmlDocument request = new XmlDocument();
                request.Load(context.Request.InputStream);
                XmlElement call = request.GetElementsByTagName("Body", Soap)[0].ChildNodes.OfType<XmlElement>().First();
                if (call.LocalName == "PRPA_IN201305UV02")
                    answer = Mvi(call);
                else
                {
                    string icn = call.GetElementsByTagName("key", call.NamespaceURI)[0].InnerText;
                    string[] person = people.FirstOrDefault(p => p[5] == icn);
                    answer = person == null ? null : Es(call.NamespaceURI, person);
                    if (answer == null)
                    {
                        status = 500;
                        answer = Envelope("<soap:Fault><faultcode>soap:Server</faultcode><faultstring>No Record Found: ICN/VPID Does Not Exist: "
                            + SecurityElement.Escape(icn) + "</faultstring></soap:Fault>");
                    }
                }
            }
            catch (Exception ex)
            {
                status = 500;
                answer = Envelope("<soap:Fault><faultcode>soap:Client</faultcode><faultstring>" + SecurityElement.Escape(ex.Message) + "</faultstring></soap:Fault>");
            }
            byte[] data = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        /// <summary>The HL7 query travels as text in the SOAP body; the person is found by SSN, else by name and birth date.</summary>
        static string Mvi(XmlElement call)
        {
            string text = call.InnerText;
            XmlDocument query = new XmlDocument();
            query.LoadXml(text.Substring(text.IndexOf('<')));
            XmlNamespaceManager ns = new XmlNamespaceManager(query.NameTable);
            ns.AddNamespace("hl7", Hl7);
            Func<string, string> get = path => query.SelectSingleNode("//hl7:parameterList/" + path, ns)?.Value;
            string ssn = get("hl7:livingSubjectId/hl7:value/@extension");
            string family = get("hl7:livingSubjectName/hl7:value/hl7:family/text()");
            string given = get("hl7:livingSubjectName/hl7:value/hl7:given/text()");
            string birth = get("hl7:livingSubjectBirthTime/hl7:value/@value");
            string[] person = ssn != null
                ? people.FirstOrDefault(p => p[0] == ssn)
                : people.FirstOrDefault(p => string.Equals(p[1], family, StringComparison.OrdinalIgnoreCase) && p[3] == birth
                    && (given == null || string.Equals(p[2], given, StringComparison.OrdinalIgnoreCase)));
            string subject = person == null ? "" : string.Format(
                "<subject typeCode=\"SUBJ\"><registrationEvent classCode=\"REG\" moodCode=\"EVN\"><subject1 typeCode=\"SBJ\"><patient classCode=\"PAT\">" +
                "<id root=\"2.16.840.1.113883.4.349\" extension=\"{0}^NI^200M^USVHA^P\"/><id root=\"2.16.840.1.113883.4.1\" extension=\"{1}\"/>" +
                "<patientPerson><name use=\"L\"><given>{2}</given><family>{3}</family></name><administrativeGenderCode code=\"{4}\"/>" +
                "<birthTime value=\"{5}\"/></patientPerson></patient></subject1></registrationEvent></subject>",
                person[5], person[0], SecurityElement.Escape(person[2]), SecurityElement.Escape(person[1]), person[4], person[3]);
            return Envelope(string.Format("<PRPA_IN201306UV02 xmlns=\"{0}\" ITSVersion=\"XML_1.0\"><controlActProcess classCode=\"CACT\" moodCode=\"EVN\">{1}" +
                "<queryAck><queryResponseCode code=\"{2}\"/></queryAck></controlActProcess></PRPA_IN201306UV02>",
                call.NamespaceURI, subject, person == null ? "NF" : "OK"));
        }

        /// <summary>The enrollment summary of the person with the ICN, its address when the people file has one.</summary>
        static string Es(string ns, string[] person)
        {
            string address = person.Length > 8 && person[8].Length > 0 ? string.Format(
                "<address><addressTypeCode>Permanent</addressTypeCode><line1>{0}</line1><city>{1}</city><state>{2}</state><zipCode>{3}</zipCode></address>",
                SecurityElement.Escape(person[8]), SecurityElement.Escape(person[9]), person[10], person[11]) : "";
            string enrollment = person.Length > 7 && person[6].Length > 0 ? string.Format(
                "<enrollmentDeterminationInfo><enrollmentStatus>{0}</enrollmentStatus><enrollmentDate>{1}</enrollmentDate></enrollmentDeterminationInfo>",
                person[6], person[7]) : "";
            return Envelope(string.Format("<getEESummaryResponse xmlns=\"{0}\"><summary><demographics><contactInfo><addresses>{1}</addresses></contactInfo>" +
                "</demographics>{2}</summary></getEESummaryResponse>", ns, address, enrollment));
        }

        static string Envelope(string body)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Soap + "\"><soap:Body>" + body + "</soap:Body></soap:Envelope>";
        }
    }
}
