-- The program's database: SQLite DDL plus the rows it needs to start. The program was written for a
-- Jet 4.0 (Access) file, Debt2000NET.mdb; start.sh builds that file from this one with sqlite3, and
-- the tests build a fresh one for each test. Reached through the OleDb replacement in stubs/OleDb.
--
-- Declared types give the CLR types Jet gave (stubs/OleDb/Jet.cs, ClrType), since the code unboxes
-- them directly ((int)dr["ID"], (bool), (decimal), (float)):
--   INTEGER -> Int32 (Long, AutoNumber)   TINYINT -> Byte      BOOLEAN -> Boolean (Yes/No, 1/0)
--   CURRENCY -> Decimal                   SINGLE -> Single     DATETIME -> DateTime
--   VARCHAR(n) -> String (Text(n))        TEXT -> String (Memo)
-- DATETIME values are stored as text 'yyyy-MM-dd HH:mm:ss.fff' (every write uses that form, Now too),
-- so that updates matching "LastUpdated = ?" find the row they read.
--
-- A Jet Yes/No column never holds Null, and the code inserts rows whose Yes/No values are DBNull
-- (a new case, a new diary entry) and then looks for "Archived = false" / "Completed = false":
-- NOT NULL ON CONFLICT REPLACE DEFAULT 0 turns an explicit NULL into 0, as Jet did.
-- Jet compared text without regard to case: key and lookup text columns carry COLLATE NOCASE.

-- -------------------------------------------------------------------------------------
-- Security / users / configuration
-- -------------------------------------------------------------------------------------

CREATE TABLE Users (
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,   -- AutoNumber; login combo value, CSession.cs
    UserName    VARCHAR(12) COLLATE NOCASE,          -- frmUsers.cs (VarWChar 12)
    Password    VARCHAR(50) COLLATE NOCASE,          -- NULL = "no password" (CSession.cs)
    UserLevel   TINYINT NOT NULL DEFAULT 1,          -- Byte (UnsignedTinyInt); Convert.ToInt32 at CSession.cs fails on NULL
    Manager     INTEGER                              -- only selected (frmUsers.cs); real type unknown
);

CREATE TABLE UserLevelLookup (
    ID          INTEGER PRIMARY KEY,                 -- joined to Users.UserLevel (frmUsers.cs); Int32 like the
                                                     -- SecurityLevels and LookupDefinitions levels the level combos select
    Description VARCHAR(50) COLLATE NOCASE,
    LastUpdated DATETIME,
    LastUser    VARCHAR(12),
    Created     DATETIME,
    CreateUser  VARCHAR(12)
);

-- One row, Config_ID = 1, read at login (CSession.cs); each value is the minimum UserLevel.
CREATE TABLE SecurityLevels (
    Config_ID         INTEGER PRIMARY KEY,
    SaveLetters       INTEGER NOT NULL,
    OpenLetters       INTEGER NOT NULL,
    Settings          INTEGER NOT NULL,
    UserEditor        INTEGER NOT NULL,
    BulkMailMerge     INTEGER NOT NULL,
    Reports           INTEGER NOT NULL,
    ArchiveCases      INTEGER NOT NULL,
    DeleteCases       INTEGER NOT NULL,
    AddCases          INTEGER NOT NULL,
    MaintainCompanies INTEGER NOT NULL
);

-- Read with "Select *" and accessed BY ORDINAL (LookupDataManager.cs):
-- the column ORDER below is part of the contract.  Names follow the LookupConfig
-- constructor parameters (LookupConfig.cs).  [4] and [7] are cast with (bool) and
-- must never be NULL; [5], [8], [15..17] are unboxed with (int).
CREATE TABLE LookupDefinitions (
    ID                         VARCHAR(50) COLLATE NOCASE PRIMARY KEY,   -- [0]  = LookupCombo.LookupID
    LookupTable                VARCHAR(64),      -- [1]
    AdditionalCheckField       VARCHAR(64),      -- [2]
    AdditionalCheckValue       VARCHAR(255),     -- [3]
    AdditionalCheckIsString    BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,  -- [4]
    LookupType                 INTEGER NOT NULL, -- [5]  1 = Description only, 2 = text ID, 3 = numeric ID, 4 = AutoNumber ID
    ExtraField                 VARCHAR(64),      -- [6]
    Updateable                 BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,  -- [7]
    SecurityLevel              INTEGER,          -- [8]
    Composite                  VARCHAR(255),     -- [9]  SQL expression, spliced into SELECT
    IDCaption                  VARCHAR(50),      -- [10]
    DescriptionCaption         VARCHAR(50),      -- [11]
    AdditionalCaption          VARCHAR(50),      -- [12]
    AdditionalSpecial          VARCHAR(10),      -- [13] 'FILE' | 'COMBO' | NULL
    AdditionalSpecialParameter VARCHAR(50),      -- [14] LookupID for 'COMBO'
    MaxIDLength                INTEGER,          -- [15]
    MaxDescriptionLength       INTEGER,          -- [16]
    MaxAdditionalLength        INTEGER           -- [17]
);

