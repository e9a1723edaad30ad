/*
 * Reads an X12 interchange, checks it against an implementation-segment tree, and then serves
 * field values from the segments it accepted. ParseFile takes the separators from the fixed-width
 * ISA header and reads ISA and GS values. It then calls LoadAnsiSpecification and starts the
 * recursive ValidateAnsi walk. That walk consumes the split segments through the shared SegmentIdx
 * cursor and uses IdentifySegment to choose among alternatives that share a tag. ValidateElements
 * checks each segment's fields, and AddDataSegment files the raw text of each accepted segment.
 * Afterwards, callers move through the stored loops with ReadNext and read values with Get, which
 * always reads from the loop ReadNext last made current; the Write*HTML helpers append the
 * optional report to HTMLOut in document order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Net;

namespace AnsiParser5010
{
    /// <summary>
    /// Per-file state (the segment array, the cursor, the report text and the ReadNext position) is
    /// kept in instance fields, so one instance works on one interchange at a time.
    /// </summary>
    public class ANSIReader : ANSIParser
    {
        private string FileData;
        /// <summary>
        /// Holds the result of splitting on the segment terminator; because the file ends with a
        /// terminator, the last entry is the empty text after it, and that entry is never visited.
        /// </summary>
        private string[] Segments;
        /// <summary>
        /// The cursor into Segments that every recursion level of ValidateAnsi shares; a segment is
        /// consumed only where this is incremented, so a nested call's progress is what its caller
        /// sees.
        /// </summary>
        private int SegmentIdx;
        private bool WriteHTMLOutput;
        /// <summary>
        /// The report is built by string concatenation in output order: each segment row comes
        /// first, followed by its collapsible element table.
        /// </summary>
        private string HTMLOut;
        /// <summary>
        /// Starts at -1 so that the first ReadNext("000003") call moves to index 0 of the top-level
        /// data.
        /// </summary>
        private int LoopIdx = -1;

        /// <summary>
        /// ParseFile does not clear this list, so messages from earlier calls stay in it; one
        /// failure can add several entries, such as a specific message plus the combined element
        /// error.
        /// </summary>
        public List<String> errorList = new List<String>();

        public ANSIReader(string connectionString)
            : base(connectionString)
        {

        }
        /// <summary>
        /// Returns the HTML report, or an empty string when bWriteHTMLOutput is false; validation
        /// results go to errorList, and the accepted segments go to the loop data that ReadNext and
        /// Get use.
        /// </summary>
        public string ParseFile(string fileData, bool bWriteHTMLOutput)
        {
            FileData = fileData;
            // Line breaks are stripped, except the one that is the segment terminator (ISA's last
            // character, position 105).
            if (FileData[105] != '\r')
                FileData = FileData.Replace("\r", "");
            if (FileData[105] != '\n')
                FileData = FileData.Replace("\n", "");
            WriteHTMLOutput = bWriteHTMLOutput;
            // The measured time covers everything from the header read to the end of validation,
            // and it is only reported in the HTML output.
            Stopwatch timer = new Stopwatch();
            timer.Start();
            
            //Parse out header information
            string InterchangeSegment = FileData.Substring(0, 106);
            // ISA is fixed width, so each separator sits at a known position: the element
            // separator follows "ISA" at index 3, the repetition separator is the ISA11 character
            // at 82, the component separator is ISA16 at 104, and the terminator is at 105.
            ElementSeparator = InterchangeSegment[3];
            CompositeElementSeparator = InterchangeSegment[104];
            RepetitionSeparator = InterchangeSegment[82];
            SegmentSeparator = InterchangeSegment[105];

            // Index 0 of the split is "ISA", so index n is ISAn: ISA06 is the sender, ISA08 the
            // receiver, ISA13 the control number and ISA15 the usage indicator.
            string[] ISAelements = InterchangeSegment.Split(ElementSeparator);
            ISASenderID = ISAelements[6];
            ISAReceiverID = ISAelements[8];
            ISAControlNumber = ISAelements[13];
            ISATestProductionFlag = ISAelements[15];

            // The GS segment starts right after the 106-character ISA and runs up to the next
            // terminator; GS01, GS02, GS03, GS06 and GS08 are then read by position.
            string FunctionalGroup = FileData.Substring(106, FileData.IndexOf(SegmentSeparator, 106) - 106);
            string[] GSelements = FunctionalGroup.Split(ElementSeparator);
            GSSenderID = GSelements[2];
            GSReceiverID = GSelements[3];
            GSControlNumber = GSelements[6];
            // Receives GS08 and GS01 from the GS segment; this call comes before any segment is
            // checked against TopNode or CoreSegments.
            LoadAnsiSpecification(GSelements[8], GSelements[1]);

            // Example: "ISA*...~GS*...~IEA*...~" splits into three segments plus a trailing empty
            // entry, and the ValidateAnsi loop bound stops before that entry.
            Segments = FileData.Split(SegmentSeparator);
            
            SegmentIdx = 0;
            HTMLOut = "";

            if (WriteHTMLOutput)
            {
                WriteStartHTMLDoc();
            }

            //Validate     
            ImplementationSegmentNode Parent = new ImplementationSegmentNode();
            // A synthetic root node with TopNode as its only child, so that TopNode can be
            // matched, counted and repeated like any other loop; its empty segment gives
            // root-level messages a blank loop name.
            Parent.Children.Add(TopNode);
            // "000003" is the same name ReadNext treats as the top level.
            TopNode.Segment.LoopIdentifier = "000003";
            Parent.Segment = new ImplementationSegment();

            ValidateAnsi(Parent);
            timer.Stop();
            if (WriteHTMLOutput)
            {
                WriteEndHTMLDoc();
                HTMLOut += "Loading, Parsing, and Validation took " + timer.ElapsedMilliseconds + " ms" ;              
            }
            return HTMLOut;
        }
        /// <summary>
        /// Exposes the separators detected by the last ParseFile call, so callers can split the raw
        /// segments that Get returns when a mapping's ElementNum is 0.
        /// </summary>
        public void GetSeparators(out char elementSeparator, out char compositeSeparator, out char repetitionSeparator, out char segmentSeparator)
        {
            elementSeparator = ElementSeparator;
            compositeSeparator = CompositeElementSeparator;
            repetitionSeparator = RepetitionSeparator;
            segmentSeparator = SegmentSeparator;
        }
        /// <summary>
        /// Matches segments to the ordered children of Loop, where s is the expected child. Each
        /// s-- keeps the same child for the next pass. Matching a loop child recurses, and
        /// returning hands control back to the enclosing loop, which then sees the same unconsumed
        /// segment. The result is false when any check here or below fails.
        /// </summary>
        private bool ValidateAnsi(ImplementationSegmentNode Loop)
        {
            bool passed = true;
            bool insideLSLoop = false;
            // Stops when every child has been considered or when only the trailing empty segment
            // remains.
            for (int s = 0; s < Loop.Children.Count && SegmentIdx < Segments.Length - 1; s++)
            {
                //We only det two choices to pick from, it is always the current loop we are in or we find a new one
                ImplementationSegmentNode ChildLoop = Loop.Children[s];
                ImplementationSegmentNode CurrentLoop = null;

                string fileSegment = Segments[SegmentIdx];
                string[] Elements = fileSegment.Split(ElementSeparator);

                // Envelope segments are written to the report and consumed, but they are never
                // matched; the s-- means the expected child does not move.
                if (Elements[0] == "ISA" || Elements[0] == "GS" || Elements[0] == "GE" || Elements[0] == "IEA")
                {
                    //envelope segments are listed but not validated against the loops
                    if (WriteHTMLOutput)
                    {
                        WriteSegmentMainHTMLTable(fileSegment, "000003", null, "");
                    }
                    SegmentIdx++;
                    // The decrement cancels the loop's s++, so the same expected child meets the
                    // next segment.
                    s--;
                    continue;
                }

                // When the previous child is an LS segment and the current child is a loop, the
                // walk returns to the caller unless the LS was actually seen and its LE has not
                // yet been seen.
                if (s > 0 && ChildLoop.Children.Count > 0 && CoreSegments[Loop.Children[s - 1].Segment.CoreSegmentID].HeadID == "LS" && !insideLSLoop)
                {
                    return passed;
                }

                // The segment's tag matches the expected child's tag, but that child may be one of
                // several alternatives or an optional segment.
                if (CoreSegments[ChildLoop.Segment.CoreSegmentID].HeadID == Elements[0])//We end up here if an optional loop seg tries to be validated
                {
                    if (ChildLoop.Siblings != null)
                    {
                        // For HL, the level code in HL03 tells the alternatives apart; for other
                        // tags, the first element does. IdentifySegment looks at
                        // Elements[qualifierIndex + 1].
                        int qualifierIndex = Elements[0] == "HL" ? 2 : 0;
                        CurrentLoop = IdentifySegment(Elements, ChildLoop.Siblings, qualifierIndex);
                    }
                    else
                    {
                        CurrentLoop = ChildLoop;
                    }

                    if (CurrentLoop != null)
                    {
                        // This count is per node and is reset by the enclosing loop once each of
                        // its iterations ends, so it counts uses within a single parent
                        // occurrence.
                        CurrentLoop.currentRepeatCount++;

                        if (CurrentLoop.Children.Count > 0)
                        {
                            // A LoopRepeat of 0 or less is never treated as exceeded; for example,
                            // with LoopRepeat 2 the third occurrence is reported here but is still
                            // validated.
                            if (CurrentLoop.currentRepeatCount > CurrentLoop.Segment.LoopRepeat && CurrentLoop.Segment.LoopRepeat > 0)
                            {
                                if (WriteHTMLOutput)
                                {
                                    WriteSegmentMainHTMLTable("", "", null, "Maximum repeat count of a loop reached.");
                                }

                                errorList.Add(CurrentLoop.Segment.LoopIdentifier + " repeated too many times.");
                                passed = false;
                            }

                            // A loop with LoopRepeat 1 gets no StartLoop/EndLoop pair, so its
                            // segments are filed in whatever data loop is already open.
                            if (CurrentLoop.Segment.LoopRepeat != 1)
                            {
                                //only start a new loop if it actually repeats.
                                StartLoop(CurrentLoop.Segment.LoopIdentifier);
                            }

                            // The recursive call consumes the loop's own header segment as its
                            // first child, along with everything else inside the loop, and stops
                            // at the first segment that belongs elsewhere.
                            passed &= ValidateAnsi(CurrentLoop);
                            // Keeping s on this child lets a following header of the same loop
                            // start another occurrence.
                            s--; //move to the next segment and evaluate it;

                            if (CurrentLoop.Segment.LoopRepeat != 1)
                            {
                                EndLoop();
                            }

                            if (CurrentLoop.currentRepeatCount > CurrentLoop.Segment.LoopRepeat && CurrentLoop.Segment.LoopRepeat > 0)
                            {
                                if (WriteHTMLOutput)
                                {
                                    WriteSegmentMainHTMLTable("", "", null, "End of extra loop.");
                                }

                                passed = false;
                            }

                            //reset the count of those sub loops
                            foreach (ImplementationSegmentNode node in CurrentLoop.Children)
                            {
                                // The child counts and sibling counts are cleared so that the next
                                // occurrence of this loop applies MaximumUse and LoopRepeat from
                                // zero.
                                node.currentRepeatCount = 0;
                                if (node.Siblings != null)
                                {
                                    foreach (ImplementationSegmentNode sib in node.Siblings)
                                    {
                                        sib.currentRepeatCount = 0;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Tracks whether an LS/LE bracket is open; the LS return check above
                            // and the missing-LE check below both read this flag.
                            if (Elements[0] == "LS")
                            {
                                insideLSLoop = true;
                            }

                            if (Elements[0] == "LE")
                            {
                                insideLSLoop = false;
                            }

                            StringBuilder elementTable = new StringBuilder();
                            // Builds the element rows into their own buffer, which is added to
                            // HTMLOut only after the segment row is written.
                            bool bPassed = ValidateElements(elementTable, Elements, CurrentLoop.Segment.Elements, false);

                            // A MaximumUse of -1 means no limit. An over-limit segment is still
                            // filed and consumed.
                            if (CurrentLoop.currentRepeatCount > CurrentLoop.Segment.MaximumUse && CurrentLoop.Segment.MaximumUse != -1)
                            {
                                if (WriteHTMLOutput)
                                {
                                    WriteSegmentMainHTMLTable(fileSegment, Loop.Segment.LoopIdentifier, CurrentLoop.Segment, "Maximum repeat count of a segment reached.");
                                }
                                errorList.Add(Loop.Segment.LoopIdentifier + " " + Elements[0] + " repeated too many times.");
                                passed = false;
                            }
                            else
                            {
                                if (WriteHTMLOutput)
                                {
                                    // A failed element check passes a single space as the error,
                                    // which turns the row yellow without adding any message text.
                                    WriteSegmentMainHTMLTable(fileSegment, Loop.Segment.LoopIdentifier, CurrentLoop.Segment, (bPassed ? "" : " "));
                                }
                            }
                            // The segment is filed under its implementation segment ID in the data
                            // loop opened last; this is the inherited CurrentLoop member, not the
                            // local variable of the same name.
                            AddDataSegment(CurrentLoop.Segment.ID, fileSegment);
                            // When s is 0, the child is the loop's header, and moving past it
                            // means a second header ends this occurrence instead of repeating
                            // inside it.
                            if (s != 0)
                            {  //stay on the same loop the first time we go through. it may contain the segment and it may have multiple ocurrences 
                                //which haven't been processed yet.
                                s--;
                            }

                            if (WriteHTMLOutput)
                            {
                                HTMLOut += elementTable.ToString();
                            }
                            SegmentIdx++;
                        }
                    }
                    else
                    {
                        // When no alternative matched, the segment is consumed with an error,
                        // except HL; an unidentified HL is left unconsumed, and only the result is
                        // marked failed.
                        if (Elements[0] != "HL")
                        {
                            if (WriteHTMLOutput)
                            {
                                WriteSegmentMainHTMLTable(fileSegment, "", null, "Cannot differentiate segment.");
                            }

                            errorList.Add(Loop.Segment.LoopIdentifier + " " + Elements[0] + " could not identify segment.");
                            SegmentIdx++;
                            s--;
                        }
                        passed = false;
                    }
                }
                else //We end up here if a required loop segment trys to be validated
                {
                    //check to see if there is a segment that is more appropriate for in this location in the loop.

                    int index = Loop.Children.FindIndex((isn) => { return CoreSegments[isn.Segment.CoreSegmentID].HeadID == Elements[0]; });
                    // An index of 0 is the loop's own header, which means a new occurrence of this
                    // loop, so the walk falls through and finishes the occurrence; -1 starts a
                    // search through the enclosing loops.
                    if (index <= 0)
                    {
                        // The search stops at the first ancestor that lists the tag; if one does,
                        // nothing is reported and the current loop runs out so the ancestor can
                        // take the segment.
                        for (ImplementationSegmentNode parent = Loop.Parent; parent != null && index == -1; parent = parent.Parent)
                        {
                            index = parent.Children.FindIndex((isn) => { return CoreSegments[isn.Segment.CoreSegmentID].HeadID == Elements[0]; });
                        }
                        //no future segment was found look back for a prior unfinished segment (this could also be some kind of special case that we miss)
                        if (index == -1)
                        {
                            if (WriteHTMLOutput)
                            {
                                WriteSegmentMainHTMLTable(fileSegment, "", null, "Segment unexpected.");
                            }

                            errorList.Add(Loop.Segment.LoopIdentifier + " " + Elements[0] + " segment is not valid for the current loop.");
                            SegmentIdx++;
                            s--;
                            passed = false;
                        }
                    }
                    else if (index < s)
                    {
                        // The tag belongs to an earlier child of this loop, so it is consumed as
                        // out of order; a tag that belongs to a later child (index > s) is left
                        // for the walk to reach.
                        if (WriteHTMLOutput)
                        {
                            WriteSegmentMainHTMLTable(fileSegment, Loop.Segment.LoopIdentifier, null, "Segment out of order or maximum repeat count reached.");
                        }
                        errorList.Add(Loop.Segment.LoopIdentifier + " " + Elements[0] + " segment is out of order.");
                        SegmentIdx++;
                        s--;
                        passed = false;
                    }

                    // Runs whenever the expected child did not match. A required child (usage 5)
                    // never seen in this occurrence, or an awaited LE while inside an LS bracket,
                    // is reported before s moves on. Example: with children NM1, N3, N4 and a
                    // missing required N3, the N4 segment at s=1 reports N3 and then matches at
                    // s=2.
                    if (ChildLoop.Segment.Usage == 5 && ChildLoop.currentRepeatCount == 0 || (insideLSLoop && CoreSegments[ChildLoop.Segment.CoreSegmentID].HeadID == "LE"))
                    {
                        if (WriteHTMLOutput)
                        {
                            WriteSegmentMainHTMLTable("", "", null, "Required segment: " + CoreSegments[ChildLoop.Segment.CoreSegmentID].HeadID + " not found.");
                        }

                        errorList.Add(Loop.Segment.LoopIdentifier + " " + CoreSegments[ChildLoop.Segment.CoreSegmentID].HeadID + " segment is required but missing.");
                        passed = false;
                    }
                }
            }

            return passed;
        }
        /// <summary>
        /// Keeps only the candidates whose qualifier value at Elements[qual + 1] is in the code
        /// list of their element, or of that element's first component when the element is a
        /// composite. A single survivor is returned. With several survivors and qual 0, the search
        /// is repeated on them using the second element. In every other case it returns null,
        /// including any tie on HL03.
        /// </summary>
        private ImplementationSegmentNode IdentifySegment(string[] Elements, List<ImplementationSegmentNode> segments, int qual)
        {
            List<ImplementationSegmentNode> possibleSegments = new List<ImplementationSegmentNode>();
            foreach (ImplementationSegmentNode node in segments)
            {
                List<int> CodeValues = null;

                ImplementationDetail eDetail = null;
                // An implementation detail with child details describes a composite; in that case
                // the code list and the compared value both come from its first component.
                if (node.Segment.Elements[qual].Elements.Count > 0)
                {
                    eDetail = node.Segment.Elements[qual].Elements[0];
                }


                if (eDetail == null)
                {
                    CodeValues = node.Segment.Elements[qual].ImplementationElementCodeValues;
                }
                else
                {
                    CodeValues = eDetail.ImplementationElementCodeValues;
                }
                // Elements[0] is the tag, so the detail at index qual describes Elements[qual +
                // 1].
                string value = Elements[qual + 1];

                if (eDetail != null)
                {
                    string[] split = value.Split(CompositeElementSeparator);
                    value = split[0];
                }

                foreach (int id in CodeValues)
                {
                    if (value == CoreElementCodeDefinitions[id].CodeValue)
                    {
                        possibleSegments.Add(node);
                    }
                }
            }

            // A node can be added once for each code it matches, so duplicate code values in a
            // list produce more than one entry here.
            if (possibleSegments.Count == 1)
            {
                return possibleSegments[0];
            }
            else if (possibleSegments.Count > 1 && qual == 0)
            {
                return IdentifySegment(Elements, possibleSegments, 1);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Checks one segment, or one composite when bComposite is true, against its implementation
        /// details. For a segment, Elements[0] is the tag and the details start at Elements[1]; for
        /// a composite, they start at index 0. Rows go to sb, and messages go to errorList.
        /// </summary>
        private bool ValidateElements(StringBuilder sb, string[] Elements, List<ImplementationDetail> ElementDetails, bool bComposite)
        {
            bool passed = true;

            // c is the detail index, always e - startindex; for example, in "NM1*85*2",
            // Elements[2] is checked against detail 1.
            int startindex = bComposite ? 0 : 1;
            if (!bComposite && WriteHTMLOutput)
            {
                sb.AppendLine("\t\t<div id='" + SegmentIdx.ToString() + "' class='div_tree_closed'>\r\n");
                sb.AppendLine("        <table class='report_tree_link' border='0' cellpadding='0' cellspacing='0' width='100'>\r\n");
            }
          
            // Elements beyond the last detail are skipped without any message.
            for (int e = startindex, c = e - startindex; e < Elements.Length; e++, c++)
            {

                if (ElementDetails != null && ElementDetails.Count > c)
                {
                    string elementError = "";
                    string additionalInfo = "";
                    // Segment elements are named as tag plus position, such as "NM103"; composite
                    // components are named by a position counted from 1, such as "02".
                    string elementNumber = bComposite ? (e + 1).ToString("00") : Elements[0] + e.ToString("00");

                    //Locate the CoreElement
                    CoreDetail coreDetail;
                    if (bComposite)
                    {
                        coreDetail = CoreCompositeDetails[ElementDetails[c].CoreDetailID];
                    }
                    else
                    {
                        coreDetail = CoreSegmentDetails[ElementDetails[c].CoreDetailID];
                    }

                     //see if a repeat is ok
                    String[] eleList = Elements[e].Split(RepetitionSeparator);
                    // Example: with Repeat 1, "A^B" splits into two repetitions when ^ is the
                    // repetition separator, which exceeds the limit. A Repeat of -1 means no
                    // limit.
                    if ((eleList.Length > coreDetail.Repeat) && (coreDetail.Repeat != -1))
                    {           //huston, we have a problem! more reps than allowed!
                        errorList.Add(elementNumber + " repeat count has been exceeded.");
                        elementError = "Element repeat count has been exceeded. ";
                    }

                    // Syntax notes are evaluated against the whole element array, and each
                    // non-empty result is added to this element's error text.
                    foreach (SyntaxNote note in coreDetail.SyntaxNotes)
                    {
                        elementError += note.Evaluate(Elements);
                    }
                   foreach (String ele in eleList)
                    {
                        // Usage 5 means required and usage 8 means not used, as the messages
                        // state.
                        if (ele == "" && ElementDetails[c].Usage == 5)
                        {
                            elementError += "The element is required but is empty or missing. ";
                            errorList.Add(elementNumber + " is required but missing.");
                        }
                        if (ele != "")
                        {
                            if (ElementDetails[c].Usage == 8)
                            {
                                elementError += "The element is not used but a value was supplied. ";
                                errorList.Add(elementNumber + " is not used but a value was supplied.");
                            }
                            else if (coreDetail.CoreCompositeID == -1)
                            {
                                //element datatype validation.
                                elementError += ValidateElementType(ele, ElementDetails[c].ImplementationElementCodeValues, CoreElements[coreDetail.CoreElementID]);

                                // The code definition is looked up only while the element has no
                                // errors and has an implementation code list; it is shown beside
                                // the value.
                                if (elementError == "" && ElementDetails[c].ImplementationElementCodeValues.Count > 0)
                                {
                                    foreach (int id in ElementDetails[c].ImplementationElementCodeValues)
                                    {
                                        if (CoreElementCodeDefinitions[id].CodeValue == ele)
                                        {
                                            additionalInfo = CoreElementCodeDefinitions[id].CodeDefinition;
                                        }
                                    }
                                }
                            }

                            // The display name falls back from the industry name to the core
                            // element name and then to the composite head name.
                            string eleName = ElementDetails[c].IndustryName;
                            if (string.IsNullOrEmpty(eleName) && coreDetail.CoreElementID != -1)
                            {
                                eleName = CoreElements[coreDetail.CoreElementID].DataElementName;
                            }
                            if (string.IsNullOrEmpty(eleName) && coreDetail.CoreCompositeID != -1)
                            {
                                eleName = CoreComposites[coreDetail.CoreCompositeID].HeadName;
                            }

                            if (WriteHTMLOutput)
                            {
                                WriteElementHTMLTable(sb, elementNumber, ele, additionalInfo, eleName, elementError);
                            }
                            // Once an element is in error it adds to errorList for every non-empty
                            // repetition, because elementError is not reset between repetitions.
                            if (elementError != "")
                            {
                                passed = false;
                                errorList.Add(elementNumber + " " + elementError);
                            }
                            //composite validation
                            if (coreDetail.CoreCompositeID != -1 && ElementDetails[c].Usage != 8) //don't bother to check composite if it isn't used.
                            {
                                // Components are split on the composite separator and checked
                                // against the element's child details.
                                passed &= ValidateElements(sb, ele.Split(CompositeElementSeparator), ElementDetails[c].Elements, true);
                            }
                        }
                    }
                }
            }

            // Trailing elements that were omitted are reported only when their detail is required.
            // Example: "N4*CITY" has 2 entries against 3 details, so c runs over 1 and 2, which
            // are named N402 and N403.
            if (ElementDetails != null && Elements.Length - startindex < ElementDetails.Count) //incomplete
            {
                for (int e = Elements.Length, c = e - startindex; c < ElementDetails.Count; e++, c++)
                {
                    string elementNumber = bComposite ? (e + 1).ToString("00") : Elements[0] + e.ToString("00");
                    ImplementationDetail iDetail = ElementDetails[c];
                    if (iDetail.Usage == 5)
                    {
                        CoreDetail coreDetail;
                        if (bComposite)
                        {
                            coreDetail = CoreCompositeDetails[ElementDetails[c].CoreDetailID];
                        }
                        else
                        {
                            coreDetail = CoreSegmentDetails[ElementDetails[c].CoreDetailID];
                        }

                        string eleName = ElementDetails[c].IndustryName;
                        if (string.IsNullOrEmpty(eleName) && coreDetail.CoreElementID != -1)
                        {
                            eleName = CoreElements[coreDetail.CoreElementID].DataElementName;
                        }
                        if (string.IsNullOrEmpty(eleName) && coreDetail.CoreCompositeID != -1)
                        {
                            eleName = CoreComposites[coreDetail.CoreCompositeID].HeadName;
                        }
                        if (WriteHTMLOutput)
                        {
                            WriteElementHTMLTable(sb, elementNumber, "", "", eleName, iDetail.Usage == 5 ? "The element is required but is empty or missing." : "");
                        }
                        errorList.Add(elementNumber + " is required but is empty or missing.");
                        passed = false;
                    }
                }
            }

            if (!bComposite && WriteHTMLOutput)
            {
                sb.AppendLine("            </table>\r\n");
                sb.AppendLine("            </div>\r\n");
            }
            return passed;
        }
        /// <summary>
        /// Raw segment text is grouped by implementation segment ID in arrival order; positions in
        /// each list are the occurrence numbers that Get's SegmentOccurrence uses.
        /// </summary>
        protected void AddDataSegment(int ImplementationSegmentID, string FileSegment)
        {
            if (!CurrentLoop.Segments.ContainsKey(ImplementationSegmentID))
            {
                CurrentLoop.Segments.Add(ImplementationSegmentID, new List<string>());
            }
            CurrentLoop.Segments[ImplementationSegmentID].Add(FileSegment);
        }
        /// <summary>
        /// Moves CurrentLoop to the next occurrence of LoopName and returns false when none
        /// remains. Each name's position is stored with its parent, so repeated calls walk the
        /// occurrences in order.
        /// </summary>
        public bool ReadNext(string LoopName)
        {
            if (LoopName == "000003") //from "Start", don't need to worry about multiple st's because the segments are only added if they are valid and we stop if we have any invalid ansi issue
            {
                // Top-level data is walked with LoopIdx, which is never reset.
                LoopIdx++;
                if (data.Count > LoopIdx)
                {
                    CurrentLoop = data[LoopIdx];
                    return true;
                }
                return false;

            }
            else if (CurrentLoop.ChildLoops.ContainsKey(LoopName))
            {
                // The stored index is advanced before the bounds check, and it is saved only when
                // an occurrence exists at that position, so an exhausted name keeps returning
                // false.
                int currIdx = CurrentLoop.ChildLoopsIdx[LoopName];
                if (CurrentLoop.ChildLoops[LoopName].Count > ++currIdx)
                {
                    CurrentLoop.ChildLoopsIdx[LoopName] = currIdx;
                    CurrentLoop = CurrentLoop.ChildLoops[LoopName][currIdx];
                    return true;
                }
                return false;

            }
            else
            {
                // The loop name can belong to an ancestor, such as the next sibling loop; only the
                // nearest ancestor that lists the name is used, and its result is final.
                for (DataLoop tmpLoop = CurrentLoop.Parent; tmpLoop != null; tmpLoop = tmpLoop.Parent)
                {
                    //the loop may belong to a level above the current one
                    if (tmpLoop.ChildLoops.ContainsKey(LoopName))
                    {
                        int currIdx = tmpLoop.ChildLoopsIdx[LoopName];
                        if (tmpLoop.ChildLoops[LoopName].Count > ++currIdx)
                        {
                            tmpLoop.ChildLoopsIdx[LoopName] = currIdx;
                            CurrentLoop = tmpLoop.ChildLoops[LoopName][currIdx];
                            return true;
                        }
                        return false;
                    }
                }
                return false;
            }           

        }
        /// <summary>
        /// Returns the value mapped to FieldName from the current data loop. Mappings are tried in
        /// order, and the first one that finds a segment with enough elements produces the result.
        /// When no mapping does, the result is an empty string.
        /// </summary>
        public String Get(String FieldName)
        {
            String retVal = "";
            if (!Mappings.ContainsKey(FieldName))
            {
                return retVal;
            }

            String file;
            foreach (DataMapping map in Mappings[FieldName])
            {
                if (CurrentLoop.Segments.ContainsKey(map.ImplementationTransactionSetDetailID)) //the segment exists somewhere in there.
                {
                    file = "";
                    // With a negative SegmentOccurrence this check always holds, and a qualifier
                    // search is used instead.
                    if (CurrentLoop.Segments[map.ImplementationTransactionSetDetailID].Count > map.SegmentOccurrence)
                    {
                        if (map.SegmentOccurrence >= 0)
                        {//The map is only parsing a set occurrence of the segment (ie. N3 - 1, N3 - 2, etc...)
                            file = CurrentLoop.Segments[map.ImplementationTransactionSetDetailID][map.SegmentOccurrence];
                        }
                        else if (map.Qualifier != null)
                        {
                            //We need to find the one that has a certain code in a position. (ie. NM1 - 85, NM1-71 with NM101 = 85)
                            foreach (string s in CurrentLoop.Segments[map.ImplementationTransactionSetDetailID])
                            {
                                string[] Elements = s.Split(ElementSeparator);
                                // Segments too short to contain the qualifier position are
                                // skipped. The first segment whose element at QualifierIndex
                                // equals Qualifier is used.
                                if (Elements.Length > map.QualifierIndex)
                                {
                                    if (Elements[map.QualifierIndex] == map.Qualifier)
                                    {
                                        file = s;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (file != "")
                    {
                        // An ElementNum of 0 returns the whole raw segment.
                        if (map.ElementNum == 0)
                        {
                            return file;
                        }
                        string[] line = file.Split(ElementSeparator);
                        if (line.Length > map.ElementNum)
                        {
                            retVal = line[map.ElementNum];
                            // Example: with ElementNum 3 and CompositeNum 1, "SV1*HC:99213*..."
                            // yields "HC:99213" split into components, and component 1 is "99213";
                            // a missing component gives "".
                            if (map.CompositeNum != -1)
                            {
                                string[] composite = line[map.ElementNum].Split(CompositeElementSeparator);
                                if (composite.Length > map.CompositeNum)
                                {
                                    retVal = composite[map.CompositeNum];
                                }
                                else
                                {
                                    retVal = "";
                                }
                            }
                            // A value equal to CodeValue is replaced by ReplacementValue, or by ""
                            // when no replacement is set; an empty value is never replaced.
                            if (retVal != "" && map.CodeValue == retVal)
                            {
                                if (map.ReplacementValue != null)
                                {
                                    return map.ReplacementValue;
                                }
                                else
                                {
                                    return "";
                                }
                            }
                            else
                            {
                                return retVal;
                            }
                        }
                    }
                }

            }
            return retVal;
        }

        /// <summary>
        /// The element cell turns red when the error text is non-empty. The data value and the
        /// error are HTML-encoded, while the code definition and the name are inserted as given.
        /// </summary>
        private void WriteElementHTMLTable(StringBuilder sb, string ElementName, string ElementData, string IDDesc, string ElementDescription, string ElementError)
        {
            sb.AppendLine("         <tr>");
            sb.AppendLine("             <td bgcolor='White' width='28'></td>");
            sb.AppendLine("             <td align='left' bgcolor='" + (ElementError != "" ? "Red" : "Gainsboro") + "' width='10' >" + ElementName + "</td>");
            sb.AppendLine("             <td width='150'> &nbsp;<STRONG>" + WebUtility.HtmlEncode(ElementData) + "</STRONG></td>");
            sb.AppendLine("             <td align='left' width='400'><STRONG><FONT color='#006600'>" + IDDesc + "</STRONG></td>");
            sb.AppendLine("             <td> " + ElementDescription + " <FONT color='Red'>" + WebUtility.HtmlEncode(ElementError) + "</td>");
            sb.AppendLine("         </tr>");
        }
        /// <summary>
        /// The anchor id and the toggle_tree argument both use SegmentIdx, which still has the same
        /// value as the id ValidateElements gave the element div, so clicking the segment opens its
        /// own element table.
        /// </summary>
        private void WriteSegmentMainHTMLTable(string fileSegment, string Loop, ImplementationSegment iSeg, string SegmentError)
        {
            StringBuilder sb = new StringBuilder();
            int indent = 0;

            // Spaces become &nbsp; so that the segment text keeps its spacing in HTML.
            fileSegment = WebUtility.HtmlEncode(fileSegment).Replace(" ", "&nbsp;");

            string SegmentDescription = (iSeg != null ? (String.IsNullOrEmpty(iSeg.IndustryName) ? CoreSegments[iSeg.CoreSegmentID].HeadName : iSeg.IndustryName) : "");
            string Spacer = "&nbsp;";
            // Any non-empty error, including the single space used for element failures, marks the
            // row yellow.
            string color = SegmentError == "" ? "White" : "Yellow";
            sb.AppendLine("\t\t\t<table class='report_tree_link' table border='0' cellpadding='0' cellspacing='0' width='75' ID='Table" + indent + "'>");
            sb.AppendLine("         <tr>");
            sb.AppendLine("             <td bgcolor='Gainsboro' width='45'>" + Loop + "</td>");
            sb.AppendLine("             <td bgcolor='" + color + "' width='400'><STRONG>" + Spacer + "<a href=\"javascript:toggle_tree('" + SegmentIdx.ToString() + "')\" id=\"A" + SegmentIdx.ToString() + "\">" + fileSegment + "</STRONG></td>");
            sb.AppendLine("             <td >" + SegmentDescription + " <FONT color='Red'>" + SegmentError + "</td>");
            sb.AppendLine("         </tr>");
            sb.AppendLine("         </table>");
            HTMLOut += sb.ToString();
        }
        /// <summary>
        /// Writes the document head: toggle_tree switches an element between div_tree, which is
        /// displayed, and div_tree_closed, which is hidden, and every element table starts closed.
        /// </summary>
        private void WriteStartHTMLDoc()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\">");
            sb.AppendLine("<html>");
            sb.AppendLine("<head>");
            sb.AppendLine("    <script language=\"javaScript\">");
            sb.AppendLine("    var prefix = '';\r\n");
            sb.AppendLine("    if (prefix==null || prefix!='') {");
            sb.AppendLine("        var prefix = \"\";");
            sb.AppendLine("    }\r\n");
            sb.AppendLine("    function toggle_tree(id) {\r\n");
            sb.AppendLine("        element = document.getElementById(id);");
            sb.AppendLine("        if (!element) return;\r\n");
            sb.AppendLine("        if (element.className == 'div_tree') {");
            sb.AppendLine("            element.className = 'div_tree_closed'");
            sb.AppendLine("        }");
            sb.AppendLine("        else {");
            sb.AppendLine("            element.className = 'div_tree';");
            sb.AppendLine("        }");
            sb.AppendLine("    }");
            sb.AppendLine("    </script>\r\n\r\n");
            sb.AppendLine("    <style type=\"text/css\">");
            sb.AppendLine("    .div_tree {");
            sb.AppendLine("    padding-left:12px;");
            sb.AppendLine("    display:block;");
            sb.AppendLine("    }");
            sb.AppendLine("    .div_tree_closed {");
            sb.AppendLine("    padding-left:12px;");
            sb.AppendLine("    display:none;");
            sb.AppendLine("    }");
            sb.AppendLine("    .report_tree_link {");
            sb.AppendLine("    width:100%;");
            sb.AppendLine("    font-size: 6pt;");
            sb.AppendLine("    font-family: arial, helvetica, sans-serif;");
            sb.AppendLine("    margin-left:2px;");
            sb.AppendLine("    padding-right:2px;");
            sb.AppendLine("    margin-top:2px;");
            sb.AppendLine("    border-spacing:0px;");
            sb.AppendLine("    }");
            sb.AppendLine("    a,a:visited,a:active,a:hover {");
            sb.AppendLine("    text-decoration: underline;");
            sb.AppendLine("    color: #0000cf;");
            sb.AppendLine("    }");
            sb.AppendLine("    select {");
            sb.AppendLine("    font-family: arial, helvetica, sans-serif;");
            sb.AppendLine("    vertical-align: middle;");
            sb.AppendLine("    }");
            sb.AppendLine("    td {");
            sb.AppendLine("    font-family: arial, helvetica, sans-serif;");
            sb.AppendLine("    font-size: 8pt;");
            sb.AppendLine("    }");
            sb.AppendLine("    .report_result {");
            sb.AppendLine("    width:100%;");
            sb.AppendLine("    font-size: 6pt;");
            sb.AppendLine("    font-family: arial, helvetica, sans-serif;");
            sb.AppendLine("    margin-left:2px;");
            sb.AppendLine("    padding-right:2px;");
            sb.AppendLine("    margin-top:2px;");
            sb.AppendLine("    border-spacing:0px;");
            sb.AppendLine("    }");
            sb.AppendLine("    </style>\r\n");
            sb.AppendLine("    <title></title>");
            sb.AppendLine("    <meta name=\"GENERATOR\" content=\"Microsoft Visual Studio .NET 7.1\">");
            sb.AppendLine("    <meta name=\"vs_targetSchema\" content=\"http://schemas.microsoft.com/intellisense/ie5\">");
            sb.AppendLine("</head>");
            sb.AppendLine("<body>");
            HTMLOut += sb.ToString();
        }

        /// <summary>
        /// Closes the document; ParseFile appends the timing line after this closing markup.
        /// </summary>
        private void WriteEndHTMLDoc()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("\t\t</div>");
            sb.AppendLine("\t</div>");
            sb.AppendLine("</body>");
            sb.AppendLine("</html>");
            HTMLOut += sb.ToString();
        }

    }
}
