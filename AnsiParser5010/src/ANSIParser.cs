/*
 * Loads a transaction-set specification from SQL Server stored procedures into in-memory lookup
 * tables and a tree of segment loops. It also supplies helpers that subclasses use to validate
 * element values and to record parsed data. LoadAnsiSpecification must run before any validation,
 * because ValidateIdentifier and the syntax notes read the dictionaries it fills. Parsed data is
 * collected through StartLoop and EndLoop, which keep a current loop and link each finished loop
 * to its parent or to the top-level list. Each Validate method, like SyntaxNote.Evaluate, returns
 * an empty string for a valid value and an error message otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace AnsiParser5010 {
	public abstract class ANSIParser {
		protected string TransactionVersionName;
		protected string FunctionalGroupID;
		/// <summary>
		/// Holds the connection string passed to the constructor, not a database name;
		/// LoadAnsiSpecification opens a new connection from it on each call.
		/// </summary>
		protected string Database;
		protected char ElementSeparator;
		protected char CompositeElementSeparator;
		protected char SegmentSeparator;
		protected char RepetitionSeparator;
		/// <summary>
		/// Root of the loop tree built from the first result table; after loading it is the bottom
		/// entry of the build stack, the node made for the very first row.
		/// </summary>
		protected ImplementationSegmentNode TopNode;
		/// <summary>
		/// Set only when a row with loop identifier "2300" starts a loop; LoadAnsiSpecification
		/// resets it to null before each load.
		/// </summary>
		protected ImplementationSegmentNode CLMLoop;
		protected ImplementationSegmentNode HL2000B;
		/// <summary>
		/// Loop currently being filled; StartLoop pushes a new one by linking it to this as Parent,
		/// and EndLoop pops back to that parent.
		/// </summary>
		protected DataLoop CurrentLoop;
		public string ISASenderID;
		public string ISAReceiverID;
		public string ISAControlNumber;
		public string ISATestProductionFlag;
		public string GSSenderID;
		public string GSReceiverID;
		public string GSControlNumber;
		/// <summary>
		/// Every dictionary below is keyed by the database row ID from its result table, and each
		/// is cleared at the start of LoadAnsiSpecification.
		/// </summary>
		protected Dictionary<int, ImplementationSegment> ImpSegments = new Dictionary<int, ImplementationSegment>();
		protected Dictionary<int, CoreHead> CoreSegments = new Dictionary<int, CoreHead>();
		protected Dictionary<int, CoreDetail> CoreSegmentDetails = new Dictionary<int, CoreDetail>();
		protected Dictionary<int, CoreHead> CoreComposites = new Dictionary<int, CoreHead>();
		protected Dictionary<int, CoreDetail> CoreCompositeDetails = new Dictionary<int, CoreDetail>();
		protected Dictionary<int, CoreElement> CoreElements = new Dictionary<int, CoreElement>();
		protected Dictionary<int, ImplementationDetail> ImplementationSegmentDetails = new Dictionary<int, ImplementationDetail>();
		protected Dictionary<int, ImplementationDetail> ImplementationCompositeDetails = new Dictionary<int, ImplementationDetail>();
		protected Dictionary<int, CoreElementCodeDefinition> CoreElementCodeDefinitions = new Dictionary<int, CoreElementCodeDefinition>();
		/// <summary>
		/// Loops that had no parent when EndLoop ran, in the order they were finished.
		/// </summary>
		protected List<DataLoop> data = new List<DataLoop>();
		/// <summary>
		/// Mappings grouped by FieldName; a field can have several mappings, stored in row order
		/// with their Priority values kept.
		/// </summary>
		protected Dictionary<string, List<DataMapping>> Mappings = new Dictionary<string, List<DataMapping>>();
		/// <summary>
		/// Format checks for numeric, date and time elements; each regex is anchored at both ends,
		/// so the whole value must match.
		/// </summary>
		private Regex IsDecimal = new Regex(@"^-?\d*\.?\d+$");
		private Regex IsDate = new Regex(@"^(((\d{4}((0[13578]|1[02])(0[1-9]|[12]\d|3[01])|(0[13456789]|1[012])(0[1-9]|[12]\d|30)|02(0[1-9]|1\d|2[0-8])))|((\d{2}[02468][048]|\d{2}[13579][26]))0229))$");
		private Regex IsTime = new Regex(@"^(([0-1][0-9])|([2][0-3]))([0-5][0-9])(([0-5][0-9]\d*)?)$");
		private Regex IsNumeric = new Regex(@"^-?\d+$");

		/// <summary>
		/// Only stores the connection string; nothing touches the database until
		/// LoadAnsiSpecification runs.
		/// </summary>
		protected ANSIParser(string connectionString) {
			this.Database = connectionString;
		}

		protected void LoadAnsiSpecification(string VersionName, string functionalGroupID) {
			TransactionVersionName = VersionName;
			FunctionalGroupID = functionalGroupID;
			// s starts as an empty command so the finally block can dispose it even when opening
			// the connection throws.
			SqlConnection con = new SqlConnection(Database);
			SqlCommand s = new SqlCommand();
			DataSet ds = null;
			SqlDataAdapter da = null;
			try {
				// Clearing every table first means a second load with another version replaces the
				// earlier specification instead of merging into it, and Add would otherwise throw
				// on repeated IDs.
				ImpSegments.Clear();
				CoreSegments.Clear();
				CoreSegmentDetails.Clear();
				CoreComposites.Clear();
				CoreCompositeDetails.Clear();
				CoreElements.Clear();
				ImplementationSegmentDetails.Clear();
				ImplementationCompositeDetails.Clear();
				CoreElementCodeDefinitions.Clear();
				Mappings.Clear();
				CLMLoop = null;
				HL2000B = null;
				con.Open();
				s = new SqlCommand("GetTransactionSet", con);
				s.Parameters.AddWithValue("@VersionName", VersionName);
				s.Parameters.AddWithValue("@FunctionalGroupID", functionalGroupID);
				s.CommandType = CommandType.StoredProcedure;
				// The scalar from GetTransactionSet selects which transaction set GetData returns;
				// the DataSet that follows is read by fixed table index 0 to 11, so the
				// procedure's result order is relied on.
				int tranSetID = Convert.ToInt32(s.ExecuteScalar());
				s.Dispose();
				s = new SqlCommand("GetData", con);
				s.CommandType = CommandType.StoredProcedure;
				s.Parameters.AddWithValue("@TransactionSetID", tranSetID);
				da = new SqlDataAdapter(s);
				ds = new DataSet();
				da.Fill(ds);
				da.Dispose();
				s.Dispose();
				// Stack of open loops: the top is the loop a new segment joins, and popping closes
				// loops as LoopLevel goes back up.
				Stack<ImplementationSegmentNode> loops = new Stack<ImplementationSegmentNode>();
				foreach (DataRow r in ds.Tables[0].Rows) {
					ImplementationSegment seg = new ImplementationSegment();
					seg.ID = Convert.ToInt32(r[0]);
					seg.Area = r[1].ToString();
					seg.Position = Convert.ToInt32(r[2]);
					seg.Usage = Convert.ToInt32(r[3]);
					seg.IndustryName = r[4].ToString();
					seg.CoreSegmentID = Convert.ToInt32(r[5]);
					seg.MaximumUse = Convert.ToInt32(r[6]);
					seg.LoopLevel = Convert.ToInt32(r[7]);
					seg.LoopRepeat = Convert.ToInt32(r[8]);
					seg.LoopIdentifier = r[9].ToString();
					ImpSegments.Add(seg.ID, seg);
					ImplementationSegmentNode node = new ImplementationSegmentNode();
					node.Segment = seg;
					// The first row creates a root node whose own Segment is that row and whose
					// first child is the row's node.
					if (loops.Count == 0) {
						ImplementationSegmentNode top = new ImplementationSegmentNode();
						top.Segment = seg;
						top.Children.Add(node);
						loops.Push(top);
					} else if (seg.LoopIdentifier == "" && seg.LoopLevel == loops.Peek().Segment.LoopLevel) {
						loops.Peek().Add(node);
					} else {
						// Close deeper loops until the segment's level is not below the top of the
						// stack.
						while (seg.LoopLevel < loops.Peek().Segment.LoopLevel)
							loops.Pop();
						if (seg.LoopIdentifier == "") {
							loops.Peek().Add(node);
						} else if (seg.LoopLevel == loops.Peek().Segment.LoopLevel) {
							// A new loop at the same level as the open one closes it first, except
							// for 2000-series loops other than 2000A; those stay open, so 2000B
							// opens beneath 2000A, 2000C beneath 2000B, and so on.
							if (!seg.LoopIdentifier.StartsWith("2000") || seg.LoopIdentifier == "2000A")
								loops.Pop();
						}
						// A loop node's Segment is the loop's first segment, and that segment's
						// node is also its first child.
						if (seg.LoopLevel > loops.Peek().Segment.LoopLevel || (seg.LoopIdentifier.StartsWith("2000") && seg.LoopIdentifier != "2000A")) {
							ImplementationSegmentNode loop = new ImplementationSegmentNode();
							loop.Segment = seg;
							loop.Children.Add(node);
							// 2000-series loops get a Siblings list seeded with themselves,
							// because Add never merges 2000-series children by Position.
							if (seg.LoopIdentifier.StartsWith("2000")) {
								loop.Siblings = new List<ImplementationSegmentNode>();
								loop.Siblings.Add(loop);
							}
							loops.Peek().Add(loop);
							loops.Push(loop);
							if (seg.LoopIdentifier == "2300")
								CLMLoop = loop;
							if (seg.LoopIdentifier == "2000B")
								HL2000B = loop;
						}
					}
				}
				// Popping down to the bottom leaves TopNode as the first-pushed node, the root.
				while(loops.Count > 0)
				   TopNode = loops.Pop();

				// Tables 1 and 2 hold segment headers and their element slots; a detail's missing
				// element or composite ID is stored as -1.
				foreach (DataRow r in ds.Tables[1].Rows) {
					CoreHead head = new CoreHead();
					head.ID = Convert.ToInt32(r[0]);
					head.HeadID = r[1].ToString();
					head.HeadName = r[2].ToString();
					CoreSegments.Add(head.ID, head);
				}

				foreach (DataRow r in ds.Tables[2].Rows) {
					CoreDetail detail = new CoreDetail();
					detail.ID = Convert.ToInt32(r[0]);
					detail.CoreHeadID = Convert.ToInt32(r[1]);
					detail.CoreElementID = r[2] == DBNull.Value ? -1 : Convert.ToInt32(r[2]);
					detail.CoreCompositeID = r[3] == DBNull.Value ? -1 : Convert.ToInt32(r[3]);
					detail.Sequence = Convert.ToInt32(r[4]);
					detail.Repeat = Convert.ToInt32(r[5]);
					CoreSegmentDetails.Add(detail.ID, detail);
				}

				foreach (DataRow r in ds.Tables[3].Rows) {
					CoreHead head = new CoreHead();
					head.ID = Convert.ToInt32(r[0]);
					head.HeadID = r[1].ToString();
					head.HeadName = r[2].ToString();
					CoreComposites.Add(head.ID, head);
				}

				// Composite detail rows have no repeat or nested composite columns, so both are
				// fixed at -1.
				foreach (DataRow r in ds.Tables[4].Rows) {
					CoreDetail detail = new CoreDetail();
					detail.ID = Convert.ToInt32(r[0]);
					detail.CoreHeadID = Convert.ToInt32(r[1]);
					detail.CoreElementID = Convert.ToInt32(r[2]);
					detail.Sequence = Convert.ToInt32(r[3]);
					detail.Repeat = -1;
					detail.CoreCompositeID = -1;
					CoreCompositeDetails.Add(detail.ID, detail);
				}

				foreach (DataRow r in ds.Tables[5].Rows) {
					CoreElement elem = new CoreElement();
					elem.ID = Convert.ToInt32(r[0]);
					elem.DataElementNum = r[1].ToString();
					elem.DataElementName = r[2].ToString();
					elem.DataElementType = r[3].ToString();
					elem.MinLength = Convert.ToInt32(r[4]);
					elem.MaxLength = Convert.ToInt32(r[5]);
					CoreElements.Add(elem.ID, elem);
				}

				// Implementation element details are also attached to their ImpSegments entry, so
				// table 0 must already be loaded; a detail whose ImplementationID has no segment
				// throws KeyNotFoundException.
				foreach (DataRow r in ds.Tables[6].Rows) {
					ImplementationDetail impDetail = new ImplementationDetail();
					impDetail.ID = Convert.ToInt32(r[0]);
					impDetail.ImplementationID = Convert.ToInt32(r[1]);
					impDetail.CoreDetailID = Convert.ToInt32(r[2]);
					impDetail.Usage = Convert.ToInt32(r[3]);
					impDetail.IndustryName = r[4] == DBNull.Value ? "" : r[4].ToString();
					ImplementationSegmentDetails.Add(impDetail.ID, impDetail);
					ImpSegments[impDetail.ImplementationID].Elements.Add(impDetail);
				}

				// Here column 1 is the core detail and column 2 the parent, the reverse of table
				// 6; the parent is a segment-level implementation detail, so composite components
				// hang under the element that holds them.
				foreach (DataRow r in ds.Tables[7].Rows) {
					ImplementationDetail impDetail = new ImplementationDetail();
					impDetail.ID = Convert.ToInt32(r[0]);
					impDetail.CoreDetailID = Convert.ToInt32(r[1]);
					impDetail.ImplementationID = Convert.ToInt32(r[2]);
					impDetail.Usage = Convert.ToInt32(r[3]);
					impDetail.IndustryName = r[4] == DBNull.Value ? "" : r[4].ToString();
					ImplementationCompositeDetails.Add(impDetail.ID, impDetail);
					ImplementationSegmentDetails[impDetail.ImplementationID].Elements.Add(impDetail);
				}

				// Column 1 is an ID later looked up in CoreElementCodeDefinitions by
				// ValidateIdentifier; a row can restrict an element detail, a composite detail, or
				// both.
				foreach (DataRow r in ds.Tables[8].Rows) {
					int ImplementationValueID = Convert.ToInt32(r[1]);
					int ElementDetailID = r[2] == DBNull.Value ? -1 : Convert.ToInt32(r[2]);
					int CompositeDetailID = r[3] == DBNull.Value ? -1 : Convert.ToInt32(r[3]);
					if (ElementDetailID != -1)
						ImplementationSegmentDetails[ElementDetailID].ImplementationElementCodeValues.Add(ImplementationValueID);
					if (CompositeDetailID != -1)
						ImplementationCompositeDetails[CompositeDetailID].ImplementationElementCodeValues.Add(ImplementationValueID);
				}

				foreach (DataRow r in ds.Tables[9].Rows) {
					CoreElementCodeDefinition cecd = new CoreElementCodeDefinition();
					cecd.ID = Convert.ToInt32(r[0]);
					cecd.CoreElementID = Convert.ToInt32(r[1]);
					cecd.PartitionNumber = Convert.ToInt32(r[2]);
					cecd.CodeValue = r[3].ToString();
					cecd.CodeDefinition = r[4].ToString();
					CoreElementCodeDefinitions.Add(cecd.ID, cecd);
				}

				// Syntax notes attach to core details, not implementation details, so every
				// implementation of a segment shares them.
				foreach (DataRow r in ds.Tables[10].Rows) {
					int CoreElementDetailID = r[1] == DBNull.Value ? -1 : Convert.ToInt32(r[1]);
					int CoreCompositeDetailID = r[2] == DBNull.Value ? -1 : Convert.ToInt32(r[2]);
					string Note = r[3].ToString();
					if(CoreElementDetailID != -1)
						CoreSegmentDetails[CoreElementDetailID].SyntaxNotes.Add(new SyntaxNote(Note));
					if(CoreCompositeDetailID != -1)
						CoreCompositeDetails[CoreCompositeDetailID].SyntaxNotes.Add(new SyntaxNote(Note));
				}

				// SegmentName is resolved through the implementation segment to its core segment
				// header, so tables 0 and 1 must be loaded before this loop.
				foreach (DataRow r in ds.Tables[11].Rows) {
					DataMapping m = new DataMapping();
					m.ImplementationTransactionSetDetailID = Convert.ToInt32(r[1]);
					m.SegmentName = CoreSegments[ImpSegments[m.ImplementationTransactionSetDetailID].CoreSegmentID].HeadID;
					m.FieldName = r[2].ToString();
					m.ElementNum = Convert.ToInt32(r[3]);
					m.CompositeNum = r[4] == DBNull.Value ? -1 : Convert.ToInt32(r[4]);
					m.CodeValue = r[5] == DBNull.Value ? null : r[5].ToString();
					m.ReplacementValue = r[6] == DBNull.Value ? null : r[6].ToString();
					m.SegmentOccurrence = r[7] == DBNull.Value ? -1 : Convert.ToInt32(r[7]);
					m.Priority = Convert.ToInt32(r[8]);
					m.Qualifier = r[9] == DBNull.Value ? null : r[9].ToString();
					m.QualifierIndex = r[10] == DBNull.Value ? -1 : Convert.ToInt32(r[10]);
					if (!Mappings.ContainsKey(m.FieldName))
						Mappings.Add(m.FieldName, new List<DataMapping>());
					Mappings[m.FieldName].Add(m);
				}
				// The 2300 loop gets Usage 2 and a second reference inside the 2000B loop, placed
				// just before that loop's last child; it also stays where table 0 placed it.
				if(this.CLMLoop != null) {
					this.CLMLoop.Segment.Usage = 2;
					this.HL2000B.Children.Insert(this.HL2000B.Children.Count - 1, this.CLMLoop);
				}
			} catch (Exception) {
				throw;
			} finally {
				if (ds != null)
					ds.Dispose();
				if (da != null)
					da.Dispose();
				s.Dispose();
				con.Close();
			}

		}

		/// <summary>
		/// The new loop is not attached to its parent until EndLoop, so an unfinished loop is
		/// reachable only through CurrentLoop.
		/// </summary>
		public void StartLoop(string LoopName) {
			DataLoop loop = new DataLoop();
			loop.LoopName = LoopName;
			loop.Parent = CurrentLoop;
			CurrentLoop = loop;
		}

		/// <summary>
		/// Needs a matching StartLoop, since it reads CurrentLoop.Parent. Repeats of a loop name
		/// are appended to one list under the parent, and ChildLoopsIdx starts at -1 the first time
		/// a name appears there.
		/// </summary>
		public void EndLoop() {
			if (CurrentLoop.Parent != null) {
				if (!CurrentLoop.Parent.ChildLoops.ContainsKey(CurrentLoop.LoopName)) {
					CurrentLoop.Parent.ChildLoops.Add(CurrentLoop.LoopName, new List<DataLoop>());
					CurrentLoop.Parent.ChildLoopsIdx.Add(CurrentLoop.LoopName, -1);
				}
				CurrentLoop.Parent.ChildLoops[CurrentLoop.LoopName].Add(CurrentLoop);
				CurrentLoop = CurrentLoop.Parent;
			} else {
				data.Add(CurrentLoop);
				CurrentLoop = null;
			}
		}

		/// <summary>
		/// Chooses the check from the first letter of DataElementType; a type letter not listed
		/// returns "" and so passes unchecked.
		/// </summary>
		protected string ValidateElementType(string Element, List<int> ValidValues, CoreElement ce) {
			switch (ce.DataElementType[0]) {
				case 'I':
					return ValidateIdentifier(Element, ValidValues, ce);
				case 'A':
					return ValidateString(Element, ce);
				case 'D':
					return ValidateDate(Element);
				case 'B':
					return ValidateBinary(Element, ce);
				case 'N':
					return ValidateNumeric(Element, ce);
				case 'R':
					return ValidateDecimal(Element, ce);
				case 'T':
					return ValidateTime(Element, ce);
				default:
					return "";
			}
		}

		/// <summary>
		/// The minus sign is not counted toward length: "-123" is checked as length 3, so it passes
		/// with MinLength 1 and MaxLength 3.
		/// </summary>
		private string ValidateNumeric(string Element, CoreElement ce) {
			if (!IsNumeric.IsMatch(Element))
				return "Element value is not in proper numeric format.";
			Element = Element.Replace("-", "");
			if (Element.Length < ce.MinLength || Element.Length > ce.MaxLength)
				return "Element length " + Element.Length + " does not fall into length requirements of " + ce.MinLength + " - " + ce.MaxLength + ".";
			return "";
		}

		/// <summary>
		/// Sign and decimal point are removed before the length check: "-12.50" counts as 4 digits.
		/// The pattern needs a digit after any point, so "12." fails the format check.
		/// </summary>
		private string ValidateDecimal(string Element, CoreElement ce) {
			if (!IsDecimal.IsMatch(Element))
				return "Element value is not in proper decimal format.";
			Element = Element.Replace("-", "").Replace(".", "");
			if (Element.Length < ce.MinLength || Element.Length > ce.MaxLength)
				return "Element length " + Element.Length + " does not fall into length requirements of " + ce.MinLength + " - " + ce.MaxLength + ".";
			return "";
		}

		private string ValidateIdentifier(string Element, List<int> ImplementationElementCodeValues, CoreElement ce) {

			//Check if there are value restrictions for the element.  
			//If there are, the supplied element must be one of the valid values.
			bool NoValueRestrictions = ImplementationElementCodeValues.Count == 0;
			// Restrictions hold IDs into CoreElementCodeDefinitions; the comparison with CodeValue
			// is exact and case-sensitive.
			foreach(int v in ImplementationElementCodeValues) {
				if(CoreElementCodeDefinitions[v].CodeValue == Element) {
					return "";
				}
			}
			if (!NoValueRestrictions)
				return "Element ID is not a valid ID";

			//If there are no value restrictions, then we must check that the element length is correct
			if (Element.Length < ce.MinLength || Element.Length > ce.MaxLength)
				return "Element length " + Element.Length + " does not fall into length requirements of " + ce.MinLength + " - " + ce.MaxLength + ".";
			return "";
		}

		private string ValidateString(string Element, CoreElement ce) {
			// This also rejects the empty string, which makes the Element[Element.Length - 1] read
			// below in range.
			if (Element.Trim() == "")
				return "Element value must contain at lease one non-space character.";
			// TrimEnd with an empty array trims whitespace. A trailing space is allowed only when
			// the trimmed value is shorter than MinLength: for MinLength 2, "AB " is rejected
			// but "A " is not.
			if (Element[Element.Length - 1] == ' ') {
				string tmp = Element.TrimEnd(new char[]{});
				if (tmp.Length >= ce.MinLength)
					return "Trailing spaces must be suppressed unless they are necessary to satisfy a minimum length.";
			}
			if (Element.Length < ce.MinLength || Element.Length > ce.MaxLength)
				return "Element length " + Element.Length + " does not fall into length requirements of " + ce.MinLength + " - " + ce.MaxLength + ".";
			return "";
		}

		/// <summary>
		/// Only the pattern is checked, not MinLength or MaxLength. It checks days per month and
		/// allows 0229 only in years whose last two digits fit the leap pattern: 20240229 passes,
		/// 20230229 fails.
		/// </summary>
		private string ValidateDate(string Element) {
			if (!IsDate.IsMatch(Element))
				return "Element is not in proper CCYYMMDD date format.";
			return "";
		}

		/// <summary>
		/// Hours 00 to 23 and minutes 00 to 59 are required; seconds and any further digits are
		/// optional: "1430" and "143005" pass, "2400" fails.
		/// </summary>
		private string ValidateTime(string Element, CoreElement ce) {
			if (!IsTime.IsMatch(Element))
				return "Element is not in proper HHMMSSd..d time format.";
			if (Element.Length < ce.MinLength || Element.Length > ce.MaxLength)
				return "Element length " + Element.Length + " does not fall into length requirements of " + ce.MinLength + " - " + ce.MaxLength + ".";
			return "";
		}

		/// <summary>
		/// No format check is made; only the length is tested.
		/// </summary>
		private string ValidateBinary(string Element, CoreElement ce) {
			if (Element.Length < ce.MinLength || Element.Length > ce.MaxLength)
				return "Element length " + Element.Length + " does not fall into length requirements of " + ce.MinLength + " - " + ce.MaxLength + ".";
			return "";
		}

		protected class CoreHead {
			public int ID;
			public string HeadID;
			public string HeadName;
		}

		/// <summary>
		/// CoreElementID or CoreCompositeID is -1 when the slot holds the other kind.
		/// </summary>
		protected class CoreDetail {
			public int ID;
			public int CoreHeadID;
			public int CoreElementID;
			public int Sequence;
			public int CoreCompositeID;
			public int Repeat;
			public List<SyntaxNote> SyntaxNotes = new List<SyntaxNote>();
		}

		protected class CoreElement {
			public int ID;
			public string DataElementNum;
			public string DataElementName;
			public string DataElementType;
			public int MinLength;
			public int MaxLength;
		}

		protected class CoreElementCodeDefinition {
			public int ID;
			public int CoreElementID;
			public int PartitionNumber;
			public string CodeValue;
			public string CodeDefinition;
		}

		/// <summary>
		/// Parsed from a code letter followed by two-digit element numbers: "P0102" gives Paired
		/// with indices 1 and 2 and the text "01, 02".
		/// </summary>
		protected class SyntaxNote {
			private enum NoteType { Paired, Required, Exclusion, Conditional, List, Unknown }
			private NoteType typeOfNote;
			private int[] ElementIndicies;
			private string SpecifiedElements = "";

			public SyntaxNote(string note) {
				switch (note[0]) {
					case 'P':
						typeOfNote = NoteType.Paired;
						break;
					case 'R':
						typeOfNote = NoteType.Required;
						break;
					case 'E':
						typeOfNote = NoteType.Exclusion;
						break;
					case 'C':
						typeOfNote = NoteType.Conditional;
						break;
					case 'L':
						typeOfNote = NoteType.List;
						break;
					default:
						typeOfNote = NoteType.Unknown;
						break;
				}
				// (Length - 1) / 2 drops a trailing odd character, so "P010" yields a single
				// index.
				ElementIndicies = new int[(note.Length - 1) / 2];
				for (int i = 0; i < ElementIndicies.Length; i++) {
					ElementIndicies[i] = Convert.ToInt32(note.Substring(1 + 2 * i, 2));
					SpecifiedElements += note.Substring(1 + 2 * i, 2) + ", ";
				}
				if(SpecifiedElements.EndsWith(", "))
					SpecifiedElements = SpecifiedElements.Substring(0, SpecifiedElements.Length - 2);
			}

			/// <summary>
			/// Each index is used directly as a position in Elements; an element counts as present
			/// only when that position exists and is not "".
			/// </summary>
			public string Evaluate(string[] Elements) {
				switch (typeOfNote) {
				case NoteType.Paired:
					return EvaluatePair(Elements);
				case NoteType.Required:
					return EvaluateRequired(Elements);
				case NoteType.Exclusion:
					return EvaluateExclusion(Elements);
				case NoteType.Conditional:
					return EvaluateConditional(Elements);
				case NoteType.List:
					return EvaluateList(Elements);
				default:
					return "";
				}
			}

			/// <summary>
			/// Paired: all listed elements or none; with "P0102" and only element 1 present, one of
			/// two is present and the note fails.
			/// </summary>
			private string EvaluatePair(string[] Elements) {
				int numPresent = 0;
				for (int i = 0; i < ElementIndicies.Length; i++)
					if (ElementIndicies[i] < Elements.Length && Elements[ElementIndicies[i]] != "")
						numPresent++;
				if (numPresent > 0 && numPresent < ElementIndicies.Length)
					return "Pair element relation not met.  Specified elements: " + SpecifiedElements + "  ";
				else
					return "";
			}

			/// <summary>
			/// Required: at least one listed element must be present.
			/// </summary>
			private string EvaluateRequired(string[] Elements) {
				int numPresent = 0;
				for (int i = 0; i < ElementIndicies.Length; i++)
					if (ElementIndicies[i] < Elements.Length && Elements[ElementIndicies[i]] != "")
						numPresent++;
				if (numPresent == 0)
					return "Required element relation not met.  Specified elements: " + SpecifiedElements + "  ";
				else
					return "";
			}

			/// <summary>
			/// Exclusion: at most one listed element may be present.
			/// </summary>
			private string EvaluateExclusion(string[] Elements) {
				int numPresent = 0;
				for (int i = 0; i < ElementIndicies.Length; i++)
					if (ElementIndicies[i] < Elements.Length && Elements[ElementIndicies[i]] != "")
						numPresent++;
				if (numPresent > 1)
					return "Exclusion element relation not met.  Specified elements: " + SpecifiedElements + "  ";
				else
					return "";
			}

			/// <summary>
			/// Conditional: when the first listed element is present, every other listed element
			/// must be present too; otherwise the note passes.
			/// </summary>
			private string EvaluateConditional(string[] Elements) {
				if (ElementIndicies[0] < Elements.Length && Elements[ElementIndicies[0]] != "") {
					int numPresent = 0;
					for (int i = 1; i < ElementIndicies.Length; i++)
						if (ElementIndicies[i] < Elements.Length && Elements[ElementIndicies[i]] != "")
							numPresent++;
					if (numPresent < ElementIndicies.Length - 1)
						return "Conditional element relation not met.  Specified elements: " + SpecifiedElements + "  ";
				}
				return "";
			}

			/// <summary>
			/// List: when the first listed element is present, at least one of the others must be
			/// present.
			/// </summary>
			private string EvaluateList(string[] Elements) {
				if (ElementIndicies[0] < Elements.Length && Elements[ElementIndicies[0]] != "") {
					int numPresent = 0;
					for (int i = 1; i < ElementIndicies.Length; i++)
						if (ElementIndicies[i] < Elements.Length && Elements[ElementIndicies[i]] != "")
							numPresent++;
					if (numPresent == 0)
						return "List element relation not met.  Specified elements: " + SpecifiedElements + "  ";
				}
				return "";
			}
		}

		protected class DataLoop {
			public string LoopName;
			public DataLoop Parent;
			/// <summary>
			/// Sorted dictionaries, so enumeration runs in key order rather than insertion order.
			/// </summary>
			public SortedDictionary<int, List<string>> Segments = new SortedDictionary<int, List<string>>();
			public SortedDictionary<string, List<DataLoop>> ChildLoops = new SortedDictionary<string, List<DataLoop>>();
			public SortedDictionary<string, int> ChildLoopsIdx = new SortedDictionary<string, int>();
		}

		protected class DataMapping {
			public int ImplementationTransactionSetDetailID;
			public string SegmentName;
			public string FieldName;
			public int ElementNum;
			public int CompositeNum;
			public string CodeValue;
			public string ReplacementValue;
			public int SegmentOccurrence;
			public int Priority;
			public string Qualifier;
			public int QualifierIndex;
		}

		protected class ImplementationSegment {
			public int ID;
			public string Area;
			public int Position;
			public int Usage;
			public string IndustryName;
			public int CoreSegmentID;
			public int MaximumUse;
			public int LoopLevel;
			public int LoopRepeat;
			public string LoopIdentifier;
			public List<ImplementationDetail> Elements = new List<ImplementationDetail>();
		}

		/// <summary>
		/// A node is either a segment or a loop; a loop's Segment is its first segment, which also
		/// appears as its first child.
		/// </summary>
		protected class ImplementationSegmentNode {
			public ImplementationSegment Segment;
			public ImplementationSegmentNode Parent;
			public List<ImplementationSegmentNode> Children = new List<ImplementationSegmentNode>();
			public List<ImplementationSegmentNode> Siblings;
			public int currentRepeatCount;

			/// <summary>
			/// A child whose Position matches an existing child is stored in that child's Siblings
			/// list, seeded with the existing node itself, rather than in Children. 2000-series
			/// loops are exempt and always become separate children. Parent is set in both cases.
			/// </summary>
			public void Add(ImplementationSegmentNode child) {
				child.Parent = this;
				foreach(ImplementationSegmentNode n in this.Children){
					if(child.Segment.Position == n.Segment.Position && (!child.Segment.LoopIdentifier.StartsWith("2000"))) {
						if (n.Siblings == null) {
							n.Siblings = new List<ImplementationSegmentNode>();
							n.Siblings.Add(n);
						}
						n.Siblings.Add(child);
						return;
					}
				}
				Children.Add(child);
			}
		}

		protected class ImplementationDetail {
			public int ID;
			public int ImplementationID;
			public int CoreDetailID;
			public int Usage;
			public string IndustryName;
			/// <summary>
			/// IDs into CoreElementCodeDefinitions; an empty list means ValidateIdentifier checks
			/// only length.
			/// </summary>
			public List<int> ImplementationElementCodeValues = new List<int>();
			/// <summary>
			/// Filled only for segment-level details that hold a composite, with one entry per
			/// component.
			/// </summary>
			public List<ImplementationDetail> Elements = new List<ImplementationDetail>();
		}
	}


}