-- Which table/column stores a value of a given lookup (LookupConfig.cs; CCompanies.cs).
CREATE TABLE LookupFields (
    ID        INTEGER PRIMARY KEY AUTOINCREMENT,
    LookupID  VARCHAR(50) COLLATE NOCASE NOT NULL,
    TableName VARCHAR(64) NOT NULL,
    FieldName VARCHAR(64) NOT NULL
);

-- -------------------------------------------------------------------------------------
-- Lookup tables.  Every lookup table needs Description, LastUpdated, LastUser, Created,
-- CreateUser (LookupConfig.SQL / GetInsertSQL) and an ID unless LookupType = 1.
-- Names marked (*) are not in the code: they are only referenced through
-- LookupDefinitions.LookupTable, so any name works as long as the two agree.
-- -------------------------------------------------------------------------------------

CREATE TABLE ActionTypeLookup (          -- Diary.ActionType (int), CDiary.cs
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,
    Description VARCHAR(50) COLLATE NOCASE,
    PictureType VARCHAR(10),             -- image index as text (dsDiary PicType is string; DiaryListView.cs)
    LastUpdated DATETIME,
    LastUser    VARCHAR(12),
    Created     DATETIME,
    CreateUser  VARCHAR(12)
);

CREATE TABLE LetterTypeLookup (          -- Letters.LetterType (int); frmCreateLetter.cs
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,   -- ExecuteInsertAndGetID / @@IDENTITY
    Description VARCHAR(20) COLLATE NOCASE,          -- truncated to 20 (frmCreateLetter.cs)
    Filename    VARCHAR(255),                        -- written as "FileName" in frmCreateLetter.cs
    LastUpdated DATETIME,
    LastUser    VARCHAR(12),
    Created     DATETIME,
    CreateUser  VARCHAR(12)
);

CREATE TABLE ValuationTypeLookup (       -- Valuations.ValuationType VarWChar(1): codes P,O,M,R (frmValuations.cs)
    ID          VARCHAR(1) COLLATE NOCASE PRIMARY KEY,
    Description VARCHAR(50) COLLATE NOCASE,
    LastUpdated DATETIME,
    LastUser    VARCHAR(12),
    Created     DATETIME,
    CreateUser  VARCHAR(12)
);

CREATE TABLE HoldCodeLookup (            -- HoldCodes.HoldCode = HoldCodeLookup.ID (HoldCodeListManager.cs); ID type unknown
    ID          VARCHAR(10) COLLATE NOCASE PRIMARY KEY,
    Description VARCHAR(50) COLLATE NOCASE,
    LastUpdated DATETIME,
    LastUser    VARCHAR(12),
    Created     DATETIME,
    CreateUser  VARCHAR(12)
);

CREATE TABLE AccountTypeLookup (         -- LoanAccounts.AccountType = AccountTypeLookup.ID (MainForm.Designer.cs); ID type unknown
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,
    Description VARCHAR(50) COLLATE NOCASE,
    LastUpdated DATETIME,
    LastUser    VARCHAR(12),
    Created     DATETIME,
    CreateUser  VARCHAR(12)
);

CREATE TABLE BranchLookup (              -- (*) LookupID "Branch" -> Cases.BranchRef VarWChar(5)
    ID          VARCHAR(5) COLLATE NOCASE PRIMARY KEY,
    Description VARCHAR(50) COLLATE NOCASE,
    LastUpdated DATETIME, LastUser VARCHAR(12), Created DATETIME, CreateUser VARCHAR(12)
);

CREATE TABLE CauseOfArrearsLookup (      -- (*) LookupID "CauseOfArrears" -> Cases.CauseOfArrears VarWChar(20); type 1
    Description VARCHAR(20) COLLATE NOCASE PRIMARY KEY,
    LastUpdated DATETIME, LastUser VARCHAR(12), Created DATETIME, CreateUser VARCHAR(12)
);

CREATE TABLE IndemnitySchemeLookup (     -- (*) LookupID "IndemnityScheme" -> Cases.IndemnityScheme VarWChar(10)
    ID          VARCHAR(10) COLLATE NOCASE PRIMARY KEY,
    Description VARCHAR(50) COLLATE NOCASE,
    LastUpdated DATETIME, LastUser VARCHAR(12), Created DATETIME, CreateUser VARCHAR(12)
);

CREATE TABLE PossessionOrderLookup (     -- (*) LookupID "PossessionOrder" -> Cases.PossessionOrder VarWChar(12)
    ID          VARCHAR(12) COLLATE NOCASE PRIMARY KEY,
    Description VARCHAR(50) COLLATE NOCASE,
    LastUpdated DATETIME, LastUser VARCHAR(12), Created DATETIME, CreateUser VARCHAR(12)
);

