-- The rows of the 005010X279A1 implementation guide: the 270 inquiry (functional group HS) that
-- VA270Parser.Parser.Parse270 reads and the 271 response (HB) that Parser.Build271 writes, kept to
-- the loops and segments the parser uses. Included by ansi5010.sql. This file owns every row of the
-- guide tables: it empties them and fills them again in one transaction, so it can be run again.
--
-- How AnsiParser5010 reads the columns:
--   Usage (segments, elements, components): 5 required, 6 situational, 8 not used.
--   ImplementationSegment rows stand in document order by ID; the ID is 1000 * transaction set + n.
--   LoopIdentifier is set on the first segment of a loop only; LoopLevel is the nesting depth (0 for
--   ST, BHT and SE, 1 for the HL levels and the segments directly in them, 2 for 2100x, 3 for 2110x,
--   4 for 2120C). The 2000B-2000D loops nest under the level before them although all HL loops
--   share level 1. LoopRepeat: -1 for ">1", 1 for a loop whose segments go into the enclosing data
--   loop (2100x), else the limit; on ST it must not be 1, as ST opens the transaction's data loop.
--   MaximumUse: -1 for ">1". Area: the guide's table (Heading, Detail). Position: the guide's
--   position; children of one loop with the same position would be taken for variants of one
--   segment, so none share one here. PartitionNumber: 1, each code list is one partition.
--   An LS segment has the ID just before the first segment of the loop it wraps (ANSIWriter).
--   Element and component details exist for every element of the segment, in order, as the reader
--   finds them by index. HL03 holds the single code that tells the HL levels apart.
--   DataMapping: ElementNum 0 is the whole segment; SegmentOccurrence is the 0-based occurrence
--   (the reader needs it, or a Qualifier, to find the segment at all); Qualifier/QualifierIndex pick
--   the occurrence whose element QualifierIndex holds Qualifier, and the writer sets that element;
--   CodeValue/ReplacementValue (none here) let Get return ReplacementValue when the value read is
--   CodeValue; Priority orders several mappings of one field (each field here has one).
BEGIN;
TRUNCATE DataMapping, ImplementationElementCodeValue, ImplementationCompositeDetail, ImplementationSegmentDetail,
    ImplementationSegment, TransactionSet, SyntaxNote, CoreElementCodeDefinition, CoreCompositeDetail, CoreSegmentDetail,
    CoreElement, CoreComposite, CoreSegment;

-- X12 005010 standard: the segments, composites and elements the guide uses
INSERT INTO CoreSegment VALUES (1, 'ST', 'Transaction Set Header'), (2, 'BHT', 'Beginning of Hierarchical Transaction'),
    (3, 'HL', 'Hierarchical Level'), (4, 'TRN', 'Trace'), (5, 'NM1', 'Individual or Organizational Name'),
    (6, 'REF', 'Reference Information'), (7, 'N3', 'Party Location'), (8, 'N4', 'Geographic Location'),
    (9, 'PER', 'Administrative Communications Contact'), (10, 'AAA', 'Request Validation'), (11, 'PRV', 'Provider Information'),
    (12, 'DMG', 'Demographic Information'), (13, 'INS', 'Insured Benefit'), (14, 'HI', 'Health Care Information Codes'),
    (15, 'DTP', 'Date or Time or Period'), (16, 'EQ', 'Eligibility or Benefit Inquiry'), (17, 'EB', 'Eligibility or Benefit Information'),
    (18, 'MSG', 'Message Text'), (19, 'LS', 'Loop Header'), (20, 'LE', 'Loop Trailer'), (21, 'SE', 'Transaction Set Trailer');
INSERT INTO CoreComposite VALUES (3, 'C003', 'Composite Medical Procedure Identifier'), (4, 'C004', 'Composite Diagnosis Code Pointer'),
    (22, 'C022', 'Health Care Code Information'), (35, 'C035', 'Provider Specialty Information'), (40, 'C040', 'Reference Identifier'),
    (52, 'C052', 'Medicare Status Code'), (56, 'C056', 'Composite Race or Ethnicity Information');
-- The ID of an element is its data element number
INSERT INTO CoreElement SELECT e, e::varchar, n, t, lo, hi FROM (VALUES
    (19, 'City Name', 'AN', 2, 30), (26, 'Country Code', 'ID', 2, 3), (66, 'Identification Code Qualifier', 'ID', 1, 2),
    (67, 'Identification Code', 'AN', 2, 80), (93, 'Name', 'AN', 1, 60), (96, 'Number of Included Segments', 'N0', 1, 10),
    (98, 'Entity Identifier Code', 'ID', 2, 3), (116, 'Postal Code', 'ID', 3, 15), (127, 'Reference Identification', 'AN', 1, 50),
    (128, 'Reference Identification Qualifier', 'ID', 2, 3), (143, 'Transaction Set Identifier Code', 'ID', 3, 3),
    (156, 'State or Province Code', 'ID', 2, 2), (166, 'Address Information', 'AN', 1, 55), (234, 'Product/Service ID', 'AN', 1, 48),
    (235, 'Product/Service ID Qualifier', 'ID', 2, 2), (309, 'Location Qualifier', 'ID', 1, 2), (310, 'Location Identifier', 'AN', 1, 30),
    (329, 'Transaction Set Control Number', 'AN', 4, 9), (337, 'Time', 'TM', 4, 8), (352, 'Description', 'AN', 1, 80),
    (353, 'Transaction Set Purpose Code', 'ID', 2, 2), (364, 'Communication Number', 'AN', 1, 256),
    (365, 'Communication Number Qualifier', 'ID', 2, 2), (366, 'Contact Function Code', 'ID', 2, 2), (373, 'Date', 'DT', 8, 8),
    (374, 'Date/Time Qualifier', 'ID', 3, 3), (380, 'Quantity', 'R', 1, 15), (443, 'Contact Inquiry Reference', 'AN', 1, 20),
    (447, 'Loop Identifier Code', 'AN', 1, 4), (481, 'Trace Type Code', 'ID', 1, 2), (509, 'Originating Company Identifier', 'AN', 10, 10),
    (559, 'Agency Qualifier Code', 'ID', 2, 2), (584, 'Employment Status Code', 'ID', 2, 2), (615, 'Time Period Qualifier', 'ID', 1, 2),
    (628, 'Hierarchical ID Number', 'AN', 1, 12), (640, 'Transaction Type Code', 'ID', 2, 2), (659, 'Basis of Verification Code', 'ID', 1, 2),
    (673, 'Quantity Qualifier', 'ID', 2, 2), (706, 'Entity Relationship Code', 'ID', 2, 2), (734, 'Hierarchical Parent ID Number', 'AN', 1, 12),
    (735, 'Hierarchical Level Code', 'ID', 1, 2), (736, 'Hierarchical Child Code', 'ID', 1, 1), (782, 'Monetary Amount', 'R', 1, 18),
    (799, 'Version Identifier', 'AN', 1, 30), (875, 'Maintenance Type Code', 'ID', 3, 3), (889, 'Follow-up Action Code', 'ID', 1, 1),
    (901, 'Reject Reason Code', 'ID', 2, 2), (933, 'Free-form Message Text', 'AN', 1, 264), (934, 'Printer Carriage Control Code', 'ID', 2, 2),
    (954, 'Percentage as Decimal', 'R', 1, 10), (1005, 'Hierarchical Structure Code', 'ID', 4, 4),
    (1035, 'Name Last or Organization Name', 'AN', 1, 60), (1036, 'Name First', 'AN', 1, 35), (1037, 'Name Middle', 'AN', 1, 25),
    (1038, 'Name Prefix', 'AN', 1, 10), (1039, 'Name Suffix', 'AN', 1, 10), (1065, 'Entity Type Qualifier', 'ID', 1, 1),
    (1066, 'Citizenship Status Code', 'ID', 1, 2), (1067, 'Marital Status Code', 'ID', 1, 1), (1068, 'Gender Code', 'ID', 1, 1),
    (1069, 'Individual Relationship Code', 'ID', 2, 2), (1073, 'Yes/No Condition or Response Code', 'ID', 1, 1),
    (1165, 'Confidentiality Code', 'ID', 1, 1), (1203, 'Maintenance Reason Code', 'ID', 2, 3), (1204, 'Plan Coverage Description', 'AN', 1, 50),
    (1207, 'Coverage Level Code', 'ID', 3, 3), (1216, 'Benefit Status Code', 'ID', 1, 1),
    (1219, 'Consolidated Omnibus Budget Reconciliation Act (COBRA) Qualifying Event Code', 'ID', 1, 2), (1220, 'Student Status Code', 'ID', 1, 1),
    (1221, 'Provider Code', 'ID', 1, 3), (1223, 'Provider Organization Code', 'ID', 3, 3), (1250, 'Date Time Period Format Qualifier', 'ID', 2, 3),
    (1251, 'Date Time Period', 'AN', 1, 35), (1270, 'Code List Qualifier Code', 'ID', 1, 3), (1271, 'Industry Code', 'AN', 1, 30),
    (1328, 'Diagnosis Code Pointer', 'N0', 1, 2), (1336, 'Insurance Type Code', 'ID', 1, 3), (1339, 'Procedure Modifier', 'AN', 2, 2),
    (1365, 'Service Type Code', 'ID', 1, 2), (1390, 'Eligibility or Benefit Information Code', 'ID', 1, 2), (1470, 'Number', 'N0', 1, 9),
    (1705, 'Implementation Convention Reference', 'AN', 1, 35), (1715, 'Country Subdivision Code', 'ID', 1, 3)
) v(e, n, t, lo, hi);
-- The elements of a segment in order, Cnnn for a composite; the ID is 100 * segment + sequence
INSERT INTO CoreSegmentDetail SELECT s * 100 + q, s, CASE WHEN r NOT LIKE 'C%' THEN r::int END, CASE WHEN r LIKE 'C%' THEN substr(r, 2)::int END, q, 1
  FROM (VALUES (1, '143 329 1705'), (2, '1005 353 127 373 337 640'), (3, '628 734 735 736'), (4, '481 127 509 127'),
    (5, '98 1065 1035 1036 1037 1038 1039 66 67 706 98 1035'), (6, '128 127 352 C040'), (7, '166 166'), (8, '19 156 116 26 309 310 1715'),
    (9, '366 93 365 364 365 364 365 364 443'), (10, '1073 559 901 889'), (11, '1221 128 127 156 C035 1223'),
    (12, '1250 1251 1068 1067 C056 1066 26 659 380 1270 1271'), (13, '1073 1069 875 1203 1216 C052 1219 584 1220 1073 1250 1251 1165 19 156 26 1470'),
    (14, 'C022 C022 C022 C022 C022 C022 C022 C022 C022 C022 C022 C022'), (15, '374 1250 1251'), (16, '1365 C003 1207 1336 C004'),
    (17, '1390 1207 1365 1336 1204 615 782 954 673 380 1073 1073 C003 C004'), (18, '933 934 1470'), (19, '447'), (20, '447'), (21, '96 329')
  ) v(s, els), unnest(string_to_array(els, ' ')) WITH ORDINALITY u(r, q);
