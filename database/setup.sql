-- The databases FenvoMex, its snap-in and its libraries use, in PostgreSQL's dialect (PostgreSQL
-- stands in for SQL Server here; see stubs/SqlClient). Idempotent: run it again at any time.
--   psql -v ON_ERROR_STOP=1 -f database/setup.sql      (as the postgres user)
-- Roles: lanmero is the SQL login the settings name; lanmero_sspi is the login that
-- "Integrated Security" connections use.

SET client_min_messages = warning;
SELECT 'CREATE ROLE lanmero LOGIN PASSWORD ''lanmero''' WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'lanmero') \gexec
SELECT 'CREATE ROLE lanmero_sspi LOGIN PASSWORD ''lanmero_sspi'' IN ROLE lanmero' WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'lanmero_sspi') \gexec

SELECT format('CREATE DATABASE %I OWNER lanmero', name) FROM unnest(ARRAY['vazip', 'valeie', 'va_audit', 'ansi5010', 'va_stc', 'cdw']) AS name
 WHERE NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = name) \gexec
SELECT format('ALTER DATABASE %I SET search_path = dbo, public', name) FROM unnest(ARRAY['vazip', 'valeie', 'va_audit', 'ansi5010', 'va_stc', 'cdw']) AS name \gexec

-- Zip code -> nearest VA facility (VAZip.VAFacilities, the zip imports)
\c vazip
SET client_min_messages = warning;
SET ROLE lanmero;
CREATE SCHEMA IF NOT EXISTS dbo;
SET search_path = dbo, public;
CREATE TABLE IF NOT EXISTS ZipLookup (
    LookupZip varchar(5) NOT NULL,
    FacilityName varchar(50) NOT NULL,
    AddressLine1 varchar(255),
    AddressLine2 varchar(255),
    City varchar(50),
    State varchar(2),
    FacilityZip varchar(10),
    ContactPhone varchar(20),
    ContactFax varchar(20),
    ContactEmail varchar(255),
    Retired char(1)
);
CREATE OR REPLACE FUNCTION usp_GetFacility(ZIP varchar)
RETURNS TABLE (Facility varchar, Type varchar, Address varchar, City varchar, State varchar, Zip varchar, ZipEx varchar, Phone varchar)
LANGUAGE sql STABLE AS $$
    SELECT z.FacilityName, ''::varchar, z.AddressLine1, z.City, z.State, split_part(z.FacilityZip, '-', 1)::varchar,
           NULLIF(split_part(z.FacilityZip, '-', 2), '')::varchar, z.ContactPhone
      FROM ZipLookup z
     WHERE z.LookupZip = $1
$$;

-- LEIE exclusion list (BLCServer, the LEIE imports)
\c valeie
SET client_min_messages = warning;
SET ROLE lanmero;
CREATE SCHEMA IF NOT EXISTS dbo;
SET search_path = dbo, public;
CREATE TABLE IF NOT EXISTS LEIELookup (
    NPI varchar(255),
    Retired char(1)
);

