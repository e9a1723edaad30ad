/*
 * Builds an X12 interchange as text from values assigned by field name against an implementation
 * specification loaded through the inherited parser. SetFileType loads the specification and
 * records which loops sit directly after an LS segment. The separator and envelope setters fill
 * fields that later calls read. Set turns each value into a delimited segment string stored under
 * its implementation detail ID in the inherited CurrentLoop. GetCompletedFile wraps each loop in
 * the inherited data in ST, BHT and SE inside one ISA/GS envelope, and WriteLoop recursively emits
 * HL segments, the stored segments and LS/LE pairs while counting segments for SE01.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace AnsiParser5010
{
    /// <summary>
    /// Writer side of the parser: it reuses the inherited specification tables (ImpSegments,
    /// CoreSegments, Mappings, CoreElementCodeDefinitions) to build segment templates instead of
    /// reading them.
    /// </summary>
    public class ANSIWriter : ANSIParser
    {
        public ANSIWriter(string connectionString): base(connectionString) {}        
        

        
        /// <summary>
        /// Must run before Set or GetCompletedFile, since both look up the tables that
        /// LoadAnsiSpecification fills.
        /// </summary>
        public void SetFileType(string transactionVersionName, string functionalGroupID)
        {
            LoadAnsiSpecification(transactionVersionName, functionalGroupID);
            // Cleared first so that switching to another file type does not keep LS loops from the
            // previous specification.
            LSLoops.Clear();

            // An implementation segment is a loop start behind an LS when the entry with the key
            // just below it is an LS segment, so that segment's loop identifier is what WriteLoop
            // later wraps in LS/LE.
            var LoopSegments = ImpSegments.Where(kvp => ImpSegments.ContainsKey(kvp.Key-1) && CoreSegments[ImpSegments[kvp.Key-1].CoreSegmentID].HeadID == "LS");
            foreach (var kvp in LoopSegments)
            {
                LSLoops.Add(kvp.Value.LoopIdentifier);
            }
        }        


        /// <summary>
        /// Set these before any Set call, because stored segment strings are built with the element
        /// and composite separators and are split by them again later; changing them afterward
        /// leaves earlier segments unreadable.
        /// </summary>
        public void SetSeparators(char elementSeparator, char compositeSeparator, char repetitionSeparator,
                                  char segmentSeparator)
        {
            this.ElementSeparator = elementSeparator;
            this.CompositeElementSeparator = compositeSeparator;
            this.RepetitionSeparator = repetitionSeparator;
            this.SegmentSeparator = segmentSeparator;
        }
        /// <summary>
        /// The sender and receiver are padded into the fixed-width ISA fields, and the control
        /// number is zero-padded there and in IEA.
        /// </summary>
        public void SetISAFields(string ISASender, string ISAReceiver, string ISAControlNum, string ISATestProductionInd)
        {
            this.ISASenderID = ISASender;
            this.ISAReceiverID = ISAReceiver;
            this.ISAControlNumber = ISAControlNum;
            this.ISATestProductionFlag = ISATestProductionInd;
        }
        /// <summary>
        /// GS values are written as given, with no padding, and GE02 repeats the control number.
        /// </summary>
        public void SetGSFields(string GSSender, string GSReceiver, string GSControlNum)
        {
            this.GSSenderID = GSSender;
            this.GSReceiverID = GSReceiver;
            this.GSControlNumber = GSControlNum;
        }        
        /// <summary>
        /// The value becomes BHT03 of every transaction set in the file.
        /// </summary>
        public void SetSubmitterTransactionIdentifier(string Identifier)
        {
            SubmitterTransactionIdentifier = Identifier;
        }

        #region Write data methods
        /// <summary>
        /// Builds an empty template for one implementation segment, without its name: it starts
        /// with an element separator and adds one after every element, so n elements give n+1
        /// separators. Required elements (Usage 5) with exactly one allowed code get that code
        /// prefilled. For example, three elements where only the first is fixed to code C give
        /// "*C***" with "*" as separator.
        /// </summary>
        private string GenerateBaseSegment(int ImpDetailID)
        {
            string str = this.ElementSeparator.ToString();
            foreach (ImplementationDetail impDetail in ImpSegments[ImpDetailID].Elements)
            {
                if (impDetail.Usage == 5)
                {
                    if (impDetail.ImplementationElementCodeValues.Count == 1)
                    {
                        str += CoreElementCodeDefinitions[impDetail.ImplementationElementCodeValues[0]].CodeValue;
                    }
                    else if (impDetail.Elements.Count > 0)
                    {
                        // Inside a required composite, each fixed single-code component is filled
                        // and the others are left empty, each followed by a composite separator.
                        foreach (ImplementationDetail cd in impDetail.Elements)
                        {
                            if (cd.Usage == 5 && cd.ImplementationElementCodeValues.Count == 1)
                            {
                                str += CoreElementCodeDefinitions[cd.ImplementationElementCodeValues[0]].CodeValue;
                            }
                            str += this.CompositeElementSeparator;
                        }
                        
                        // Only one trailing composite separator is removed, so empty trailing
                        // components before it stay as separators.
                        if (str.EndsWith(CompositeElementSeparator.ToString()))
                            str = str.Substring(0, str.Length - 1);
                    }
                }
                str += this.ElementSeparator;
            }

            return str;
        }
        
        /// <summary>
        /// Method for setting data values
        /// </summary>
        public void Set(string FieldName, string Value)
        {
            // Null or empty values are ignored, so they never create a segment or take an
            // occurrence.
            if (string.IsNullOrEmpty(Value)) return;
            
            if (Mappings.ContainsKey(FieldName))
            {                        
                // Only the first mapping for a field name is used.
                DataMapping dm = Mappings[FieldName][0];                        
                    
                // The first Set that touches a segment in the current loop creates its list with
                // one template occurrence built from the specification.
                if (!CurrentLoop.Segments.ContainsKey(dm.ImplementationTransactionSetDetailID))
                {
                    CurrentLoop.Segments.Add(dm.ImplementationTransactionSetDetailID, new List<string>());
                    CurrentLoop.Segments[dm.ImplementationTransactionSetDetailID].Add(dm.SegmentName +
                        GenerateBaseSegment(dm.ImplementationTransactionSetDetailID));
                }

                // ElementNum 0 means the value is a whole segment string: it replaces the
                // occurrence at SegmentOccurrence, and the list is padded with empty strings up to
                // that index.
                if(Mappings[FieldName][0].ElementNum == 0)
                {
                    while (CurrentLoop.Segments[dm.ImplementationTransactionSetDetailID].Count <= dm.SegmentOccurrence)
                    {
                        CurrentLoop.Segments[dm.ImplementationTransactionSetDetailID].Add("");
                    }
                    CurrentLoop.Segments[dm.ImplementationTransactionSetDetailID][dm.SegmentOccurrence] = Value;
                }
                else
                {
                    // Otherwise the value goes into the first occurrence whose target element is
                    // still empty. If every occurrence already holds a value there, nothing is
                    // written and no new occurrence is added.
                    for (int i = 0; i < CurrentLoop.Segments[dm.ImplementationTransactionSetDetailID].Count; i++)
                    {
                        string segment = CurrentLoop.Segments[dm.ImplementationTransactionSetDetailID][i];
                        // Short segments are padded with separators until the element index
                        // exists. For example, ElementNum 4 on "N3*A" adds separators until the
                        // split yields five parts.
                        if (segment.Split(ElementSeparator).Length <= Mappings[FieldName][0].ElementNum)
                        {
                            while (segment.Split(ElementSeparator).Length <= Mappings[FieldName][0].ElementNum)
                                segment += ElementSeparator;
                        }
                        string[] segmentArray = segment.Split(ElementSeparator);
                        // CompositeNum -1 marks a plain element; otherwise CompositeNum is the
                        // 1-based position of the component inside the element.
                        if (Mappings[FieldName][0].CompositeNum == -1)
                        {
                            if (segmentArray[Mappings[FieldName][0].ElementNum] == "")
                            {
                                segmentArray[Mappings[FieldName][0].ElementNum] = Value;
                                // A mapping with a QualifierIndex also writes its qualifier code
                                // into that element, which overwrites anything already there.
                                if (Mappings[FieldName][0].QualifierIndex != -1)
                                {
                                    segmentArray[Mappings[FieldName][0].QualifierIndex] =
                                        Mappings[FieldName][0].Qualifier;
                                }
                                segment = "";
                                foreach (string item in segmentArray)
                                {
                                    segment += item + ElementSeparator;
                                }
                                // Trailing separators are stripped, so empty trailing elements
                                // from the template or padding are dropped once a value lands.
                                while (segment.EndsWith(ElementSeparator.ToString()))
                                    segment = segment.Substring(0, segment.Length - 1);
                                CurrentLoop.Segments[dm.ImplementationTransactionSetDetailID][i] = segment;
                                break;
                            }
                        }
                        else
                        {
                            string element = segmentArray[Mappings[FieldName][0].ElementNum];
                            string[] compArray = element.Split(CompositeElementSeparator);
                            // The element is padded to exactly CompositeNum components. For
                            // example, an empty element and CompositeNum 3 gain two composite
                            // separators, giving three parts, and the value goes into index 2.
                            for (int x = compArray.Length; x < Mappings[FieldName][0].CompositeNum; x++)
                                 element += CompositeElementSeparator;
                            compArray = element.Split(CompositeElementSeparator);
                            if (compArray[Mappings[FieldName][0].CompositeNum - 1] == "")
                            {
                                compArray[Mappings[FieldName][0].CompositeNum - 1] = Value;
                                element = "";
                                foreach (string elms in compArray)
                                {
                                    element += elms + CompositeElementSeparator;
                                }
                                // Empty trailing components are trimmed the same way before the
                                // element is put back and the segment is rebuilt and trimmed.
                                while (element.EndsWith(CompositeElementSeparator.ToString()))
                                    element = element.Substring(0, element.Length - 1);
                                segmentArray[Mappings[FieldName][0].ElementNum] = element;
                                segment = "";
                                foreach (string items in segmentArray)
                                {
                                    segment += items + ElementSeparator;
                                }
                                while (segment.EndsWith(ElementSeparator.ToString()))
                                    segment = segment.Substring(0, segment.Length - 1);
                                CurrentLoop.Segments[dm.ImplementationTransactionSetDetailID][i] = segment;
                                break;
                            }
                        }
                    }                        
                }
            }            
        }
        
        /// <summary>
        /// Method to convert the programmatic data structure into a complete X12 file
        /// </summary>
        /// <returns>A formatted string with the X12 data structure</returns>
        public string GetCompletedFile()
        {
            StringBuilder sb = new StringBuilder();
                        
            // The ISA elements are fixed width, so the sender and receiver are padded to 15
            // characters and the control number to 9 with leading zeros, as IEA02 repeats it. A
            // value longer than that is not cut down and breaks the layout. The authorization and
            // security fields are written as blanks.
            sb.AppendLine("ISA" +
                       ElementSeparator + "00" +
                       ElementSeparator + "          " + 
                       ElementSeparator + "00" +
                       ElementSeparator + "          " +
                       ElementSeparator + "ZZ" +
                       ElementSeparator + ISASenderID.PadRight(15) +
                       ElementSeparator + "ZZ" +
                       ElementSeparator + ISAReceiverID.PadRight(15) +
                       ElementSeparator + DateTime.Today.ToString("yyMMdd") +
                       ElementSeparator + DateTime.Now.ToString("HHmm") +
                       ElementSeparator + RepetitionSeparator +
                       ElementSeparator + "00501" +
                       ElementSeparator + ISAControlNumber.PadLeft(9, '0') +
                       ElementSeparator + "0" +
                       ElementSeparator + ISATestProductionFlag +
                       ElementSeparator + CompositeElementSeparator +
                       SegmentSeparator);
            
            // GS02 and GS03 are written as given and GS06 repeats GSControlNumber, which GE02 uses
            // too.
            sb.AppendLine("GS" +
                      ElementSeparator + FunctionalGroupID +
                      ElementSeparator + GSSenderID +
                      ElementSeparator + GSReceiverID +
                      ElementSeparator + DateTime.Today.ToString("yyyyMMdd") +
                      ElementSeparator + DateTime.Now.ToString("HHmm") +
                      ElementSeparator + GSControlNumber +
                      ElementSeparator + "X" +
                      ElementSeparator + TransactionVersionName +
                      SegmentSeparator);            
            
            // Each loop at the top level of data becomes one transaction set, numbered from 1 by
            // this counter.
            int TransactionCount = 0;
            foreach (DataLoop loop in data)
            {
                // ST01 comes from the fixed code in the ST template. Only ST01 to ST03 are kept
                // when the segment is rebuilt, so any later template elements are dropped.
                string ST = "ST" + GenerateBaseSegment(Mappings["ST"][0].ImplementationTransactionSetDetailID);
                string[] split = ST.Split(ElementSeparator);
                // The transactions in this file are numbered 000000001 on, and SE02 repeats the
                // number below. BHT02 is fixed at 11, and the dates come from the current clock.
                split[2] = (++TransactionCount).ToString("000000000");
                split[3] = TransactionVersionName;
                ST = split[0] + ElementSeparator + split[1] + ElementSeparator + split[2] + ElementSeparator + split[3];
                sb.AppendLine(ST + SegmentSeparator);
                
                // BHT01 comes from the template. BHT02 to BHT05 are overwritten, so the BHT
                // specification needs at least four elements, or the split is too short for these
                // indexes.
                string BHT = "BHT" + GenerateBaseSegment(Mappings["BHT"][0].ImplementationTransactionSetDetailID);
                string[] split2 = BHT.Split(ElementSeparator);
                split2[2] = "11";
                split2[3] = SubmitterTransactionIdentifier;
                split2[4] = DateTime.Today.ToString("yyyyMMdd");
                split2[5] = DateTime.Now.ToString("HHmm");
                // Trailing empty elements of the template are trimmed after the join.
                BHT = string.Join(ElementSeparator.ToString(), split2).TrimEnd(ElementSeparator);
                sb.AppendLine(BHT + SegmentSeparator);

                // The count starts at 2 for ST and BHT and grows in WriteLoop for each line it
                // writes. The increment after it adds SE itself, so SE01 counts ST through SE. For
                // example, five lines from WriteLoop give 2+5+1=8.
                int SegmentCount = 2;
                // HL numbering restarts at 1 in every transaction set.
                int HLCount = 0;
                WriteLoop(sb, loop, ref SegmentCount, ref HLCount, 0);
                SegmentCount++;
                // SE02 reuses the ST02 control number from split, so the trailer matches its
                // header.
                string SE = ("SE" + ElementSeparator + SegmentCount.ToString() + ElementSeparator + split[2]);
                sb.AppendLine(SE + SegmentSeparator);
            }            
            
            // GE01 counts the transaction sets, one for each loop in data, and IEA reports one
            // group.
            sb.AppendLine("GE" + ElementSeparator + TransactionCount +
                          ElementSeparator + GSControlNumber + SegmentSeparator);
            sb.AppendLine("IEA" + ElementSeparator + "1" + ElementSeparator + ISAControlNumber.PadLeft(9, '0') + SegmentSeparator);
                        
            // Every segment ends with its separator and a line break, and this converts the
            // platform newline to CR LF, so the output is the same on every OS.
            return sb.ToString().Replace(Environment.NewLine, "\r\n");
        }
        
        public void Save(string fileName)
        {
            // The file is written with the default UTF-8 encoding.
            using (StreamWriter sw = new StreamWriter(fileName))
                sw.Write(GetCompletedFile());
        }

        /// <summary>
        /// Set through SetSubmitterTransactionIdentifier and read only when BHT is built.
        /// </summary>
        protected string SubmitterTransactionIdentifier;
        /// <summary>
        /// Loop identifiers filled by SetFileType; WriteLoop writes LS before and LE after child
        /// loops whose key is in this list.
        /// </summary>
        private List<string> LSLoops = new List<string>();

        /// <summary>
        /// Recursively writes one loop and its children, adding one to SegmentCount for each line
        /// written. HL is shared across the whole transaction by ref, while ParentHL is passed by
        /// value, so a child's HL02 refers to its nearest enclosing HL loop and siblings are not
        /// affected.
        /// </summary>
        private void WriteLoop(StringBuilder sb, DataLoop loop, ref int SegmentCount, ref int HL, int ParentHL)
        {
            // Loops whose names start with 2000 get an HL segment. HL01 is the running count plus
            // one, and HL02 is the HL number of the enclosing 2000 loop, left empty for none.
            if (loop.LoopName.StartsWith("2000"))
            {
                SegmentCount++;
                // The loop name must have at least five characters. The expected child level comes
                // from raising the fifth character by one, so "2000A" looks for "2000B", and HL04
                // is 1 only if this loop has such a child.
                string HLChildLoopName = loop.LoopName.Substring(0, 4) + (char)(loop.LoopName[4] + 1);
                string HLSegment = "HL" + GenerateBaseSegment(Mappings[loop.LoopName][0].ImplementationTransactionSetDetailID);
                string[] split = HLSegment.Split(ElementSeparator);
                // Example: the first 2000A loop gets HL01 1 and an empty HL02, and a 2000B child
                // inside it then gets HL01 2 and HL02 1. HL03 stays as the template's fixed code.
                split[1] = (HL + 1).ToString();
                split[2] = ParentHL != 0 ? ParentHL.ToString() : "";
                split[4] = loop.ChildLoops.ContainsKey(HLChildLoopName) ? "1" : "0";
                HLSegment = split[0] + ElementSeparator + split[1] + ElementSeparator + split[2] + ElementSeparator +
                       split[3] + ElementSeparator + split[4] + SegmentSeparator;
                HL++;
                // From here on, ParentHL holds this loop's HL number, so the child loops written
                // below point back to it.
                ParentHL = HL;
                sb.AppendLine(HLSegment);
            }
            
            // Stored segments are written in whatever order loop.Segments enumerates, before any
            // child loop.
            foreach (KeyValuePair<int, List<string>> kvp in loop.Segments)
            {
                foreach (string item in kvp.Value)
                {                                        
                    // Empty placeholders from Set's padding are skipped, as is a segment that is
                    // only its bare segment ID with nothing after it.
                    if (item != "" && item != CoreSegments[ImpSegments[kvp.Key].CoreSegmentID].HeadID)
                    {
                        SegmentCount++;
                        sb.AppendLine(item + SegmentSeparator);
                    }
                }
            }            

            foreach (KeyValuePair<string, List<DataLoop>> ChildLoop in loop.ChildLoops)
            {
                if (LSLoops.Contains(ChildLoop.Key))
                {
                    SegmentCount++;
                    // LS01 and LE01 carry the first four characters of the child loop key.
                    sb.AppendLine("LS" + ElementSeparator + ChildLoop.Key.Substring(0, 4) + SegmentSeparator);
                }

                // Every loop under the same key is wrapped by a single LS/LE pair, not one pair
                // per loop.
                foreach (DataLoop subloop in ChildLoop.Value)
                {
                    WriteLoop(sb, subloop, ref SegmentCount, ref HL, ParentHL);
                }

                if (LSLoops.Contains(ChildLoop.Key))
                {
                    SegmentCount++;
                    sb.AppendLine("LE" + ElementSeparator + ChildLoop.Key.Substring(0, 4) + SegmentSeparator);
                }
            }
        }
        #endregion
    }
}