UPDATE CoreSegmentDetail SET Repeat = 99 WHERE ID IN (1601, 1703); -- EQ01, EB03: service type codes
UPDATE CoreSegmentDetail SET Repeat = 10 WHERE ID = 1205;          -- DMG05
INSERT INTO CoreCompositeDetail SELECT c * 100 + q, c, r::int, q
  FROM (VALUES (3, '235 234 1339 1339 1339 1339 352 234'), (4, '1328 1328 1328 1328'), (22, '1270 1271 1250 1251 782 380 799 1271 1073')) v(c, els),
  unnest(string_to_array(els, ' ')) WITH ORDINALITY u(r, q);
-- Syntax notes, on the first element they name
INSERT INTO SyntaxNote SELECT row_number() OVER (ORDER BY s, n), s * 100 + substr(n, 2, 2)::int, NULL, n FROM (VALUES
    (5, 'P0809'), (5, 'C1110'), (5, 'C1203'), (6, 'R0203'), (8, 'E0207'), (8, 'C0605'), (8, 'C0704'), (9, 'P0304'), (9, 'P0506'),
    (9, 'P0708'), (11, 'P0203'), (12, 'P0102'), (12, 'P1011'), (12, 'C1105'), (13, 'P1112'), (16, 'R0102'), (17, 'P0910'), (18, 'C0302')
) v(s, n);