CREATE TABLE PropertyTypeLookup (        -- (*) LookupID "PropertyType" -> Cases.PropertyType VarWChar(1); 'R' is the default (MainForm.MenusAndActions.cs)
    ID          VARCHAR(1) COLLATE NOCASE PRIMARY KEY,
    Description VARCHAR(50) COLLATE NOCASE,
    LastUpdated DATETIME, LastUser VARCHAR(12), Created DATETIME, CreateUser VARCHAR(12)
);

CREATE TABLE PersonTypeLookup (          -- (*) LookupID "PersonType" -> People.PersonType VarWChar(1): B, G, T
    ID          VARCHAR(1) COLLATE NOCASE PRIMARY KEY,
    Description VARCHAR(50) COLLATE NOCASE,
    LastUpdated DATETIME, LastUser VARCHAR(12), Created DATETIME, CreateUser VARCHAR(12)
);

CREATE TABLE TitleLookup (               -- (*) LookupID "Title" -> People.Title VarWChar(5); type 1
    Description VARCHAR(5) COLLATE NOCASE PRIMARY KEY,
    LastUpdated DATETIME, LastUser VARCHAR(12), Created DATETIME, CreateUser VARCHAR(12)
);

CREATE TABLE MaritalStatusLookup (       -- (*) LookupID "MaritalStatus" -> People.MaritalStatus VarWChar(12); type 1
    Description VARCHAR(12) COLLATE NOCASE PRIMARY KEY,
    LastUpdated DATETIME, LastUser VARCHAR(12), Created DATETIME, CreateUser VARCHAR(12)
);

-- -------------------------------------------------------------------------------------
-- Companies (dsCompanies; CCompanies.cs).
-- Key is ShortName.  There must be NO "ID" column: SecondChargesListManager.cs selects an
-- unqualified ID from "SecondCharges INNER JOIN Companies".
-- -------------------------------------------------------------------------------------

CREATE TABLE Companies (
    ShortName                  VARCHAR(10) COLLATE NOCASE PRIMARY KEY,
    FullName                   VARCHAR(50),
    Address                    VARCHAR(255),
    PostCode                   VARCHAR(12),
    TelephoneNo                VARCHAR(15),
    Email                      VARCHAR(255),
    Notes                      TEXT,
    ValidForCreditor           BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    ValidForEmployer           BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    ValidForEndowmentCompany   BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    ValidForEstateAgent        BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    ValidForHousingAssociation BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    ValidForIndemnityCompany   BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    ValidForInvoiceSource      BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    ValidForSecondCharge       BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    ValidForValuer             BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Created                    DATETIME,
    CreateUser                 VARCHAR(12),
    LastUpdated                DATETIME,
    LastUser                   VARCHAR(12)
);

-- -------------------------------------------------------------------------------------
-- Cases (dsCases): 56 columns, from the designer-generated
-- cmdSelectCases/cmdInsertCases/cmdUpdateCases (MainForm.Designer.cs,
-- identical copy in MainForm.OlderDesigner.cs) and the bindings in MainForm.cs.
-- Must not contain columns named CaseID, UserID, ActionDate, Completed, Title, Initials,
-- Surname (unqualified names in joined queries).
-- -------------------------------------------------------------------------------------