-- The audit log: BenefitAuditLog's columns stand in the order the code reads them by position
-- (BLCServer RPT01, the snap-in's log view and CSV report).
\c va_audit
SET client_min_messages = warning;
SET ROLE lanmero;
CREATE SCHEMA IF NOT EXISTS dbo;
SET search_path = dbo, public;
CREATE TABLE IF NOT EXISTS BenefitAuditLog (
    k_pk_id serial PRIMARY KEY,
    ClearingHouseCtlID varchar(6),
    RequestTime timestamp,
    RequestQualifier varchar(10),
    ResponseTime timestamp,
    ResponseQualifier varchar(10),
    StatusIndicator varchar(10),
    EBReturn int,
    ErrorID int,
    ErrorMessage varchar(1000),
    EXETime float,
    ASC270Errors int,
    TRNID varchar(50),
    InboundPayload text,
    OutboundPayload text,
    ResponseIPAddress varchar(50),
    MVITime real,
    MVIStatus varchar(255),
    MVIPayloadData text,
    ESRTime real,
    ESRStatus varchar(255),
    ESRPayloadData text
);
CREATE OR REPLACE FUNCTION usp_LogRequest(ClearingHouseCtlID varchar, RequestTime timestamp, InboundPayload text, ResponseIPAddress varchar)
RETURNS int LANGUAGE sql AS $$
    INSERT INTO BenefitAuditLog (ClearingHouseCtlID, RequestTime, InboundPayload, ResponseIPAddress)
    VALUES ($1, $2, $3, $4) RETURNING k_pk_id
$$;
CREATE OR REPLACE FUNCTION usp_LogMVI(k_pk_id int, MVITime real, MVIStatus varchar, MVIPayloadData text)
RETURNS void LANGUAGE sql AS $$
    UPDATE BenefitAuditLog SET MVITime = $2, MVIStatus = $3, MVIPayloadData = $4 WHERE BenefitAuditLog.k_pk_id = $1
$$;
CREATE OR REPLACE FUNCTION usp_LogESR(k_pk_id int, ESRTime real, ESRStatus varchar, ESRPayloadData text)
RETURNS void LANGUAGE sql AS $$
    UPDATE BenefitAuditLog SET ESRTime = $2, ESRStatus = $3, ESRPayloadData = $4 WHERE BenefitAuditLog.k_pk_id = $1
$$;
CREATE OR REPLACE FUNCTION usp_LogResponse(k_pk_id int, RequestQualifier varchar, ResponseTime timestamp, ResponseQualifier varchar,
    StatusIndicator varchar, ErrorID int, ErrorMessage varchar, OutboundPayload text)
RETURNS void LANGUAGE sql AS $$
    UPDATE BenefitAuditLog SET RequestQualifier = $2, ResponseTime = $3, ResponseQualifier = $4, StatusIndicator = $5,
           ErrorID = $6, ErrorMessage = $7, OutboundPayload = $8
     WHERE BenefitAuditLog.k_pk_id = $1
$$;

-- Service type codes -> EB segments (gDataClass.LoadSTCData, GenerateEBSegments)
\c va_stc
SET client_min_messages = warning;
SET ROLE lanmero;
CREATE SCHEMA IF NOT EXISTS dbo;
SET search_path = dbo, public;
CREATE TABLE IF NOT EXISTS Service_Type_Code (
    Service_Type_Code varchar(2) PRIMARY KEY,
    Service_Description varchar(100) NOT NULL,
    Deductible_Explicit varchar(20),
    Copay_Explicit varchar(20),
    Coinsurance_Explicit varchar(20),
    Deductible_Generic varchar(20),
    Copay_Generic varchar(20),
    Coinsurance_Generic varchar(20),
    Send_Generic_Response char(1),
    In_Generic_Response char(1)
);
INSERT INTO Service_Type_Code VALUES
    ('1',  'Medical Care',                       NULL, NULL, NULL, '0', '0', '0', 'N', 'Y'),
    ('30', 'Health Benefit Plan Coverage',       NULL, NULL, NULL, '0', '0', '0', 'Y', 'Y'),
    ('33', 'Chiropractic',                       NULL, '15', '20', '0', '0', '0', 'N', 'N'),
    ('35', 'Dental Care',                        NULL, '25', '50', '0', '0', '0', 'N', 'N'),
    ('47', 'Hospital',                           NULL, NULL, NULL, '0', '0', '0', 'N', 'Y'),
    ('48', 'Hospital - Inpatient',               NULL, NULL, NULL, '0', '0', '0', 'N', 'Y'),
    ('50', 'Hospital - Outpatient',              NULL, NULL, NULL, '0', '0', '0', 'N', 'Y'),
    ('86', 'Emergency Services',                 NULL, NULL, NULL, '0', '0', '0', 'N', 'Y'),
    ('88', 'Pharmacy',                           NULL, '8',  '0',  '0', '0', '0', 'N', 'N'),
    ('98', 'Professional (Physician) Visit - Office', NULL, NULL, NULL, '0', '0', '0', 'N', 'Y'),
    ('AL', 'Vision (Optometry)',                 NULL, '10', '20', '0', '0', '0', 'N', 'N'),
    ('MH', 'Mental Health',                      NULL, NULL, NULL, '0', '0', '0', 'N', 'Y'),
    ('UC', 'Urgent Care',                        NULL, NULL, NULL, '0', '0', '0', 'N', 'Y')
ON CONFLICT (Service_Type_Code) DO NOTHING;

-- The CDW: the NPI/TIN crosswalk that the NPI import fills and the 278 processor reads
\c cdw
SET client_min_messages = warning;
SET ROLE lanmero;
CREATE SCHEMA IF NOT EXISTS dbo;
CREATE SCHEMA IF NOT EXISTS App;
SET search_path = dbo, public;
CREATE TABLE IF NOT EXISTS App.VA_NPI_TINCrossWalk (
    NPI varchar(20),
    TIN varchar(20),
    MarkForDelete int NOT NULL DEFAULT 0
);
-- T-SQL's LEN: the length without trailing blanks
CREATE OR REPLACE FUNCTION public.LEN(value text) RETURNS int LANGUAGE sql IMMUTABLE AS $$ SELECT length(rtrim($1)) $$;

-- The X12 implementation guides that AnsiParser5010 loads (GetTransactionSet, GetData)
\c ansi5010
SET client_min_messages = warning;
SET ROLE lanmero;
CREATE SCHEMA IF NOT EXISTS dbo;
SET search_path = dbo, public;
\ir ansi5010.sql