-- The code values of the elements (code=definition, separated by |); the ID is 1000 * element + n
INSERT INTO CoreElementCodeDefinition SELECT e * 1000 + o, e, 1, split_part(x, '=', 1), split_part(x, '=', 2) FROM (VALUES
    (143, '270=Eligibility, Coverage or Benefit Inquiry|271=Eligibility, Coverage or Benefit Information'),
    (1705, '005010X279A1=Health Care Eligibility Benefit Inquiry and Response'),
    (1005, '0022=Information Source, Information Receiver, Subscriber, Dependent'),
    (353, '01=Cancellation|06=Confirmation|11=Response|13=Request'), (640, 'RT=Real Time'),
    (735, '20=Information Source|21=Information Receiver|22=Subscriber|23=Dependent'),
    (736, '0=No Subordinate HL Segment in This Hierarchical Structure.|1=Additional Subordinate HL Data Segment in This Hierarchical Structure.'),
    (481, '1=Current Transaction Trace Numbers|2=Referenced Transaction Trace Numbers'),
    (98, '03=Dependent|13=Contracted Service Provider|1I=Preferred Provider Organization (PPO)|1P=Provider|2B=Third-Party Administrator|'
      '36=Employer|73=Other Physician|80=Hospital|FA=Facility|GP=Gateway Provider|GW=Group|I3=Independent Physicians Association (IPA)|'
      'IL=Insured or Subscriber|LR=Legal Representative|OC=Origin Carrier|P3=Primary Care Provider|P4=Prior Insurance Carrier|'
      'P5=Plan Sponsor|PR=Payer|PRP=Primary Payer|SEP=Secondary Payer|TTP=Tertiary Payer|VER=Party Performing Verification|VN=Vendor|'
      'VY=Organization Completing Configuration Change|X3=Utilization Management Organization|Y2=Managed Care Organization'),
    (1065, '1=Person|2=Non-Person Entity'),
    (66, '24=Employer''s Identification Number|34=Social Security Number|46=Electronic Transmitter Identification Number (ETIN)|'
      'FA=Facility Identification|FI=Federal Taxpayer''s Identification Number|'
      'II=Standard Unique Health Identifier for each Individual in the United States|MI=Member Identification Number|'
      'NI=National Association of Insurance Commissioners (NAIC) Identification|PI=Payor Identification|PP=Pharmacy Processor Number|'
      'SV=Service Provider Number|XV=Centers for Medicare and Medicaid Services PlanID|'
      'XX=Centers for Medicare and Medicaid Services National Provider Identifier'),
    (706, '01=Parent|02=Child|27=Domestic Partner|41=Spouse|48=Employee|65=Other|72=Unknown'),
    (128, '0B=State License Number|18=Plan Number|1C=Medicare Provider Number|1D=Medicaid Provider Number|1J=Facility ID Number|'
      '1L=Group or Policy Number|1W=Member Identification Number|3H=Case Number|49=Family Unit Number|4A=Personal Identification Number (PIN)|'
      '6P=Group Number|9F=Referral Number|9K=Servicer|ALS=Alternative List ID|CE=Class of Contract Code|CLI=Coverage List ID|'
      'CT=Contract Number|D3=National Council for Prescription Drug Programs Pharmacy Number|EA=Medical Record Identification Number|'
      'EI=Employer''s Identification Number|EJ=Patient Account Number|EL=Electronic device pin number|EO=Submitter Identification Number|'
      'F6=Health Insurance Claim (HIC) Number|F8=Original Reference Number|FO=Drug Formulary Number|G1=Prior Authorization Number|'
      'GH=Identification Card Serial Number|HJ=Identity Card Number|'
      'HPI=Centers for Medicare and Medicaid Services National Provider Identifier|IF=Issue Number|IG=Insurance Policy Number|'
      'JD=User Identification|M7=Medical Assistance Category|MRC=Eligibility Category|N5=Provider Plan Network Identification Number|'
      'N6=Plan Network Identification Number|N7=Facility Network Identification Number|NQ=Medicaid Recipient Identification Number|'
      'PXC=Health Care Provider Taxonomy Code|Q4=Prior Identifier Number|SY=Social Security Number|'
      'TJ=Federal Taxpayer''s Identification Number|Y4=Agency Claim Number'),
    (1221, 'AD=Admitting|AT=Attending|BI=Billing|CO=Consulting|CV=Covering|H=Hospital|HH=Home Health Care|LA=Laboratory|'
      'OT=Other Physician|P1=Pharmacist|P2=Pharmacy|PC=Primary Care Physician|PE=Performing|R=Rural Health Clinic|RF=Referring|'
      'SB=Submitting|SK=Skilled Nursing Facility|SU=Supervising'),
    (309, 'RJ=Region'),
    (1250, 'D8=Date Expressed in Format CCYYMMDD|RD8=Range of Dates Expressed in Format CCYYMMDD-CCYYMMDD'),
    (374, '096=Discharge|102=Issue|152=Effective Date of Change|193=Period Start|194=Period End|198=Completion|'
      '290=Coordination of Benefits|291=Plan|292=Benefit|295=Primary Care Provider|304=Latest Visit or Consultation|307=Eligibility|'
      '318=Added|340=Consolidated Omnibus Budget Reconciliation Act (COBRA) Begin|'
      '341=Consolidated Omnibus Budget Reconciliation Act (COBRA) End|342=Premium Paid to Date Begin|343=Premium Paid to Date End|'
      '346=Plan Begin|347=Plan End|348=Benefit Begin|349=Benefit End|356=Eligibility Begin|357=Eligibility End|382=Enrollment|'
      '435=Admission|442=Date of Death|458=Certification|472=Service|539=Policy Effective|540=Policy Expiration|'
      '636=Date of Last Update|771=Status'),
    (1068, 'F=Female|M=Male|U=Unknown'), (1073, 'N=No|U=Unknown|W=Not Applicable|Y=Yes'),
    (1069, '01=Spouse|18=Self|19=Child|34=Other Adult'), (875, '001=Change'), (1203, '25=Change in Identifying Data Elements'),
    (1270, 'ABF=International Classification of Diseases Clinical Modification (ICD-10-CM) Diagnosis|'
      'ABK=International Classification of Diseases Clinical Modification (ICD-10-CM) Principal Diagnosis|BF=Diagnosis|BK=Principal Diagnosis'),
    (235, 'AD=American Dental Association Codes|CJ=Current Procedural Terminology (CPT) Codes|'
      'HC=Health Care Financing Administration Common Procedural Coding System (HCPCS) Codes|'
      'ID=International Classification of Diseases, 9th Revision, Clinical Modification (ICD-9-CM) - Procedure|'
      'IV=Home Infusion EDI Coalition (HIEC) Product/Service Code|N4=National Drug Code in 5-4-2 Format|ZZ=Mutually Defined'),
    (1207, 'CHD=Children Only|DEP=Dependents Only|ECH=Employee and Children|EMP=Employee Only|ESP=Employee and Spouse|FAM=Family|'
      'IND=Individual|SPC=Spouse and Children|SPO=Spouse Only'),
    (1365, '1=Medical Care|2=Surgical|3=Consultation|4=Diagnostic X-Ray|5=Diagnostic Lab|6=Radiation Therapy|7=Anesthesia|'
      '8=Surgical Assistance|9=Other Medical|10=Blood Charges|11=Used Durable Medical Equipment|12=Durable Medical Equipment Purchase|'
      '13=Ambulatory Service Center Facility|14=Renal Supplies in the Home|15=Alternate Method Dialysis|'
      '16=Chronic Renal Disease (CRD) Equipment|17=Pre-Admission Testing|18=Durable Medical Equipment Rental|19=Pneumonia Vaccine|'
      '20=Second Surgical Opinion|21=Third Surgical Opinion|22=Social Work|23=Diagnostic Dental|24=Periodontics|25=Restorative|'
      '26=Endodontics|27=Maxillofacial Prosthetics|28=Adjunctive Dental Services|30=Health Benefit Plan Coverage|32=Plan Waiting Period|'
      '33=Chiropractic|34=Chiropractic Office Visits|35=Dental Care|36=Dental Crowns|37=Dental Accident|38=Orthodontics|'
      '39=Prosthodontics|40=Oral Surgery|41=Routine (Preventive) Dental|42=Home Health Care|43=Home Health Prescriptions|'
      '44=Home Health Visits|45=Hospice|46=Respite Care|47=Hospital|48=Hospital - Inpatient|49=Hospital - Room and Board|'
      '50=Hospital - Outpatient|51=Hospital - Emergency Accident|52=Hospital - Emergency Medical|53=Hospital - Ambulatory Surgical|'
      '54=Long Term Care|55=Major Medical|56=Medically Related Transportation|57=Air Transportation|58=Cabulance|59=Licensed Ambulance|'
      '60=General Benefits|61=In-vitro Fertilization|62=MRI/CAT Scan|63=Donor Procedures|64=Acupuncture|65=Newborn Care|66=Pathology|'
      '67=Smoking Cessation|68=Well Baby Care|69=Maternity|70=Transplants|71=Audiology Exam|72=Inhalation Therapy|73=Diagnostic Medical|'
      '74=Private Duty Nursing|75=Prosthetic Device|76=Dialysis|77=Otological Exam|78=Chemotherapy|79=Allergy Testing|80=Immunizations|'
      '81=Routine Physical|82=Family Planning|83=Infertility|84=Abortion|85=AIDS|86=Emergency Services|87=Cancer|88=Pharmacy|'
      '89=Free Standing Prescription Drug|90=Mail Order Prescription Drug|91=Brand Name Prescription Drug|92=Generic Prescription Drug|'
      '93=Podiatry|94=Podiatry - Office Visits|95=Podiatry - Nursing Home Visits|96=Professional (Physician)|97=Anesthesiologist|'
      '98=Professional (Physician) Visit - Office|99=Professional (Physician) Visit - Inpatient|A0=Professional (Physician) Visit - Outpatient|'
      'A1=Professional (Physician) Visit - Nursing Home|A2=Professional (Physician) Visit - Skilled Nursing Facility|'
      'A3=Professional (Physician) Visit - Home|A4=Psychiatric|A5=Psychiatric - Room and Board|A6=Psychotherapy|A7=Psychiatric - Inpatient|'
      'A8=Psychiatric - Outpatient|A9=Rehabilitation|AA=Rehabilitation - Room and Board|AB=Rehabilitation - Inpatient|'
      'AC=Rehabilitation - Outpatient|AD=Occupational Therapy|AE=Physical Medicine|AF=Speech Therapy|AG=Skilled Nursing Care|'
      'AH=Skilled Nursing Care - Room and Board|AI=Substance Abuse|AJ=Alcoholism|AK=Drug Addiction|AL=Vision (Optometry)|AM=Frames|'
      'AN=Routine Exam|AO=Lenses|AQ=Nonmedically Necessary Physical|AR=Experimental Drug Therapy|B1=Burn Care|'
      'B2=Brand Name Prescription Drug - Formulary|B3=Brand Name Prescription Drug - Non-Formulary|BA=Independent Medical Evaluation|'
      'BB=Partial Hospitalization (Psychiatric)|BC=Day Care (Psychiatric)|BD=Cognitive Therapy|BE=Massage Therapy|'
      'BF=Pulmonary Rehabilitation|BG=Cardiac Rehabilitation|BH=Pediatric|BI=Nursery|BJ=Skin|BK=Orthopedic|BL=Cardiac|BM=Lymphatic|'
      'BN=Gastrointestinal|BP=Endocrine|BQ=Neurology|BR=Eye|BS=Invasive Procedures|BT=Gynecological|BU=Obstetrical|'
      'BV=Obstetrical/Gynecological|BW=Mail Order Prescription Drug: Brand Name|BX=Mail Order Prescription Drug: Generic|'
      'BY=Physician Visit - Office: Sick|BZ=Physician Visit - Office: Well|C1=Coronary Care|CA=Private Duty Nursing - Inpatient|'
      'CB=Private Duty Nursing - Home|CC=Surgical Benefits - Professional (Physician)|CD=Surgical Benefits - Facility|'
      'CE=Mental Health Provider - Inpatient|CF=Mental Health Provider - Outpatient|CG=Mental Health Facility - Inpatient|'
      'CH=Mental Health Facility - Outpatient|CI=Substance Abuse Facility - Inpatient|CJ=Substance Abuse Facility - Outpatient|'
      'CK=Screening X-ray|CL=Screening laboratory|CM=Mammogram, High Risk Patient|CN=Mammogram, Low Risk Patient|CO=Flu Vaccination|'
      'CP=Eyewear and Eyewear Accessories|CQ=Case Management|DG=Dermatology|DM=Durable Medical Equipment|DS=Diabetic Supplies|'
      'GF=Generic Prescription Drug - Formulary|GN=Generic Prescription Drug - Non-Formulary|GY=Allergy|IC=Intensive Care|'
      'MH=Mental Health|NI=Neonatal Intensive Care|ON=Oncology|PT=Physical Therapy|PU=Pulmonary|RN=Renal|'
      'RT=Residential Psychiatric Treatment|TC=Transitional Care|TN=Transitional Nursery Care|UC=Urgent Care'),
    (1390, '1=Active Coverage|2=Active - Full Risk Capitation|3=Active - Services Capitated|'
      '4=Active - Services Capitated to Primary Care Physician|5=Active - Pending Investigation|6=Inactive|'
      '7=Inactive - Pending Eligibility Update|8=Inactive - Pending Investigation|A=Co-Insurance|B=Co-Payment|C=Deductible|'
      'CB=Coverage Basis|D=Benefit Description|E=Exclusions|F=Limitations|G=Out of Pocket (Stop Loss)|H=Unlimited|I=Non-Covered|'
      'J=Cost Containment|K=Reserve|L=Primary Care Provider|M=Pre-existing Condition|MC=Managed Care Coordinator|'
      'N=Services Restricted to Following Provider|O=Not Deemed a Medical Necessity|P=Benefit Disclaimer|'
      'Q=Second Surgical Opinion Required|R=Other or Additional Payor|S=Prior Year(s) History|T=Card(s) Reported Lost/Stolen|'
      'U=Contact Following Entity for Eligibility or Benefit Information|V=Cannot Process|W=Other Source of Data|'
      'X=Health Care Facility|Y=Spend Down'),
    (1336, '12=Medicare Secondary Working Aged Beneficiary or Spouse with Employer Group Health Plan|'
      '13=Medicare Secondary End-Stage Renal Disease Beneficiary in the Mandated Coordination Period with an Employer''s Group Health Plan|'
      '14=Medicare Secondary, No-fault Insurance including Auto is Primary|15=Medicare Secondary Worker''s Compensation|'
      '16=Medicare Secondary Public Health Service (PHS) or Other Federal Agency|41=Medicare Secondary Black Lung|'
      '42=Medicare Secondary Veteran''s Administration|'
      '43=Medicare Secondary Disabled Beneficiary Under Age 65 with Large Group Health Plan (LGHP)|'
      '47=Medicare Secondary, Other Liability Insurance is Primary|AP=Auto Insurance Policy|C1=Commercial|'
      'CO=Consolidated Omnibus Budget Reconciliation Act (COBRA)|CP=Medicare Conditionally Primary|D=Disability|'
      'DB=Disability Benefits|EP=Exclusive Provider Organization|FF=Family or Friends|GP=Group Policy|'
      'HM=Health Maintenance Organization (HMO)|HN=Health Maintenance Organization (HMO) - Medicare Risk|'
      'HS=Special Low Income Medicare Beneficiary|IN=Indemnity|IP=Individual Policy|LC=Long Term Care|LD=Long Term Policy|'
      'LI=Life Insurance|LT=Litigation|MA=Medicare Part A|MB=Medicare Part B|MC=Medicaid|MH=Medigap Part A|MI=Medigap Part B|'
      'MP=Medicare Primary|OT=Other|PE=Property Insurance - Personal|PL=Personal|PP=Personal Payment (Cash - No Insurance)|'
      'PR=Preferred Provider Organization (PPO)|PS=Point of Service (POS)|QM=Qualified Medicare Beneficiary|'
      'RP=Property Insurance - Real|SP=Supplemental Policy|TF=Tax Equity Fiscal Responsibility Act (TEFRA)|WC=Workers Compensation|'
      'WU=Wrap Up Policy'),
    (615, '6=Hour|7=Day|13=24 Hours|21=Years|22=Service Year|23=Calendar Year|24=Year to Date|25=Contract|26=Episode|27=Visit|'
      '28=Outlier|29=Remaining|30=Exceeded|31=Not Exceeded|32=Lifetime|33=Lifetime Remaining|34=Month|35=Week|36=Admission'),
    (673, '8H=Minimum|99=Quantity Used|CA=Covered - Actual|CE=Covered - Estimated|D3=Number of Co-insurance Days|'
      'DB=Deductible Blood Units|DY=Days|HS=Hours|LA=Life-time Reserve - Actual|LE=Life-time Reserve - Estimated|M2=Maximum|'
      'MN=Month|P6=Number of Services or Procedures|QA=Quantity Approved|S7=Age, High Value|S8=Age, Low Value|VS=Visits|YY=Years'),
    (901, '04=Authorized Quantity Exceeded|15=Required application data missing|33=Input Errors|35=Out of Network|'
      '41=Authorization/Access Restrictions|42=Unable to Respond at Current Time|43=Invalid/Missing Provider Identification|'
      '44=Invalid/Missing Provider Name|45=Invalid/Missing Provider Specialty|46=Invalid/Missing Provider Phone Number|'
      '47=Invalid/Missing Provider State|48=Invalid/Missing Referring Provider Identification Number|'
      '49=Provider is Not Primary Care Physician|50=Provider Ineligible for Inquiries|51=Provider Not on File|'
      '52=Service Dates Not Within Provider Plan Enrollment|53=Inquired Benefit Inconsistent with Provider Type|'
      '54=Inappropriate Product/Service ID Qualifier|55=Inappropriate Product/Service ID|56=Inappropriate Date|'
      '57=Invalid/Missing Date(s) of Service|58=Invalid/Missing Date-of-Birth|60=Date of Birth Follows Date(s) of Service|'
      '61=Date of Death Precedes Date(s) of Service|62=Date of Service Not Within Allowable Inquiry Period|63=Date of Service in Future|'
      '69=Inconsistent with Patient''s Age|70=Inconsistent with Patient''s Gender|'
      '71=Patient Birth Date Does Not Match That for the Patient on the Database|72=Invalid/Missing Subscriber/Insured ID|'
      '73=Invalid/Missing Subscriber/Insured Name|74=Invalid/Missing Subscriber/Insured Gender Code|75=Subscriber/Insured Not Found|'
      '76=Duplicate Subscriber/Insured ID Number|78=Subscriber/Insured Not in Group/Plan Identified|79=Invalid Participant Identification|'
      '80=No Response received - Transaction Terminated|97=Invalid or Missing Provider Address|98=Experimental Service or Procedure|'
      'AA=Authorization Number Not Found|AE=Requires Primary Care Physician Authorization|AF=Invalid/Missing Diagnosis Code(s)|'
      'AG=Invalid/Missing Procedure Code(s)|AO=Additional Patient Condition Information Required|'
      'CI=Certification Information Does Not Match Patient|E8=Requires Medical Review|IA=Invalid Authorization Number Format|'
      'MA=Missing Authorization|T4=Payer Name or Identifier Missing'),
    (889, 'C=Please Correct and Resubmit|N=Resubmission Not Allowed|P=Please Resubmit Original Transaction|R=Resubmission Allowed|'
      'S=Do Not Resubmit; Inquiry Initiated to a Third Party|W=Please Wait 30 Days and Resubmit|X=Please Wait 10 Days and Resubmit|'
      'Y=Do Not Resubmit; We Will Hold Your Request and Respond Again Shortly'),
    (366, 'IC=Information Contact'),
    (365, 'ED=Electronic Data Interchange Access Number|EM=Electronic Mail|EX=Telephone Extension|FX=Facsimile|TE=Telephone|'
      'UR=Uniform Resource Locator (URL)|WP=Work Phone Number')
) v(e, codes), unnest(string_to_array(codes, '|')) WITH ORDINALITY u(x, o);