CREATE TABLE Cases (
    ID                         INTEGER PRIMARY KEY AUTOINCREMENT,   -- SELECT @@IDENTITY, MainForm.MenusAndActions.cs
    AccountNumber              VARCHAR(8),
    AccountTitle               VARCHAR(50),
    AccountSalutation          VARCHAR(50),
    BranchRef                  VARCHAR(5),          -- lookup "Branch"
    PropertyAddress            VARCHAR(255),
    PropertyPostCode           VARCHAR(12),
    PropertyType               VARCHAR(1),          -- lookup "PropertyType"
    PropertyTelephone          VARCHAR(20),
    LastContactDate            DATETIME,
    Degree                     INTEGER,
    DegreeDate                 DATETIME,
    AmountOfArrears            CURRENCY,
    CauseOfArrears             VARCHAR(20),         -- lookup "CauseOfArrears"
    BancruptcyOrder            BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,   -- (sic) spelling used by the code
    OtherDebts                 BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    PaymentProtection          BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    WithinEarlyRepaymentPeriod BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    CapitalBalance             CURRENCY,
    CapitalBalanceDate         DATETIME,
    PaymentAmount              CURRENCY,
    PaymentAmountDate          DATETIME,
    DSS                        BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    WeeklyDSS                  CURRENCY,
    SharedOwnership            BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    HousingAssociation         VARCHAR(10),         -- Companies.ShortName
    PercentageAdvance          SINGLE,
    PercentageShare            SINGLE,
    PossessionOrder            VARCHAR(12),         -- lookup "PossessionOrder"
    PossessionDate             DATETIME,
    IndemnityInsurance         BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    IndemnityCo                VARCHAR(10),         -- Companies.ShortName
    IndemnityScheme            VARCHAR(10),         -- lookup "IndemnityScheme"
    IndemnityAmount            CURRENCY,
    IndemnityClaimed           CURRENCY,
    IndemnityClaimDate         DATETIME,
    IndemnityPayout            CURRENCY,
    IndemnityPayoutDate        DATETIME,
    EstateAgent                VARCHAR(10),         -- Companies.ShortName
    DateInstructed             DATETIME,
    DateMarketed               DATETIME,
    MarketPrice                CURRENCY,
    MarketPriceDate            DATETIME,
    DateSold                   DATETIME,
    SalePrice                  CURRENCY,
    DebtOnSale                 CURRENCY,
    AmountWrittenOff           CURRENCY,
    DeferredInterest           CURRENCY,
    ManualProvision            BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Provision                  CURRENCY,
    Archived                   BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Notes                      TEXT,
    Created                    DATETIME,
    CreateUser                 VARCHAR(12),
    LastUpdated                DATETIME,
    LastUser                   VARCHAR(12)
);
-- MainForm.cs tell the user a save failed "because of ... a duplicate account number";
-- new cases are inserted with AccountNumber NULL, so the index must allow several NULLs (SQLite does);
-- Mono's bindings write an empty box back as '' even when nothing was typed, so '' is let through too.
CREATE UNIQUE INDEX ux_Cases_AccountNumber ON Cases(AccountNumber) WHERE AccountNumber <> '';

CREATE TABLE People (                    -- dsPeople, frmPerson.cs
    ID                      INTEGER PRIMARY KEY AUTOINCREMENT,
    CaseID                  INTEGER,
    PersonType              VARCHAR(1),      -- 'B','G','T' (MainForm.Designer.cs)
    Title                   VARCHAR(5),
    Initials                VARCHAR(5),
    Surname                 VARCHAR(50),
    Address                 VARCHAR(255),
    PostCode                VARCHAR(12),
    AddressAsProperty       BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,   -- (bool) cast MainForm.cs
    SameAsPropertyTelephone BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    TelephoneHome           VARCHAR(15),
    TelephoneWork           VARCHAR(15),
    MaritalStatus           VARCHAR(12),
    Employer                VARCHAR(10),     -- Companies.ShortName (ValidForEmployer)
    EmploymentDetails       VARCHAR(50),
    EarningsAfterTax        CURRENCY,
    Notes                   TEXT,
    Created                 DATETIME,
    CreateUser              VARCHAR(12),
    LastUpdated             DATETIME,
    LastUser                VARCHAR(12)
);

CREATE TABLE LoanAccounts (              -- frmAccounts; MainForm.Designer.cs
    ID             INTEGER PRIMARY KEY AUTOINCREMENT,
    CaseID         INTEGER,
    AccountType    INTEGER,                  -- = AccountTypeLookup.ID
    AmountAdvanced CURRENCY,                 -- (decimal) MainForm.cs
    StartDate      DATETIME,                 -- (DateTime) MainForm.cs
    MaturityDate   DATETIME,                 -- (DateTime) MainForm.cs
    Created        DATETIME,
    CreateUser     VARCHAR(12),
    LastUpdated    DATETIME,
    LastUser       VARCHAR(12)
);

-- -------------------------------------------------------------------------------------
-- Case history tables (HistoryBaseForm)
-- -------------------------------------------------------------------------------------

CREATE TABLE CapitalBalanceHistory (     -- frmCapitalBalanceHistory.cs
    ID             INTEGER PRIMARY KEY AUTOINCREMENT,
    CaseID         INTEGER,
    AsAtDate       DATETIME,
    CapitalBalance CURRENCY,
    Created        DATETIME,
    CreateUser     VARCHAR(12),
    LastUpdated    DATETIME,
    LastUser       VARCHAR(12)
);

CREATE TABLE ArrearsHistory (            -- frmDegreeHistory.cs
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,
    CaseID      INTEGER,
    AsAtDate    DATETIME,
    Degree      INTEGER,
    Created     DATETIME,
    CreateUser  VARCHAR(12),
    LastUpdated DATETIME,
    LastUser    VARCHAR(12)
);

CREATE TABLE PaymentAmountHistory (      -- frmPaymentHistory; MainForm.MenusAndActions.cs
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,
    CaseID      INTEGER,
    AsAtDate    DATETIME,
    Amount      CURRENCY,                -- copied into Cases.PaymentAmount (MainForm.MenusAndActions.cs)
    Created     DATETIME,
    CreateUser  VARCHAR(12),
    LastUpdated DATETIME,
    LastUser    VARCHAR(12)
);

