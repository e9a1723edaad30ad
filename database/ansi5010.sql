-- The X12 implementation guide tables that AnsiParser5010.ANSIParser.LoadAnsiSpecification reads:
-- GetTransactionSet gives the id of a guide, GetData its twelve result sets, each read by
-- position. Included by setup.sql while connected to ansi5010.

-- X12 standard: segments, composites, elements and their codes
CREATE TABLE IF NOT EXISTS CoreSegment (ID int PRIMARY KEY, HeadID varchar(3) NOT NULL, HeadName varchar(100) NOT NULL);
CREATE TABLE IF NOT EXISTS CoreComposite (ID int PRIMARY KEY, HeadID varchar(4) NOT NULL, HeadName varchar(100) NOT NULL);
CREATE TABLE IF NOT EXISTS CoreElement (ID int PRIMARY KEY, DataElementNum varchar(6) NOT NULL, DataElementName varchar(100) NOT NULL,
    DataElementType varchar(2) NOT NULL, MinLength int NOT NULL, MaxLength int NOT NULL);
-- An element or a composite at its place in a segment
CREATE TABLE IF NOT EXISTS CoreSegmentDetail (ID int PRIMARY KEY, CoreHeadID int NOT NULL REFERENCES CoreSegment,
    CoreElementID int REFERENCES CoreElement, CoreCompositeID int REFERENCES CoreComposite, Sequence int NOT NULL, Repeat int NOT NULL);
CREATE TABLE IF NOT EXISTS CoreCompositeDetail (ID int PRIMARY KEY, CoreHeadID int NOT NULL REFERENCES CoreComposite,
    CoreElementID int NOT NULL REFERENCES CoreElement, Sequence int NOT NULL);
CREATE TABLE IF NOT EXISTS CoreElementCodeDefinition (ID int PRIMARY KEY, CoreElementID int NOT NULL REFERENCES CoreElement,
    PartitionNumber int NOT NULL, CodeValue varchar(20) NOT NULL, CodeDefinition varchar(255) NOT NULL);
-- Syntax notes such as P0809 or R0203, on the first element they name
CREATE TABLE IF NOT EXISTS SyntaxNote (ID int PRIMARY KEY, CoreSegmentDetailID int REFERENCES CoreSegmentDetail,
    CoreCompositeDetailID int REFERENCES CoreCompositeDetail, Note varchar(20) NOT NULL);

-- Implementation guides: a transaction set, its segments in document order, and their usage
CREATE TABLE IF NOT EXISTS TransactionSet (ID int PRIMARY KEY, VersionName varchar(20) NOT NULL, FunctionalGroupID varchar(2) NOT NULL);
CREATE TABLE IF NOT EXISTS ImplementationSegment (ID int PRIMARY KEY, TransactionSetID int NOT NULL REFERENCES TransactionSet,
    Area varchar(10) NOT NULL, Position int NOT NULL, Usage int NOT NULL, IndustryName varchar(100) NOT NULL,
    CoreSegmentID int NOT NULL REFERENCES CoreSegment, MaximumUse int NOT NULL, LoopLevel int NOT NULL, LoopRepeat int NOT NULL,
    LoopIdentifier varchar(10) NOT NULL DEFAULT '');
CREATE TABLE IF NOT EXISTS ImplementationSegmentDetail (ID int PRIMARY KEY, ImplementationSegmentID int NOT NULL REFERENCES ImplementationSegment,
    CoreSegmentDetailID int NOT NULL REFERENCES CoreSegmentDetail, Usage int NOT NULL, IndustryName varchar(100));
CREATE TABLE IF NOT EXISTS ImplementationCompositeDetail (ID int PRIMARY KEY, CoreCompositeDetailID int NOT NULL REFERENCES CoreCompositeDetail,
    ImplementationSegmentDetailID int NOT NULL REFERENCES ImplementationSegmentDetail, Usage int NOT NULL, IndustryName varchar(100));
-- The codes an implementation element allows
CREATE TABLE IF NOT EXISTS ImplementationElementCodeValue (ID int PRIMARY KEY,
    CoreElementCodeDefinitionID int NOT NULL REFERENCES CoreElementCodeDefinition,
    ImplementationSegmentDetailID int REFERENCES ImplementationSegmentDetail,
    ImplementationCompositeDetailID int REFERENCES ImplementationCompositeDetail);
-- Field names that ANSIReader.Get and ANSIWriter.Set map onto elements
CREATE TABLE IF NOT EXISTS DataMapping (ID int PRIMARY KEY, ImplementationSegmentID int NOT NULL REFERENCES ImplementationSegment,
    FieldName varchar(100) NOT NULL, ElementNum int NOT NULL, CompositeNum int, CodeValue varchar(20), ReplacementValue varchar(100),
    SegmentOccurrence int, Priority int NOT NULL DEFAULT 0, Qualifier varchar(20), QualifierIndex int);