INSERT INTO TransactionSet VALUES (1, '005010X279A1', 'HS'), (2, '005010X279A1', 'HB');

-- The guide, one row per segment in document order: transaction set, n, area, position, usage,
-- industry name, segment, maximum use, loop level, loop repeat, loop identifier, then the usage of
-- each element (R, S, N) and the codes each element allows, |-separated by element, * for every
-- code of the element.
CREATE TEMP TABLE guide (ts int, n int, area varchar, pos int, usage char, name varchar, seg varchar, maxuse int, lvl int, rep int,
    loop varchar, els varchar, codes varchar) ON COMMIT DROP;
INSERT INTO guide VALUES
    (1, 1, 'Heading', 100, 'R', 'Transaction Set Header', 'ST', 1, 0, -1, '', 'RRR', '270||005010X279A1'),
    (1, 2, 'Heading', 200, 'R', 'Beginning of Hierarchical Transaction', 'BHT', 1, 0, 0, '', 'RRSRRS', '0022|01 13||||RT'),
    (1, 3, 'Detail', 100, 'R', 'Information Source Level', 'HL', 1, 1, -1, '2000A', 'RNRR', '||20|1'),
    (1, 4, 'Detail', 300, 'R', 'Information Source Name', 'NM1', 1, 2, 1, '2100A', 'RRRSSNSRRNNN', '2B 36 GP P5 PR|1 2||||||24 46 FI NI PI XV XX'),
    (1, 5, 'Detail', 100, 'R', 'Information Receiver Level', 'HL', 1, 1, -1, '2000B', 'RRRR', '||21|1'),
    (1, 6, 'Detail', 300, 'R', 'Information Receiver Name', 'NM1', 1, 2, 1, '2100B', 'RRRSSNSRRNNN',
        '1P 2B 36 80 FA GP P5 PR|1 2||||||24 34 FI PI PP SV XV XX'),
    (1, 7, 'Detail', 400, 'S', 'Information Receiver Additional Identification', 'REF', 9, 2, 0, '', 'RRSN',
        '0B 1C 1D 1J 4A CT EL EO HPI JD N5 N7 Q4 SY TJ'),
    (1, 8, 'Detail', 600, 'S', 'Information Receiver Address', 'N3', 1, 2, 0, '', 'RS', ''),
    (1, 9, 'Detail', 700, 'S', 'Information Receiver City, State, ZIP Code', 'N4', 1, 2, 0, '', 'RSSSNNS', ''),
    (1, 10, 'Detail', 900, 'S', 'Information Receiver Provider Information', 'PRV', 1, 2, 0, '', 'RSSNNN',
        'AD AT BI CO CV H HH LA OT P1 P2 PC PE R RF SB SK SU|PXC'),
    (1, 11, 'Detail', 100, 'R', 'Subscriber Level', 'HL', 1, 1, -1, '2000C', 'RRRR', '||22|0 1'),
    (1, 12, 'Detail', 200, 'S', 'Subscriber Trace Number', 'TRN', 2, 1, 0, '', 'RRRS', '1'),
    (1, 13, 'Detail', 300, 'R', 'Subscriber Name', 'NM1', 1, 2, 1, '2100C', 'RRSSSNSSSNNN', 'IL|1 2||||||II MI'),
    (1, 14, 'Detail', 400, 'S', 'Subscriber Additional Identification', 'REF', 9, 2, 0, '', 'RRNN',
        '18 1L 1W 3H 6P CT EA EJ F6 GH HJ IG N6 NQ SY Y4'),
    (1, 15, 'Detail', 600, 'S', 'Subscriber Address', 'N3', 1, 2, 0, '', 'RS', ''),
    (1, 16, 'Detail', 700, 'S', 'Subscriber City, State, ZIP Code', 'N4', 1, 2, 0, '', 'RSSSNNS', ''),
    (1, 17, 'Detail', 900, 'S', 'Provider Information', 'PRV', 1, 2, 0, '', 'RSSNNN',
        'AD AT BI CO CV H HH LA OT P1 P2 PC PE R RF SK SU|9K D3 EI HPI PXC SY TJ'),
    (1, 18, 'Detail', 1000, 'S', 'Subscriber Demographic Information', 'DMG', 1, 2, 0, '', 'SSSNNNNNNNN', 'D8||F M'),
    (1, 19, 'Detail', 1100, 'S', 'Multiple Birth Sequence Number', 'INS', 1, 2, 0, '', 'RRNNNNNNNNNNNNNNR', 'Y|18'),
    (1, 20, 'Detail', 1150, 'S', 'Subscriber Health Care Diagnosis Code', 'HI', 1, 2, 0, '', 'RSSSSSSSNNNN', ''),
    (1, 21, 'Detail', 1200, 'S', 'Subscriber Date', 'DTP', 2, 2, 0, '', 'RRR', '102 291|D8 RD8'),
    (1, 22, 'Detail', 1300, 'S', 'Subscriber Eligibility or Benefit Inquiry', 'EQ', 1, 3, 99, '2110C', 'SSSNS', '*||FAM'),
    (1, 23, 'Detail', 1900, 'S', 'Subscriber Additional Information', 'REF', 1, 3, 0, '', 'RRNN', '9F G1'),
    (1, 24, 'Detail', 2000, 'S', 'Subscriber Eligibility/Benefit Date', 'DTP', 1, 3, 0, '', 'RRR', '291|D8 RD8'),
    (1, 25, 'Detail', 100, 'S', 'Dependent Level', 'HL', 1, 1, -1, '2000D', 'RRRR', '||23|0'),
    (1, 26, 'Detail', 200, 'S', 'Dependent Trace Number', 'TRN', 2, 1, 0, '', 'RRRS', '1'),
    (1, 27, 'Detail', 300, 'R', 'Dependent Name', 'NM1', 1, 2, 1, '2100D', 'RRSSSNSNNNNN', '03|1'),
    (1, 28, 'Detail', 400, 'S', 'Dependent Additional Identification', 'REF', 9, 2, 0, '', 'RRNN',
        '18 1L 1W 6P CT EA EJ F6 GH HJ IF IG MRC N6 SY Y4'),
    (1, 29, 'Detail', 600, 'S', 'Dependent Address', 'N3', 1, 2, 0, '', 'RS', ''),
    (1, 30, 'Detail', 700, 'S', 'Dependent City, State, ZIP Code', 'N4', 1, 2, 0, '', 'RSSSNNS', ''),
    (1, 31, 'Detail', 900, 'S', 'Provider Information', 'PRV', 1, 2, 0, '', 'RSSNNN',
        'AD AT BI CO CV H HH LA OT P1 P2 PC PE R RF SK SU|9K D3 EI HPI PXC SY TJ'),
    (1, 32, 'Detail', 1000, 'S', 'Dependent Demographic Information', 'DMG', 1, 2, 0, '', 'SSSNNNNNNNN', 'D8||F M'),
    (1, 33, 'Detail', 1100, 'S', 'Dependent Relationship', 'INS', 1, 2, 0, '', 'RRNNNNNNNNNNNNNNS', 'N|01 19 34'),
    (1, 34, 'Detail', 1150, 'S', 'Dependent Health Care Diagnosis Code', 'HI', 1, 2, 0, '', 'RSSSSSSSNNNN', ''),
    (1, 35, 'Detail', 1200, 'S', 'Dependent Date', 'DTP', 2, 2, 0, '', 'RRR', '102 291|D8 RD8'),
    (1, 36, 'Detail', 1300, 'R', 'Dependent Eligibility or Benefit Inquiry', 'EQ', 1, 3, 99, '2110D', 'SSSNS', '*||FAM'),
    (1, 37, 'Detail', 1900, 'S', 'Dependent Additional Information', 'REF', 1, 3, 0, '', 'RRNN', '9F G1'),
    (1, 38, 'Detail', 2000, 'S', 'Dependent Eligibility/Benefit Date', 'DTP', 1, 3, 0, '', 'RRR', '291|D8 RD8'),
    (1, 39, 'Detail', 2100, 'R', 'Transaction Set Trailer', 'SE', 1, 0, 0, '', 'RR', ''),

    (2, 1, 'Heading', 100, 'R', 'Transaction Set Header', 'ST', 1, 0, -1, '', 'RRR', '271||005010X279A1'),
    (2, 2, 'Heading', 200, 'R', 'Beginning of Hierarchical Transaction', 'BHT', 1, 0, 0, '', 'RRSRRN', '0022|06 11'),
    (2, 3, 'Detail', 100, 'R', 'Information Source Level', 'HL', 1, 1, -1, '2000A', 'RNRR', '||20|0 1'),
    (2, 4, 'Detail', 250, 'S', 'Request Validation', 'AAA', 9, 1, 0, '', 'RNRR', 'N Y||04 41 42 79|C N P R S Y'),
    (2, 5, 'Detail', 300, 'R', 'Information Source Name', 'NM1', 1, 2, 1, '2100A', 'RRRSSNSRRNNN', '2B 36 GP P5 PR|1 2||||||24 46 FI NI PI XV XX'),
    (2, 6, 'Detail', 800, 'S', 'Information Source Contact Information', 'PER', 3, 2, 0, '', 'RSSSSSSSN',
        'IC||ED EM FX TE UR||ED EM EX FX TE UR||ED EM EX FX TE UR'),
    (2, 7, 'Detail', 850, 'S', 'Request Validation', 'AAA', 9, 2, 0, '', 'RNRR', 'N Y||04 41 42 79 80 T4|C N P R S W X Y'),
    (2, 8, 'Detail', 100, 'S', 'Information Receiver Level', 'HL', 1, 1, -1, '2000B', 'RRRR', '||21|0 1'),
    (2, 9, 'Detail', 300, 'R', 'Information Receiver Name', 'NM1', 1, 2, 1, '2100B', 'RRSSSNSRRNNN',
        '1P 2B 36 80 FA GP P5 PR|1 2||||||24 34 FI PI PP SV XV XX'),
    (2, 10, 'Detail', 400, 'S', 'Information Receiver Additional Identification', 'REF', 9, 2, 0, '', 'RRSN',
        '0B 1C 1D 1J 4A CT EL EO HPI JD N5 N7 Q4 SY TJ'),
    (2, 11, 'Detail', 600, 'S', 'Information Receiver Address', 'N3', 1, 2, 0, '', 'RS', ''),
    (2, 12, 'Detail', 700, 'S', 'Information Receiver City, State, ZIP Code', 'N4', 1, 2, 0, '', 'RSSSNNS', ''),
    (2, 13, 'Detail', 850, 'S', 'Information Receiver Request Validation', 'AAA', 9, 2, 0, '', 'RNRR',
        'N Y||15 41 43 44 45 46 47 48 50 51 79 97 T4|C N R S W X Y'),
    (2, 14, 'Detail', 900, 'S', 'Information Receiver Provider Information', 'PRV', 1, 2, 0, '', 'RSSNNN',
        'AD AT BI CO CV H HH LA OT P1 P2 PC PE R RF SB SK SU|PXC'),
    (2, 15, 'Detail', 100, 'S', 'Subscriber Level', 'HL', 1, 1, -1, '2000C', 'RRRR', '||22|0 1'),
    (2, 16, 'Detail', 200, 'S', 'Subscriber Trace Number', 'TRN', 3, 1, 0, '', 'RRRS', '1 2'),
    (2, 17, 'Detail', 300, 'R', 'Subscriber Name', 'NM1', 1, 2, 1, '2100C', 'RRSSSNSSSNNN', 'IL|1 2||||||II MI'),
    (2, 18, 'Detail', 400, 'S', 'Subscriber Additional Identification', 'REF', 9, 2, 0, '', 'RRSN',
        '18 1L 1W 3H 49 6P CE CT EA EJ F6 GH HJ IF IG N6 NQ Q4 SY Y4'),
    (2, 19, 'Detail', 600, 'S', 'Subscriber Address', 'N3', 1, 2, 0, '', 'RS', ''),
    (2, 20, 'Detail', 700, 'S', 'Subscriber City, State, ZIP Code', 'N4', 1, 2, 0, '', 'RSSSNNS', ''),
    (2, 21, 'Detail', 850, 'S', 'Subscriber Request Validation', 'AAA', 9, 2, 0, '', 'RNRR',
        'N Y||15 35 42 43 45 47 48 49 51 52 56 57 58 60 61 62 63 71 72 73 74 75 76 78|C N R S W X Y'),
    (2, 22, 'Detail', 900, 'S', 'Provider Information', 'PRV', 1, 2, 0, '', 'RSSNNN', 'AD AT BI CO CV H HH LA OT P1 P2 PC PE R RF SK SU|PXC'),
    -- DMG01 (situational in the guide) is required here: Build271 sets DMG02 and DMG03 only, and the
    -- writer writes D8 by itself only into a required element that allows one code.
    (2, 23, 'Detail', 1000, 'S', 'Subscriber Demographic Information', 'DMG', 1, 2, 0, '', 'RSSNNNNNNNN', 'D8||F M U'),
    (2, 24, 'Detail', 1100, 'S', 'Subscriber Relationship', 'INS', 1, 2, 0, '', 'RRSSNNNNNNNNNNNNS', 'Y|18|001|25'),
    (2, 25, 'Detail', 1150, 'S', 'Subscriber Health Care Diagnosis Code', 'HI', 1, 2, 0, '', 'RSSSSSSSNNNN', ''),
    (2, 26, 'Detail', 1200, 'S', 'Subscriber Date', 'DTP', 9, 2, 0, '', 'RRR',
        '096 102 152 291 307 318 340 341 342 343 346 347 356 357 382 435 442 458 472 539 540 636 771|D8 RD8'),
    (2, 27, 'Detail', 1300, 'S', 'Subscriber Eligibility or Benefit Information', 'EB', 1, 3, -1, '2110C', 'RSSSSSSSSSSSSS',
        '*|*|*|*||*|||*||N U Y|N U W Y'),
    (2, 28, 'Detail', 1400, 'S', 'Subscriber Additional Identification', 'REF', 9, 3, 0, '', 'RRSN', '18 1L 1W 49 6P 9F ALS CLI F6 FO G1 IG M7 N6 NQ'),
    (2, 29, 'Detail', 1500, 'S', 'Subscriber Eligibility/Benefit Date', 'DTP', 20, 3, 0, '', 'RRR',
        '096 193 194 198 290 291 292 295 304 307 318 346 347 348 349 356 357 435 472 636 771|D8 RD8'),
    (2, 30, 'Detail', 1600, 'S', 'Subscriber Request Validation', 'AAA', 9, 3, 0, '', 'RNRR',
        'N Y||15 33 52 53 54 55 56 57 60 61 62 63 69 70 98 AA AE AF AG AO CI E8 IA MA|C N R W X Y'),
    (2, 31, 'Detail', 2500, 'S', 'Message Text', 'MSG', 10, 3, 0, '', 'RNN', ''),
    (2, 32, 'Detail', 3300, 'S', 'Loop Header', 'LS', 1, 3, 0, '', 'R', ''),
    (2, 33, 'Detail', 3400, 'S', 'Subscriber Benefit Related Entity Name', 'NM1', 1, 4, 23, '2120C', 'RRSSSNSSSSNN',
        '13 1I 1P 2B 36 73 FA GP GW I3 IL LR OC P3 P4 P5 PR PRP SEP TTP VER VN VY X3 Y2|1 2||||||24 34 46 FA FI II MI NI PI PP SV XV XX||01 02 27 41 48 65 72'),
    (2, 34, 'Detail', 3600, 'S', 'Subscriber Benefit Related Entity Address', 'N3', 1, 4, 0, '', 'RS', ''),
    (2, 35, 'Detail', 3700, 'S', 'Subscriber Benefit Related Entity City, State, ZIP Code', 'N4', 1, 4, 0, '', 'RSSSSSS', '||||RJ'),
    (2, 36, 'Detail', 3800, 'S', 'Subscriber Benefit Related Entity Contact Information', 'PER', 3, 4, 0, '', 'RSSSSSSSN',
        'IC||ED EM FX TE UR WP||ED EM EX FX TE UR WP||ED EM EX FX TE UR WP'),
    (2, 37, 'Detail', 3900, 'S', 'Subscriber Benefit Related Provider Information', 'PRV', 1, 4, 0, '', 'RSSNNN',
        'AD AT BI CO CV H HH LA OT P1 P2 PC PE R RF SB SK SU|PXC'),
    (2, 38, 'Detail', 4000, 'S', 'Loop Trailer', 'LE', 1, 3, 0, '', 'R', ''),
    (2, 39, 'Detail', 4100, 'R', 'Transaction Set Trailer', 'SE', 1, 0, 0, '', 'RR', '');