CREATE TABLE MarketPriceHistory (        -- frmMarketPriceHistory; MainForm.MenusAndActions.cs
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,
    CaseID      INTEGER,
    AsAtDate    DATETIME,
    MarketPrice CURRENCY,                -- copied into Cases.MarketPrice (MainForm.MenusAndActions.cs)
    Created     DATETIME,
    CreateUser  VARCHAR(12),
    LastUpdated DATETIME,
    LastUser    VARCHAR(12)
);

-- -------------------------------------------------------------------------------------
-- Diary (typed DataSet dsDiary)
-- -------------------------------------------------------------------------------------

CREATE TABLE Diary (
    ID           INTEGER PRIMARY KEY AUTOINCREMENT,
    ActionDate   DATETIME,
    ActionType   INTEGER NOT NULL CHECK (ActionType > 0),   -- = ActionTypeLookup.ID; a new entry holds 0 until one is chosen (frmDiarise.cs)
    CaseID       INTEGER,                -- NULL = not linked to a case (frmDiarise.cs)
    UserID       INTEGER,                -- NULL = all users (frmDiarise.cs)
    Completed    BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,   -- "Completed = false" CDiary.cs
    DateActioned DATETIME,
    Description  VARCHAR(255) NOT NULL CHECK (Description <> ''),   -- required: frmDiarise/frmCompleteDiary show the refusal
    Notes        TEXT,
    Created      DATETIME,
    CreateUser   VARCHAR(12),
    LastUpdated  DATETIME,
    LastUser     VARCHAR(12)
);

CREATE TABLE UserFavourites (            -- CaseTreeViewEx.cs
    ID        INTEGER PRIMARY KEY AUTOINCREMENT,
    CaseID    INTEGER NOT NULL,
    UserID    INTEGER NOT NULL,
    DateAdded DATETIME
);
-- MainForm.MenusAndActions.cs swallows the insert error "if it is there already": duplicates must fail.
CREATE UNIQUE INDEX ux_UserFavourites ON UserFavourites(CaseID, UserID);

-- -------------------------------------------------------------------------------------
-- Letters
-- -------------------------------------------------------------------------------------

CREATE TABLE Letters (                   -- dsLetters; frmLetters.cs
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,   -- SELECT @@IDENTITY, frmLetters.cs
    CaseID      INTEGER,
    LetterType  INTEGER,                 -- = LetterTypeLookup.ID
    LetterDate  DATETIME,
    Saved       BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Edited      BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    Directory   VARCHAR(255),
    Filename    VARCHAR(255),
    Created     DATETIME,
    CreateUser  VARCHAR(12),
    LastUpdated DATETIME,
    LastUser    VARCHAR(12)
);

CREATE TABLE LetterRecipients (          -- frmLetters.cs; FillSchema at frmLetters.cs
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,   -- must be reported as auto-increment by GetSchemaTable
    LetterID    INTEGER,
    PersonID    INTEGER,                 -- NULL = "Default Borrowers"
    Created     DATETIME,
    CreateUser  VARCHAR(12),
    LastUpdated DATETIME,
    LastUser    VARCHAR(12)
);

CREATE TABLE TempLetterRecipients (      -- scratch rows for one mail merge, frmLetters.cs
    PersonID    INTEGER,
    CaseID      INTEGER,
    LastUser    VARCHAR(12),
    LastUpdated DATETIME                 -- matched with "=" against a DateTime parameter
);

-- -------------------------------------------------------------------------------------
-- "Other" case records (list managers + OtherNode count queries, MainForm.OtherTree.cs).
-- CaseID/Created/CreateUser/LastUpdated/LastUser are required by
-- DebtBaseForm (DebtBaseForm.cs) for every form built on it.
-- -------------------------------------------------------------------------------------

CREATE TABLE Valuations (                -- frmValuations.cs
    ID             INTEGER PRIMARY KEY AUTOINCREMENT,
    CaseID         INTEGER,
    ValuationType  VARCHAR(1),           -- = ValuationTypeLookup.ID
    Valuer         VARCHAR(10),          -- Companies.ShortName (ValidForValuer)
    DateInstructed DATETIME,
    ValuationDate  DATETIME,
    ReplyReferred  DATETIME,
    Valuation      CURRENCY,
    ValuationFee   CURRENCY,
    ERP            CURRENCY,
    ERRP           CURRENCY,
    Created        DATETIME,
    CreateUser     VARCHAR(12),
    LastUpdated    DATETIME,
    LastUser       VARCHAR(12)
);