CREATE OR REPLACE FUNCTION GetTransactionSet(VersionName varchar, FunctionalGroupID varchar)
RETURNS int LANGUAGE sql STABLE AS $$
    SELECT t.ID FROM TransactionSet t WHERE t.VersionName = $1 AND t.FunctionalGroupID = $2
$$;

CREATE OR REPLACE FUNCTION GetData(TransactionSetID int)
RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c0 refcursor; c1 refcursor; c2 refcursor; c3 refcursor; c4 refcursor; c5 refcursor;
    c6 refcursor; c7 refcursor; c8 refcursor; c9 refcursor; c10 refcursor; c11 refcursor;
    ts int := GetData.TransactionSetID;
BEGIN
    OPEN c0 FOR SELECT s.ID, s.Area, s.Position, s.Usage, s.IndustryName, s.CoreSegmentID, s.MaximumUse, s.LoopLevel, s.LoopRepeat, s.LoopIdentifier
        FROM ImplementationSegment s WHERE s.TransactionSetID = ts ORDER BY s.ID;
    RETURN NEXT c0;
    OPEN c1 FOR SELECT ID, HeadID, HeadName FROM CoreSegment ORDER BY ID;
    RETURN NEXT c1;
    OPEN c2 FOR SELECT ID, CoreHeadID, CoreElementID, CoreCompositeID, Sequence, Repeat FROM CoreSegmentDetail ORDER BY ID;
    RETURN NEXT c2;
    OPEN c3 FOR SELECT ID, HeadID, HeadName FROM CoreComposite ORDER BY ID;
    RETURN NEXT c3;
    OPEN c4 FOR SELECT ID, CoreHeadID, CoreElementID, Sequence FROM CoreCompositeDetail ORDER BY ID;
    RETURN NEXT c4;
    OPEN c5 FOR SELECT ID, DataElementNum, DataElementName, DataElementType, MinLength, MaxLength FROM CoreElement ORDER BY ID;
    RETURN NEXT c5;
    OPEN c6 FOR SELECT d.ID, d.ImplementationSegmentID, d.CoreSegmentDetailID, d.Usage, d.IndustryName
        FROM ImplementationSegmentDetail d JOIN ImplementationSegment s ON s.ID = d.ImplementationSegmentID
        WHERE s.TransactionSetID = ts ORDER BY d.ID;
    RETURN NEXT c6;
    OPEN c7 FOR SELECT c.ID, c.CoreCompositeDetailID, c.ImplementationSegmentDetailID, c.Usage, c.IndustryName
        FROM ImplementationCompositeDetail c JOIN ImplementationSegmentDetail d ON d.ID = c.ImplementationSegmentDetailID
        JOIN ImplementationSegment s ON s.ID = d.ImplementationSegmentID
        WHERE s.TransactionSetID = ts ORDER BY c.ID;
    RETURN NEXT c7;
    OPEN c8 FOR SELECT v.ID, v.CoreElementCodeDefinitionID, v.ImplementationSegmentDetailID, v.ImplementationCompositeDetailID
        FROM ImplementationElementCodeValue v
        LEFT JOIN ImplementationCompositeDetail c ON c.ID = v.ImplementationCompositeDetailID
        JOIN ImplementationSegmentDetail d ON d.ID = coalesce(v.ImplementationSegmentDetailID, c.ImplementationSegmentDetailID)
        JOIN ImplementationSegment s ON s.ID = d.ImplementationSegmentID
        WHERE s.TransactionSetID = ts ORDER BY v.ID;
    RETURN NEXT c8;
    OPEN c9 FOR SELECT ID, CoreElementID, PartitionNumber, CodeValue, CodeDefinition FROM CoreElementCodeDefinition ORDER BY ID;
    RETURN NEXT c9;
    OPEN c10 FOR SELECT ID, CoreSegmentDetailID, CoreCompositeDetailID, Note FROM SyntaxNote ORDER BY ID;
    RETURN NEXT c10;
    OPEN c11 FOR SELECT m.ID, m.ImplementationSegmentID, m.FieldName, m.ElementNum, m.CompositeNum, m.CodeValue, m.ReplacementValue,
            m.SegmentOccurrence, m.Priority, m.Qualifier, m.QualifierIndex
        FROM DataMapping m JOIN ImplementationSegment s ON s.ID = m.ImplementationSegmentID
        WHERE s.TransactionSetID = ts ORDER BY m.ID;
    RETURN NEXT c11;
END
$$;

-- The rows of the 005010X279A1 guide
\ir ansi5010_x279a1.sql