-- The components of the composites in use (HI, EQ02/EQ05, EB13/EB14): transaction set, n, element,
-- usage of each component and the codes of each component, as above
CREATE TEMP TABLE guidecomp (ts int, n int, el int, els varchar, codes varchar) ON COMMIT DROP;
INSERT INTO guidecomp SELECT ts, n, el, 'RRNNNNNNN', CASE el WHEN 1 THEN 'ABK BK' ELSE 'ABF BF' END
  FROM (VALUES (1, 20), (1, 34), (2, 25)) h(ts, n), generate_series(1, 8) el;
INSERT INTO guidecomp VALUES (1, 22, 2, 'RRSSSSNN', 'AD CJ HC ID IV N4 ZZ'), (1, 22, 5, 'RSSS', ''), (1, 36, 2, 'RRSSSSNN', 'AD CJ HC ID IV N4 ZZ'),
    (1, 36, 5, 'RSSS', ''), (2, 27, 13, 'RRSSSSNS', 'AD CJ HC ID IV N4 ZZ'), (2, 27, 14, 'RSSS', '');

INSERT INTO ImplementationSegment SELECT g.ts * 1000 + g.n, g.ts, g.area, g.pos, CASE g.usage WHEN 'R' THEN 5 WHEN 'S' THEN 6 ELSE 8 END,
    g.name, c.ID, g.maxuse, g.lvl, g.rep, g.loop
  FROM guide g JOIN CoreSegment c ON c.HeadID = g.seg;