CREATE TABLE HoldCodes (                 -- HoldCodeListManager.cs
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,
    CaseID      INTEGER,
    HoldCode    VARCHAR(10),             -- = HoldCodeLookup.ID
    DateSet     DATETIME,
    User        VARCHAR(12),             -- "Set By" (a user name); reserved word in Jet, plain in SQLite
    Created     DATETIME,
    CreateUser  VARCHAR(12),
    LastUpdated DATETIME,
    LastUser    VARCHAR(12)
);

CREATE TABLE SecondCharges (             -- SecondChargesListManager.cs
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,
    CaseID      INTEGER,
    CompanyName VARCHAR(10),             -- = Companies.ShortName
    Created     DATETIME,
    CreateUser  VARCHAR(12),
    LastUpdated DATETIME,
    LastUser    VARCHAR(12)
);

CREATE TABLE Visits (                    -- VisitListManager.cs
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,
    CaseID      INTEGER,
    VisitDate   DATETIME,
    VisitMadeBy VARCHAR(50),
    Comments    TEXT,
    Created     DATETIME,
    CreateUser  VARCHAR(12),
    LastUpdated DATETIME,
    LastUser    VARCHAR(12)
);

CREATE TABLE InvestmentAccounts (        -- InvestmentAccountListManager.cs
    ID            INTEGER PRIMARY KEY AUTOINCREMENT,
    CaseID        INTEGER,
    AccountNumber VARCHAR(50),
    Balance       CURRENCY,
    Closed        DATETIME,              -- a date, cast (DateTime) at :34
    Created       DATETIME,
    CreateUser    VARCHAR(12),
    LastUpdated   DATETIME,
    LastUser      VARCHAR(12)
);

CREATE TABLE Invoices (                  -- InvoiceListManager.cs
    ID            INTEGER PRIMARY KEY AUTOINCREMENT,
    CaseID        INTEGER,
    InvoiceDate   DATETIME,
    InvoiceSource VARCHAR(10),           -- = Companies.ShortName (ValidForInvoiceSource)
    InvoiceType   VARCHAR(50),
    Amount        CURRENCY,
    DatePaid      DATETIME,
    Created       DATETIME,
    CreateUser    VARCHAR(12),
    LastUpdated   DATETIME,
    LastUser      VARCHAR(12)
);

CREATE TABLE AssociatedCosts (           -- AssociatedCostListManager.cs
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,
    CaseID      INTEGER,
    [Date]      DATETIME,                -- bracketed in the code
    Amount      CURRENCY,
    Comments    TEXT,
    Created     DATETIME,
    CreateUser  VARCHAR(12),
    LastUpdated DATETIME,
    LastUser    VARCHAR(12)
);

CREATE TABLE EndowmentPolicies (         -- EndowmentListManager, frmEndowments
    ID           INTEGER PRIMARY KEY AUTOINCREMENT,
    CaseID       INTEGER,
    Company      VARCHAR(10),            -- Companies.ShortName (ValidForEndowmentCompany)
    PolicyNumber VARCHAR(50),
    PolicyValue  CURRENCY,
    Created DATETIME, CreateUser VARCHAR(12), LastUpdated DATETIME, LastUser VARCHAR(12)
);
CREATE TABLE Offers (                    -- OfferListManager, frmOffers
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,
    CaseID      INTEGER,
    OfferDate   DATETIME,
    Amount      CURRENCY,
    Created DATETIME, CreateUser VARCHAR(12), LastUpdated DATETIME, LastUser VARCHAR(12)
);
CREATE TABLE MarketingReports (          -- MarketingReportListManager, frmMarketingReports
    ID          INTEGER PRIMARY KEY AUTOINCREMENT,
    CaseID      INTEGER,
    ReportDate  DATETIME,
    Comments    TEXT,
    Created DATETIME, CreateUser VARCHAR(12), LastUpdated DATETIME, LastUser VARCHAR(12)
);
-- Referenced only by "Select Count(ID) From BudgetPlanners Where CaseID = ?" (MainForm.OtherTree.cs):
-- the tree shows the count and has no list or form for it.
CREATE TABLE BudgetPlanners (
    ID INTEGER PRIMARY KEY AUTOINCREMENT, CaseID INTEGER,
    Created DATETIME, CreateUser VARCHAR(12), LastUpdated DATETIME, LastUser VARCHAR(12)
);

-- -------------------------------------------------------------------------------------
-- Payment agreements (typed DataSet dsPaymentAgreements)
-- -------------------------------------------------------------------------------------

CREATE TABLE PaymentAgreements (         -- dsPaymentAgreements.cs
    ID                      INTEGER PRIMARY KEY AUTOINCREMENT,
    CaseID                  INTEGER,
    EffectiveDate           DATETIME,
    AmountToPay             CURRENCY,
    IncludingRegularPayment BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,
    AgreementBreached       BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,   -- DefaultValue = false in the DataSet
    LastPaymentID           INTEGER,     -- presumably PaymentAgreementPayments.ID
    LastChecked             DATETIME,
    Comments                TEXT,
    Created                 DATETIME,
    CreateUser              VARCHAR(12),
    LastUpdated             DATETIME,
    LastUser                VARCHAR(12)
);

