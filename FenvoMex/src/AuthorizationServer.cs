using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using LANMEROShared;

namespace AuthorizationServer
{
    /// <summary>
    /// Answers a 005010X217 278 request with its 278 response. The requester's NPI is looked up in
    /// the NPI/TIN crosswalk of the CDW database: a provider on file has the patient event pended
    /// for review (HCR*A4), one that is not gets AAA*N**51*C in the requester loop.
    /// </summary>
    public class RequestProcessor
    {
        private readonly string connectionString;

        public RequestProcessor(string ConnectionString)
        {
            connectionString = ConnectionString;
        }

        /// <summary>
        /// Takes a frame (6-digit length, 6-digit transaction id, X12 interchange) and returns the
        /// response interchange: sender and receiver swapped, the request's control numbers, its
        /// HL loops in order.
        /// </summary>
        public string ProcessRequest(string Frame)
        {
            string isa = Frame.Substring(Frame.IndexOf("ISA"));
            char elementSeparator = isa[3];
            char segmentTerminator = isa[105];
            List<string[]> segments = isa.Split(segmentTerminator)
                .Select(s => s.Trim())
                .Where(s => s.Length > 0)
                .Select(s => s.Split(elementSeparator))
                .ToList();
            string[] ISA = segments.First(s => s[0] == "ISA");
            string[] GS = segments.First(s => s[0] == "GS");
            string[] ST = segments.First(s => s[0] == "ST");
            string[] BHT = segments.First(s => s[0] == "BHT");

            // The HL loops, each as its segments, up to the end of the transaction set
            List<List<string[]>> loops = new List<List<string[]>>();
            foreach (string[] segment in segments.SkipWhile(s => s[0] != "HL").TakeWhile(s => s[0] != "SE"))
            {
                if (segment[0] == "HL")
                    loops.Add(new List<string[]>());
                loops.Last().Add(segment);
            }

            List<string[]> requester = loops.FirstOrDefault(l => l[0].Length > 3 && l[0][3] == "21");
            string[] requesterName = requester == null ? null
                : requester.FirstOrDefault(s => s[0] == "NM1" && s[1] == "1P" && s.Length > 9 && s[8] == "XX");
            bool onFile = requesterName != null && IsProviderOnFile(requesterName[9]);

            if (!onFile && requester != null)
            {
                int prv = requester.FindIndex(s => s[0] == "PRV");
                requester.Insert(prv < 0 ? requester.Count : prv, new[] { "AAA", "N", "", "51", "C" });
            }
            List<string[]> patientEvent = loops.FirstOrDefault(l => l[0].Length > 3 && l[0][3] == "EV");
            if (onFile && patientEvent != null)
            {
                int um = patientEvent.FindIndex(s => s[0] == "UM");
                patientEvent.Insert(um < 0 ? patientEvent.Count : um + 1, new[] { "HCR", "A4" });
            }

            DateTime now = DateTime.Now;
            List<string[]> transaction = new List<string[]>();
            transaction.Add(new[] { "ST", "278", ST[2], "005010X217" });
            transaction.Add(new[] { "BHT", "0007", "11", BHT.Length > 3 ? BHT[3] : "", now.ToString("yyyyMMdd"), now.ToString("HHmm") });
            transaction.AddRange(loops.SelectMany(l => l));
            transaction.Add(new[] { "SE", (transaction.Count + 1).ToString(), ST[2] });

            List<string[]> response = new List<string[]>();
            response.Add(new[] { "ISA", ISA[1], ISA[2], ISA[3], ISA[4], ISA[7], ISA[8], ISA[5], ISA[6], now.ToString("yyMMdd"), now.ToString("HHmm"),
                ISA[11], ISA[12], ISA[13], "0", ISA[15], ISA[16] });
            response.Add(new[] { "GS", "HI", GS[3], GS[2], now.ToString("yyyyMMdd"), now.ToString("HHmm"), GS[6], "X", "005010X217" });
            response.AddRange(transaction);
            response.Add(new[] { "GE", "1", GS[6] });
            response.Add(new[] { "IEA", "1", ISA[13] });

            return string.Concat(response.Select(s => string.Join(elementSeparator.ToString(), s) + segmentTerminator));
        }

        private bool IsProviderOnFile(string NPI)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                SqlCommand command = new SqlCommand("SELECT COUNT(*) FROM App.VA_NPI_TINCrossWalk WHERE NPI = @NPI", connection);
                command.Parameters.AddWithValue("@NPI", NPI);
                int count = Convert.ToInt32(command.ExecuteScalar());
                Logging.WriteLogFile(string.Format("278 requester NPI {0} is {1}on the NPI/TIN crosswalk.", NPI, count > 0 ? "" : "not "));
                return count > 0;
            }
        }
    }
}