INSERT INTO ImplementationSegmentDetail SELECT s.ID * 100 + q, s.ID, s.CoreSegmentID * 100 + q, CASE u WHEN 'R' THEN 5 WHEN 'S' THEN 6 ELSE 8 END, NULL
  FROM guide g JOIN ImplementationSegment s ON s.ID = g.ts * 1000 + g.n, unnest(string_to_array(g.els, NULL)) WITH ORDINALITY e(u, q);
INSERT INTO ImplementationCompositeDetail SELECT d.ID * 100 + q, c.CoreCompositeID * 100 + q, d.ID, CASE u WHEN 'R' THEN 5 WHEN 'S' THEN 6 ELSE 8 END, NULL
  FROM guidecomp k JOIN ImplementationSegmentDetail d ON d.ID = (k.ts * 1000 + k.n) * 100 + k.el JOIN CoreSegmentDetail c ON c.ID = d.CoreSegmentDetailID,
  unnest(string_to_array(k.els, NULL)) WITH ORDINALITY e(u, q);
INSERT INTO ImplementationElementCodeValue SELECT row_number() OVER (ORDER BY v.d, v.c, x.o, def.ID), def.ID, v.d, v.c
  FROM (SELECT (g.ts * 1000 + g.n) * 100 + q AS d, NULL::int AS c, sd.CoreElementID AS el, e.codes
          FROM guide g JOIN ImplementationSegment s ON s.ID = g.ts * 1000 + g.n
          CROSS JOIN LATERAL unnest(string_to_array(g.codes, '|')) WITH ORDINALITY e(codes, q)
          JOIN CoreSegmentDetail sd ON sd.ID = s.CoreSegmentID * 100 + q
        UNION ALL
        SELECT NULL, ((k.ts * 1000 + k.n) * 100 + k.el) * 100 + q, cd.CoreElementID, e.codes
          FROM guidecomp k JOIN ImplementationSegmentDetail d ON d.ID = (k.ts * 1000 + k.n) * 100 + k.el
          JOIN CoreSegmentDetail sd ON sd.ID = d.CoreSegmentDetailID
          CROSS JOIN LATERAL unnest(string_to_array(k.codes, '|')) WITH ORDINALITY e(codes, q)
          JOIN CoreCompositeDetail cd ON cd.ID = sd.CoreCompositeID * 100 + q) v
    CROSS JOIN LATERAL unnest(string_to_array(v.codes, ' ')) WITH ORDINALITY x(code, o)
    JOIN CoreElementCodeDefinition def ON def.CoreElementID = v.el AND (x.code = '*' OR def.CodeValue = x.code);