CREATE TABLE PaymentAgreementPayments (  -- dsPaymentAgreements.cs, relation (cascade)
    ID                 INTEGER PRIMARY KEY AUTOINCREMENT,
    PaymentAgreementID INTEGER REFERENCES PaymentAgreements(ID) ON DELETE CASCADE ON UPDATE CASCADE,
    [Date]             DATETIME,
    Amount             CURRENCY,
    PaymentMade        BOOLEAN NOT NULL ON CONFLICT REPLACE DEFAULT 0,        -- DefaultValue = false in the DataSet
    Created            DATETIME,
    CreateUser         VARCHAR(12),
    LastUpdated        DATETIME,
    LastUser           VARCHAR(12)
);
-- The relation's cascade (SQLite enforces REFERENCES only with foreign_keys on): deleting an
-- agreement (DebtBaseForm.Delete loads only the agreement) deletes its payments.
CREATE TRIGGER PaymentAgreementsDelete AFTER DELETE ON PaymentAgreements
BEGIN
    DELETE FROM PaymentAgreementPayments WHERE PaymentAgreementID = OLD.ID;
END;

-- =====================================================================================
-- Start-up rows
-- =====================================================================================

-- Levels: 1 = user, 2 = supervisor, 3 = administrator (values are placeholders; only the
-- ordering matters to the code: "UserLevel >= required level").
INSERT INTO UserLevelLookup (ID, Description, LastUpdated, LastUser, Created, CreateUser) VALUES
    (1, 'User',          '2000-01-01 00:00:00.000', 'setup', '2000-01-01 00:00:00.000', 'setup'),
    (2, 'Supervisor',    '2000-01-01 00:00:00.000', 'setup', '2000-01-01 00:00:00.000', 'setup'),
    (3, 'Administrator', '2000-01-01 00:00:00.000', 'setup', '2000-01-01 00:00:00.000', 'setup');

-- First login: pick "admin", leave the password blank (CSession.cs matches "Password is null").
INSERT INTO Users (ID, UserName, Password, UserLevel, Manager) VALUES (1, 'admin', NULL, 3, NULL);

INSERT INTO SecurityLevels (Config_ID, SaveLetters, OpenLetters, Settings, UserEditor, BulkMailMerge,
                            Reports, ArchiveCases, DeleteCases, AddCases, MaintainCompanies)
VALUES (1, 2, 1, 3, 3, 2, 1, 2, 3, 1, 2);

-- One definition per LookupID used by a LookupCombo.  Without a row, LookupCombo.LookupID's
-- setter dereferences a null LookupConfig inside InitializeComponent (LookupCombo.cs) and
-- MainForm sets LoadError and closes (MainForm.cs).  LookupType/captions/lengths
-- are inferred from the bound column sizes.
--  cols: ID, LookupTable, AddChkField, AddChkValue, AddChkIsString, LookupType, ExtraField, Updateable,
--        SecurityLevel, Composite, IDCaption, DescriptionCaption, AdditionalCaption, AdditionalSpecial,
--        AdditionalSpecialParameter, MaxIDLength, MaxDescriptionLength, MaxAdditionalLength
INSERT INTO LookupDefinitions VALUES
 ('AccountType',     'AccountTypeLookup',     NULL, NULL, 0, 4, NULL,          1, 2, NULL, NULL,          'Account Type',     NULL,            NULL,   NULL, 0,  50, 0),
 ('ActionType',      'ActionTypeLookup',      NULL, NULL, 0, 4, 'PictureType', 1, 2, NULL, NULL,          'Action Type',      'Picture Index', NULL,   NULL, 0,  50, 2),
 ('Branch',          'BranchLookup',          NULL, NULL, 0, 2, NULL,          1, 2, NULL, 'Branch Code', 'Branch Name',      NULL,            NULL,   NULL, 5,  50, 0),
 ('CauseOfArrears',  'CauseOfArrearsLookup',  NULL, NULL, 0, 1, NULL,          1, 2, NULL, NULL,          'Cause of Arrears', NULL,            NULL,   NULL, 0,  20, 0),
 ('IndemnityScheme', 'IndemnitySchemeLookup', NULL, NULL, 0, 2, NULL,          1, 2, NULL, 'Scheme Code', 'Scheme Name',      NULL,            NULL,   NULL, 10, 50, 0),
 ('LetterType',      'LetterTypeLookup',      NULL, NULL, 0, 4, 'Filename',    1, 2, NULL, NULL,          'Letter Name',      'Template File', 'FILE', NULL, 0,  20, 255),
 ('MaritalStatus',   'MaritalStatusLookup',   NULL, NULL, 0, 1, NULL,          1, 2, NULL, NULL,          'Marital Status',   NULL,            NULL,   NULL, 0,  12, 0),
 ('PersonType',      'PersonTypeLookup',      NULL, NULL, 0, 2, NULL,          0, 3, NULL, 'Code',        'Person Type',      NULL,            NULL,   NULL, 1,  50, 0),
 ('PossessionOrder', 'PossessionOrderLookup', NULL, NULL, 0, 2, NULL,          1, 2, NULL, 'Order Code',  'Possession Order', NULL,            NULL,   NULL, 12, 50, 0),
 ('PropertyType',    'PropertyTypeLookup',    NULL, NULL, 0, 2, NULL,          1, 2, NULL, 'Code',        'Property Type',    NULL,            NULL,   NULL, 1,  50, 0),
 ('Title',           'TitleLookup',           NULL, NULL, 0, 1, NULL,          1, 2, NULL, NULL,          'Title',            NULL,            NULL,   NULL, 0,  5,  0),
 ('ValuationType',   'ValuationTypeLookup',   NULL, NULL, 0, 2, NULL,          0, 3, NULL, 'Code',        'Valuation Type',   NULL,            NULL,   NULL, 1,  50, 0),
 ('UserLevel',       'UserLevelLookup',       NULL, NULL, 0, 3, NULL,          0, 3, NULL, 'Level',       'Description',      NULL,            NULL,   NULL, 3,  50, 0),
 ('HoldCode',        'HoldCodeLookup',        NULL, NULL, 0, 2, NULL,          1, 2, NULL, 'Hold Code',   'Description',      NULL,            NULL,   NULL, 10, 50, 0);


-- Where each lookup's values are stored (used when a value is deleted/replaced).
-- GetDependentUpdateSQL also writes LastUpdated/LastUser, so only tables having them are listed.
INSERT INTO LookupFields (LookupID, TableName, FieldName) VALUES
 ('AccountType',     'LoanAccounts',  'AccountType'),
 ('Companies',       'Cases',         'EstateAgent'),
 ('Companies',       'Cases',         'HousingAssociation'),
 ('Companies',       'Cases',         'IndemnityCo'),
 ('Companies',       'Valuations',    'Valuer'),
 ('Companies',       'SecondCharges', 'CompanyName'),
 ('Companies',       'People',        'Employer'),
 ('Companies',       'Invoices',      'InvoiceSource'),
 ('ActionType',      'Diary',         'ActionType'),
 ('Branch',          'Cases',         'BranchRef'),
 ('CauseOfArrears',  'Cases',         'CauseOfArrears'),
 ('IndemnityScheme', 'Cases',         'IndemnityScheme'),
 ('LetterType',      'Letters',       'LetterType'),
 ('MaritalStatus',   'People',        'MaritalStatus'),
 ('PersonType',      'People',        'PersonType'),
 ('PossessionOrder', 'Cases',         'PossessionOrder'),
 ('PropertyType',    'Cases',         'PropertyType'),
 ('Title',           'People',        'Title'),
 ('ValuationType',   'Valuations',    'ValuationType'),
 ('HoldCode',        'HoldCodes',     'HoldCode');

-- Lookup values the code itself depends on (descriptions are placeholders).
INSERT INTO PersonTypeLookup (ID, Description, LastUpdated, LastUser, Created, CreateUser) VALUES
 ('B', 'Borrower',  '2000-01-01 00:00:00.000', 'setup', '2000-01-01 00:00:00.000', 'setup'),
 ('G', 'Guarantor', '2000-01-01 00:00:00.000', 'setup', '2000-01-01 00:00:00.000', 'setup'),
 ('T', 'Tenant',    '2000-01-01 00:00:00.000', 'setup', '2000-01-01 00:00:00.000', 'setup');

INSERT INTO PropertyTypeLookup (ID, Description, LastUpdated, LastUser, Created, CreateUser) VALUES
 ('R', 'Residential', '2000-01-01 00:00:00.000', 'setup', '2000-01-01 00:00:00.000', 'setup');

INSERT INTO ValuationTypeLookup (ID, Description, LastUpdated, LastUser, Created, CreateUser) VALUES
 ('P', 'Professional valuation', '2000-01-01 00:00:00.000', 'setup', '2000-01-01 00:00:00.000', 'setup'),
 ('O', 'Opinion',                '2000-01-01 00:00:00.000', 'setup', '2000-01-01 00:00:00.000', 'setup'),
 ('M', 'Market appraisal',       '2000-01-01 00:00:00.000', 'setup', '2000-01-01 00:00:00.000', 'setup'),
 ('R', 'Re-valuation',           '2000-01-01 00:00:00.000', 'setup', '2000-01-01 00:00:00.000', 'setup');