-- The field names Parser passes to ANSIReader.Get (270) and ANSIWriter.Set (271): transaction set,
-- n, field, element, occurrence, qualifier, qualifier index
INSERT INTO DataMapping (ID, ImplementationSegmentID, FieldName, ElementNum, SegmentOccurrence, Qualifier, QualifierIndex)
SELECT row_number() OVER (ORDER BY m.ts, m.n, m.f), m.ts * 1000 + m.n, m.f, m.e, m.occ, m.q, m.qi FROM (
    VALUES (1, 2, 'Submitter.TransactionIdentifier', 3, 0, NULL, NULL),
        (1, 4, 'InformationSource.EntityIdentifierCode', 1, 0, NULL, NULL), (1, 4, 'InformationSource.EntityTypeQualifier', 2, 0, NULL, NULL),
        (1, 4, 'InformationSource.LastName', 3, 0, NULL, NULL), (1, 4, 'InformationSource.FirstName', 4, 0, NULL, NULL),
        (1, 4, 'InformationSource.IdentificationCodeQualifier', 8, 0, NULL, NULL), (1, 4, 'InformationSource.PrimaryIdentifier', 9, 0, NULL, NULL),
        (1, 6, 'InformationReceiver.EntityIdentifierCode', 1, 0, NULL, NULL), (1, 6, 'InformationReceiver.EntityTypeQualifier', 2, 0, NULL, NULL),
        (1, 6, 'InformationReceiver.LastName', 3, 0, NULL, NULL), (1, 6, 'InformationReceiver.FirstName', 4, 0, NULL, NULL),
        (1, 6, 'InformationReceiver.IdentificationCodeQualifier', 8, 0, NULL, NULL),
        (1, 6, 'InformationReceiver.IdentificationNumber', 9, 0, NULL, NULL),
        (1, 8, 'InformationReceiver.AddressLine1', 1, 0, NULL, NULL), (1, 8, 'InformationReceiver.AddressLine2', 2, 0, NULL, NULL),
        (1, 9, 'InformationReceiver.City', 1, 0, NULL, NULL), (1, 9, 'InformationReceiver.State', 2, 0, NULL, NULL),
        (1, 9, 'InformationReceiver.Zip', 3, 0, NULL, NULL),
        (1, 22, 'SubscriberInquiry.ServiceTypeCode', 1, 0, NULL, NULL), (1, 36, 'DependentInquiry.ServiceTypeCode', 1, 0, NULL, NULL),

        (2, 1, 'ST', 0, 0, NULL, NULL), (2, 2, 'BHT', 0, 0, NULL, NULL), (2, 3, '2000A', 0, 0, NULL, NULL), (2, 8, '2000B', 0, 0, NULL, NULL),
        (2, 15, '2000C', 0, 0, NULL, NULL),
        (2, 7, 'InformationSource.AAA', 0, 0, NULL, NULL),
        (2, 5, 'InformationSource.EntityIdentifierCode', 1, 0, NULL, NULL), (2, 5, 'InformationSource.EntityTypeQualifier', 2, 0, NULL, NULL),
        (2, 5, 'InformationSource.LastName', 3, 0, NULL, NULL), (2, 5, 'InformationSource.FirstName', 4, 0, NULL, NULL),
        (2, 5, 'InformationSource.IdentificationCodeQualifier', 8, 0, NULL, NULL), (2, 5, 'InformationSource.PrimaryIdentifier', 9, 0, NULL, NULL),
        (2, 13, 'InformationReceiver.AAA', 0, 0, NULL, NULL),
        (2, 9, 'InformationReceiver.EntityIdentifierCode', 1, 0, NULL, NULL), (2, 9, 'InformationReceiver.EntityTypeQualifier', 2, 0, NULL, NULL),
        (2, 9, 'InformationReceiver.LastName', 3, 0, NULL, NULL), (2, 9, 'InformationReceiver.FirstName', 4, 0, NULL, NULL),
        (2, 9, 'InformationReceiver.IdentificationCodeQualifier', 8, 0, NULL, NULL),
        (2, 9, 'InformationReceiver.IdentificationNumber', 9, 0, NULL, NULL),
        (2, 11, 'InformationReceiver.AddressLine1', 1, 0, NULL, NULL), (2, 11, 'InformationReceiver.AddressLine2', 2, 0, NULL, NULL),
        (2, 12, 'InformationReceiver.City', 1, 0, NULL, NULL), (2, 12, 'InformationReceiver.State', 2, 0, NULL, NULL),
        (2, 12, 'InformationReceiver.Zip', 3, 0, NULL, NULL),
        (2, 14, 'InformationReceiver.ProviderCode', 1, 0, NULL, NULL),
        (2, 14, 'InformationReceiver.ReferenceIdentificationQualifier', 2, 0, NULL, NULL),
        (2, 14, 'InformationReceiver.ProviderTaxonomyCode', 3, 0, NULL, NULL),
        (2, 17, 'Subscriber.EntityType', 2, 0, NULL, NULL),
        (2, 17, 'Subscriber.LastName', 3, 0, NULL, NULL), (2, 17, 'Subscriber.FirstName', 4, 0, NULL, NULL),
        (2, 17, 'Subscriber.MiddleName', 5, 0, NULL, NULL), (2, 17, 'Subscriber.NameSuffix', 7, 0, NULL, NULL),
        (2, 17, 'Subscriber.IDCodeQualifier', 8, 0, NULL, NULL), (2, 17, 'Subscriber.PrimaryIdentifier', 9, 0, NULL, NULL),
        (2, 19, 'Subscriber.AddressLine1', 1, 0, NULL, NULL), (2, 19, 'Subscriber.AddressLine2', 2, 0, NULL, NULL),
        (2, 20, 'Subscriber.City', 1, 0, NULL, NULL), (2, 20, 'Subscriber.State', 2, 0, NULL, NULL), (2, 20, 'Subscriber.Zip', 3, 0, NULL, NULL),
        (2, 22, 'Subscriber.PRV', 0, 0, NULL, NULL),
        (2, 23, 'Subscriber.BirthDate', 2, 0, NULL, NULL), (2, 23, 'Subscriber.Gender', 3, 0, NULL, NULL),
        (2, 24, 'Subscriber.MultipleBirthSequenceNumber', 17, 0, NULL, NULL), (2, 25, 'Subscriber.HI', 0, 0, NULL, NULL),
        (2, 26, 'Subscriber.SubscriberDate', 3, 0, '291', 1), (2, 26, 'SubscribrtDateQual', 2, 0, NULL, NULL),
        (2, 27, 'EligibilityInformation.Code', 1, 0, NULL, NULL), (2, 27, 'EligibilityInformation.CoverageLevelCode', 2, 0, NULL, NULL),
        (2, 27, 'EligibilityInformation.ServiceTypeCode', 3, 0, NULL, NULL), (2, 27, 'EligibilityInformation.PlanName', 5, 0, NULL, NULL),
        (2, 27, 'EligibilityInformation.TimePeriodQualifier', 6, 0, NULL, NULL),
        (2, 27, 'EligibilityInformation.MonetaryAmount', 7, 0, NULL, NULL), (2, 27, 'EligibilityInformation.BenefitPercent', 8, 0, NULL, NULL),
        (2, 27, 'EligibilityInformation.AuthorizationIndicator', 11, 0, NULL, NULL),
        (2, 33, 'RelatedEntity.EntityIdentifierCode', 1, 0, NULL, NULL), (2, 33, 'RelatedEntity.EntityTypeQualifier', 2, 0, NULL, NULL),
        (2, 33, 'RelatedEntity.LastName', 3, 0, NULL, NULL), (2, 33, 'RelatedEntity.NPI', 9, 0, 'XX', 8),
        (2, 34, 'RelatedEntity.AddressLine1', 1, 0, NULL, NULL), (2, 34, 'RelatedEntity.AddressLine2', 2, 0, NULL, NULL),
        (2, 35, 'RelatedEntity.City', 1, 0, NULL, NULL), (2, 35, 'RelatedEntity.State', 2, 0, NULL, NULL),
        (2, 35, 'RelatedEntity.Zip', 3, 0, NULL, NULL)
    -- the numbered whole segments: REF1-9, AAA1-9, TraceSegment1-2, DTP1-2, PER1-3
    UNION ALL SELECT t.ts, t.n, t.f || i, 0, i - 1, NULL, NULL FROM (VALUES (1, 7, 'InformationReceiver.REF', 9), (1, 14, 'Subscriber.REF', 9),
        (1, 28, 'Dependent.REF', 9), (1, 12, 'Subscriber.TraceSegment', 2), (1, 26, 'Dependent.TraceSegment', 2), (1, 21, 'Subscriber.DTP', 2),
        (1, 35, 'Dependent.DTP', 2), (2, 10, 'InformationReceiver.REF', 9), (2, 18, 'Subscriber.REF', 9), (2, 21, 'Subscriber.AAA', 9),
        (2, 16, 'Subscriber.TraceSegment', 2), (2, 36, 'RelatedEntity.PER', 3)) t(ts, n, f, cnt), generate_series(1, t.cnt) i
    -- the 270 fields of the subscriber (2000C from n 11) and the dependent (2000D from n 25) alike
    UNION ALL SELECT 1, p.base + f.dn, p.who || f.f, f.e, f.occ, f.q, f.qi FROM (VALUES ('Subscriber.', 11), ('Dependent.', 25)) p(who, base),
        (VALUES (1, 'TraceNumber1', 2, 0, NULL, NULL), (1, 'TraceAssigningEntityIdentifier1', 3, 0, NULL, NULL),
            (1, 'TraceAssigningEntityAdditionalIdentifier1', 4, 0, NULL, NULL), (1, 'TraceNumber2', 2, 1, NULL, NULL),
            (1, 'TraceAssigningEntityIdentifier2', 3, 1, NULL, NULL), (1, 'TraceAssigningEntityAdditionalIdentifier2', 4, 1, NULL, NULL),
            (2, 'LastName', 3, 0, NULL, NULL), (2, 'FirstName', 4, 0, NULL, NULL), (2, 'MiddleName', 5, 0, NULL, NULL),
            (2, 'NameSuffix', 7, 0, NULL, NULL), (2, 'IDCodeQualifier', 8, 0, NULL, NULL), (2, 'PrimaryIdentifier', 9, 0, NULL, NULL),
            (3, 'SocialSecurityNumber', 2, NULL, 'SY', 1), (4, 'AddressLine1', 1, 0, NULL, NULL), (4, 'AddressLine2', 2, 0, NULL, NULL),
            (5, 'City', 1, 0, NULL, NULL), (5, 'State', 2, 0, NULL, NULL), (5, 'Zip', 3, 0, NULL, NULL), (6, 'PRV', 0, 0, NULL, NULL),
            (7, 'BirthDate', 2, 0, NULL, NULL), (7, 'Gender', 3, 0, NULL, NULL), (8, 'MultipleBirthSequenceNumber', 17, 0, NULL, NULL),
            (9, 'HI', 0, 0, NULL, NULL)) f(dn, f, e, occ, q, qi)
) m(ts, n, f, e, occ, q, qi);
COMMIT;
