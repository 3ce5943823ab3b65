/*
 * Describes, as static data, the two supported e-invoice XML layouts and the fields read from
 * each: the cross-industry-invoice layout and the UBL Invoice layout. One XML_Definition value
 * holds parallel arrays indexed by format, giving for each format its root local name and its
 * prefix-to-namespace map, plus a list of field definitions. Each field carries one XPath per
 * format at that same index, so one position in Types selects a local name, a namespace map and a
 * path for every field. Sondertyp marks fields needing extra handling, such as amounts that
 * Tools.GetValue negates when inversion is requested.
 */
using System.Collections.Generic;

namespace CalreTo.Data.AutoIndex.ERechnung
{
    /// <summary>
    /// Holds no instance state; its only data is the xml_definition field, filled once by the
    /// static constructor before the class is first used.
    /// </summary>
    internal static class XML_Definitions
    {
        /// <summary>
        /// Tags a field for handling beyond plain extraction; a field that sets no Sondertyp gets
        /// none, the enum's zero default. The values are distinct bits but are compared by
        /// equality, as in Tools.GetValue, and every field in this table sets at most one of them.
        /// </summary>
        internal enum Sondertyp
        {
            /// <summary>
            /// Default for fields that leave Sondertyp unassigned, so most entries in the field
            /// list, such as XML_Belegnummer, fall here and pass through Tools.GetValue unchanged.
            /// </summary>
            none      = 0x00,
            /// <summary>
            /// Set only on XML_Typcode, the entry reading the document type code.
            /// </summary>
            belegcode = 0x01,
            /// <summary>
            /// Set only on XML_Belegart, which has no XPath array, so its value cannot come from a
            /// path in this table.
            /// </summary>
            belegart  = 0x02,
            /// <summary>
            /// Marks monetary values; Tools.GetValue negates only this type, so an amount of 100
            /// becomes -100 when betraege_invertieren is true, while a quantity such as
            /// XML_Position_Menge stays as read.
            /// </summary>
            betrag    = 0x04
        }

        /// <summary>
        /// Groups everything needed to recognise a format and read fields from it. Types,
        /// LocalNames and Namespaces are parallel: entry i of each belongs to the same format, and
        /// every field's XPath array uses the same indexing. Adding a format therefore means
        /// extending all of them at the same position, or the indexes drift apart.
        /// </summary>
        internal struct XML_Definition
        {
            /// <summary>
            /// Formats in index order: Types[0] is cross_industry_invoice and Types[1] is
            /// ubl_invoice, matching their enum values 0 and 1, so casting either value to int
            /// gives its own position here.
            /// </summary>
            public XML_Type[]      Types;
            /// <summary>
            /// Expected local name of the root element per format, without prefix:
            /// "CrossIndustryInvoice" at index 0 and "Invoice" at index 1. The namespace belonging
            /// to that root comes from Namespaces at the same index.
            /// </summary>
            public string[]        LocalNames;
            /// <summary>
            /// One prefix-to-URI map per format. Every prefix used in that format's XPath strings
            /// (rsm, ram, udt and qdt for index 0; ubl, cac and cbc for index 1) is a key of the
            /// matching map, so a path resolves its prefixes only when evaluated with its own
            /// format's map.
            /// </summary>
            public Dictionary<string, string>[] Namespaces;
            /// <summary>
            /// Fields in declaration order: schema first, then header data (Kopfdaten), totals
            /// (Fußdaten), seller, buyer and line items (Positionen). List keeps this order for
            /// anything iterating it, and no entry refers to another entry.
            /// </summary>
            public List<XML_Field_Definition> Fields;
        }

        /// <summary>
        /// Describes one value to read from an invoice: identifier, label, special type and one
        /// path per format. Because it is a struct stored by value in Fields, a copy read out of
        /// the list can be changed without affecting the stored entry unless it is written back.
        /// </summary>
        internal struct XML_Field_Definition
        {
            /// <summary>
            /// Every Name in this table starts with "XML_", and no Name occurs twice.
            /// </summary>
            public string        Name;
            /// <summary>
            /// Label text; apart from "XML - Schema", each label is a section such as "Kopfdaten",
            /// "Fußdaten", "Verkäufer", "Käufer" or "Positionen", followed by " - " and the item.
            /// </summary>
            public string        DisplayName;
            /// <summary>
            /// Special handling tag; left unset, it is Sondertyp.none.
            /// </summary>
            public Sondertyp     Sondertyp;
            /// <summary>
            /// Indexed like XML_Definition.Types: element 0 is the cross-industry path and element
            /// 1 the UBL path. An element is null where that format has no path for the field, and
            /// the whole array is null for XML_Belegart, so code reading it has to allow for both
            /// cases.
            /// </summary>
            public string[]      XPath;
        }

        /// <summary>
        /// Format of a document. unknown (-1) lies outside the index range of Types, so it can
        /// signal "no match" without colliding with a valid position.
        /// </summary>
        internal enum XML_Type
        {
            /// <summary>
            /// Has no entry in Types, LocalNames, Namespaces or any XPath array; using -1 as an
            /// array index would throw IndexOutOfRangeException.
            /// </summary>
            unknown                = -1,
            /// <summary>
            /// Position 0 in every parallel array and in each field's XPath array; root local name
            /// CrossIndustryInvoice. Its paths use rsm for the root and document context, ram for
            /// aggregate entities, and udt or qdt for date-time strings.
            /// </summary>
            cross_industry_invoice = 0,
            /// <summary>
            /// Position 1, with root local name Invoice; its paths use cac for aggregate elements
            /// such as cac:PaymentTerms and cbc for leaf values such as cbc:ID.
            /// </summary>
            ubl_invoice            = 1,
        }

        /// <summary>
        /// Single shared definition. readonly stops the field from being reassigned, but the
        /// arrays, dictionaries and list it holds remain mutable, and any change to them would be
        /// seen by every reader in the process.
        /// </summary>
        internal static readonly XML_Definition xml_definition;

        /// <summary>
        /// The runtime runs this constructor once, before the first access to xml_definition, so
        /// the table is complete whenever it is read. If the initializer threw, every later use of
        /// XML_Definitions would throw TypeInitializationException.
        /// </summary>
        static XML_Definitions()
        {
            // Every path is absolute from the root, starting at /rsm:CrossIndustryInvoice or
            // /ubl:Invoice, so it can only match in a document whose root is that format's
            // element. Some paths end in an attribute step such as @currencyID or @unitCode and
            // select attribute text. Others use predicates to choose among siblings, for example
            // the tax registration ID whose schemeID is "VA", or a PartyTaxScheme whose TaxScheme
            // ID is 'VAT'. Paths under IncludedSupplyChainTradeLineItem or cac:InvoiceLine can
            // match once per invoice line.
            xml_definition = new XML_Definition()
            {
                Types = new[] { XML_Type.cross_industry_invoice, XML_Type.ubl_invoice },
                LocalNames = new[] { "CrossIndustryInvoice", "Invoice" },
                Namespaces = new[] {
                    new Dictionary<string, string>
                    {
                        { "rsm", "urn:un:unece:uncefact:data:standard:CrossIndustryInvoice:100" },
                        { "qdt", "urn:un:unece:uncefact:data:standard:QualifiedDataType:100" },
                        { "ram", "urn:un:unece:uncefact:data:standard:ReusableAggregateBusinessInformationEntity:100" },
                        { "xs",  "http://www.w3.org/2001/XMLSchema" },
                        { "udt", "urn:un:unece:uncefact:data:standard:UnqualifiedDataType:100" }
                    },
                    new Dictionary<string, string>
                    {
                        { "ubl", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2" },
                        { "cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2" },
                        { "cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2" }
                    }
                },
                Fields = new List<XML_Field_Definition>
                {
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Basis_Schema",
                        DisplayName  = "XML - Schema",
                        XPath        = new[] { 
                            "/rsm:CrossIndustryInvoice/rsm:ExchangedDocumentContext/ram:GuidelineSpecifiedDocumentContextParameter/ram:ID",
                            "/ubl:Invoice/cbc:ProfileID"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Typcode",
                        DisplayName  = "Kopfdaten - Belegtyp (Code)",
                        Sondertyp    = Sondertyp.belegcode,
                        XPath        = new[] { 
                            "/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:TypeCode",
                            "/ubl:Invoice/cbc:InvoiceTypeCode"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Belegart",
                        DisplayName  = "Kopfdaten - Belegart",
                        Sondertyp    = Sondertyp.belegart,
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Belegnummer",
                        DisplayName  = "Kopfdaten - Belegnummer",
                        XPath        = new[] { 
                            "/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:ID",
                            "/ubl:Invoice/cbc:ID"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Belegdatum",
                        DisplayName  = "Kopfdaten - Belegdatum",
                        XPath        = new[] { 
                            "/rsm:CrossIndustryInvoice/rsm:ExchangedDocument/ram:IssueDateTime/udt:DateTimeString",
                            "/ubl:Invoice/cbc:IssueDate"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Zahlungsbedingungen",
                        DisplayName  = "Kopfdaten - Zahlungsbedingungen",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:Description",
                            "/ubl:Invoice/cac:PaymentTerms/cbc:Note"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_KaueferreferenzLeitwegID",
                        DisplayName  = "Kopfdaten - Leitweg-ID / Käuferreferenz",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerReference",
                            "/ubl:Invoice/cbc:BuyerReference"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Referenzbeleg_Nummer",
                        DisplayName  = "Kopfdaten - Referenzbeleg - Nummer",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:IssuerAssignedID",
                            "/ubl:Invoice/cac:OriginatorDocumentReference/cbc:ID"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Referenzbeleg_Datum",
                        DisplayName  = "Kopfdaten - Referenzbeleg - Datum",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:InvoiceReferencedDocument/ram:FormattedIssueDateTime/qdt:DateTimeString",
                            null
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Faelligkeitsdatum",
                        DisplayName  = "Kopfdaten - Fälligkeitsdatum",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradePaymentTerms/ram:DueDateDateTime/udt:DateTimeString",
                            "/ubl:Invoice/cbc:DueDate"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Bruttobetrag",
                        DisplayName  = "Fußdaten - Bruttobetrag",
                        Sondertyp    = Sondertyp.betrag,
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:DuePayableAmount",
                            "/ubl:Invoice/cac:LegalMonetaryTotal/cbc:TaxInclusiveAmount"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Nettobetrag",
                        DisplayName  = "Fußdaten - Nettobetrag",
                        Sondertyp    = Sondertyp.betrag,
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxBasisTotalAmount",
                            "/ubl:Invoice/cac:LegalMonetaryTotal/cbc:TaxExclusiveAmount"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Steuerbetrag",
                        DisplayName  = "Fußdaten - Steuerbetrag (gesamt)",
                        Sondertyp    = Sondertyp.betrag,
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxTotalAmount",
                            "/ubl:Invoice/cac:TaxTotal/cbc:TaxAmount"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Waehrungskennzeichen",
                        DisplayName  = "Fußdaten - Währungskennzeichen",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxTotalAmount/@currencyID",
                            "/ubl:Invoice/cbc:DocumentCurrencyCode"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Verkaeufer_Name",
                        DisplayName  = "Verkäufer - Name",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:Name",
                            "/ubl:Invoice/cac:AccountingSupplierParty/cac:Party/cac:PartyLegalEntity/cbc:RegistrationName"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Verkauefer_Nummer",
                        DisplayName  = "Verkäufer - Nummer",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:ID",
                            null
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Verkaeufer_PLZ",
                        DisplayName  = "Verkäufer - Postleitzahl",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:PostcodeCode",
                            "/ubl:Invoice/cac:AccountingSupplierParty/cac:Party/cac:PostalAddress/cbc:PostalZone"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Verkaeufer_AdresszeileEins",
                        DisplayName  = "Verkäufer - Adresszeile 1",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:LineOne",
                            "/ubl:Invoice/cac:AccountingSupplierParty/cac:Party/cac:PostalAddress/cbc:StreetName"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Verkaeufer_AdresszeileZwei",
                        DisplayName  = "Verkäufer - Adresszeile 2",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:LineTwo",
                            null
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Verkaeufer_AdresszeileDrei",
                        DisplayName  = "Verkäufer - Adresszeile 3",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:LineThree",
                            null
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Verkaeufer_Stadt",
                        DisplayName  = "Verkäufer - Ort",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:CityName",
                            "/ubl:Invoice/cac:AccountingSupplierParty/cac:Party/cac:PostalAddress/cbc:CityName"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Verkaeufer_Laendercode",
                        DisplayName  = "Verkäufer - Ländercode",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:PostalTradeAddress/ram:CountryID",
                            "/ubl:Invoice/cac:AccountingSupplierParty/cac:Party/cac:PostalAddress/cac:Country/cbc:IdentificationCode"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Verkaeufer_UStID",
                        DisplayName  = "Verkäufer - USt-ID",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID=\"VA\"]",
                            "/ubl:Invoice/cac:AccountingSupplierParty/cac:Party/cac:PartyTaxScheme[cac:TaxScheme/cbc:ID='VAT']/cbc:CompanyID"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Verkaeufer_IBAN",
                        DisplayName  = "Verkäufer - IBAN",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:PayeePartyCreditorFinancialAccount/ram:IBANID",
                            "/ubl:Invoice/cac:PaymentMeans/cac:PayeeFinancialAccount/cbc:ID"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Verkaeufer_BIC",
                        DisplayName  = "Verkäufer - BIC",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:PayeeSpecifiedCreditorFinancialInstitution/ram:BICID",
                            null
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Verkaeufer_Steuernummer",
                        DisplayName  = "Verkäufer - Steuernummer",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty/ram:SpecifiedTaxRegistration[ram:ID/@schemeID=\"FC\"]/ram:ID",
                            "/ubl:Invoice/cac:AccountingSupplierParty/cac:Party/cac:PartyTaxScheme[cac:TaxScheme/cbc:ID='FC']/cbc:CompanyID"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Verkaeufer_GLN",
                        DisplayName  = "Verkäufer - GLN-Nummer",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:SellerTradeParty[ram:GlobalID/@schemeID=\"0088\" or ram:GlobalID/@schemeID=\"0209\"]/ram:GlobalID",
                            "/ubl:Invoice/cac:AccountingSupplierParty/cac:Party/cac:PartyIdentification/cbc:ID[@schemeID=\"0209\"]"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Kaeufer_Name",
                        DisplayName  = "Käufer - Name",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:Name",
                            "/ubl:Invoice/cac:AccountingCustomerParty/cac:Party/cac:PartyLegalEntity/cbc:RegistrationName"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Kaeufer_Nummer",
                        DisplayName  = "Käufer - Nummer",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:ID",
                            null
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Kaeufer_PLZ",
                        DisplayName  = "Käufer - Postleitzahl",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:PostcodeCode",
                            "/ubl:Invoice/cac:AccountingCustomerParty/cac:Party/cac:PostalAddress/cbc:PostalZone"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Kaeufer_AdresszeileEins",
                        DisplayName  = "Käufer - Adresszeile 1",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:LineOne",
                            "/ubl:Invoice/cac:AccountingCustomerParty/cac:Party/cac:PostalAddress/cbc:StreetName"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Kaeufer_AdresszeileZwei",
                        DisplayName  = "Käufer - Adresszeile 2",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:LineTwo",
                            null
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Kaeufer_AdresszeileDrei",
                        DisplayName  = "Käufer - Adresszeile 3",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:LineThree",
                            null
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Kaeufer_Stadt",
                        DisplayName  = "Käufer - Ort",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:CityName",
                            "/ubl:Invoice/cac:AccountingCustomerParty/cac:Party/cac:PostalAddress/cbc:CityName"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Kaeufer_Laendercode",
                        DisplayName  = "Käufer - Ländercode",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:PostalTradeAddress/ram:CountryID",
                            "/ubl:Invoice/cac:AccountingCustomerParty/cac:Party/cac:PostalAddress/cac:Country/cbc:IdentificationCode"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Kaeufer_UStID",
                        DisplayName  = "Käufer - USt-ID",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty/ram:SpecifiedTaxRegistration/ram:ID[@schemeID=\"VA\"]",
                            "/ubl:Invoice/cac:AccountingCustomerParty/cac:Party/cac:PartyTaxScheme[cac:TaxScheme/cbc:ID='VAT']/cbc:CompanyID"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Kaeufer_IBAN",
                        DisplayName  = "Käufer - IBAN",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementPaymentMeans/ram:PayeePartyDebtorFinancialAccount/ram:IBANID",
                            null
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Kaeufer_GLN",
                        DisplayName  = "Käufer - GLN-Nummer",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeAgreement/ram:BuyerTradeParty[ram:GlobalID/@schemeID=\"0088\" or ram:GlobalID/@schemeID=\"0209\"]/ram:GlobalID",
                            "/ubl:Invoice/cac:AccountingCustomerParty/cac:Party/cac:PartyIdentification/cbc:ID[@schemeID=\"0209\"]"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Position_Nummer",
                        DisplayName  = "Positionen - Nummer",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:AssociatedDocumentLineDocument/ram:LineID",
                            "/ubl:Invoice/cac:InvoiceLine/cbc:ID"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Position_Bezeichnung",
                        DisplayName  = "Positionen - Bezeichnung",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:Name",
                            "/ubl:Invoice/cac:InvoiceLine/cac:Item/cbc:Name"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Position_Menge",
                        DisplayName  = "Positionen - Menge",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:BilledQuantity",
                            "/ubl:Invoice/cac:InvoiceLine/cbc:InvoicedQuantity"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Position_Mengeneinheit",
                        DisplayName  = "Positionen - Mengeneinheit",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeDelivery/ram:BilledQuantity/@unitCode",
                            "/ubl:Invoice/cac:InvoiceLine/cbc:InvoicedQuantity/@unitCode"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Position_Preis",
                        DisplayName  = "Positionen - Preis",
                        Sondertyp    = Sondertyp.betrag,
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation/ram:LineTotalAmount",
                            "/ubl:Invoice/cac:InvoiceLine/cbc:LineExtensionAmount"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Position_Bruttopreis",
                        DisplayName  = "Positionen - Bruttopreis",
                        Sondertyp    = Sondertyp.betrag,
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:SpecifiedTradeSettlementLineMonetarySummation/ram:GrandTotalAmount",
                            null
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Position_Steuersatz",
                        DisplayName  = "Positionen - Steuersatz",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeSettlement/ram:ApplicableTradeTax/ram:RateApplicablePercent",
                            "/ubl:Invoice/cac:InvoiceLine/cac:Item/cac:ClassifiedTaxCategory/cbc:Percent"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Position_Artikelnummer",
                        DisplayName  = "Positionen - Artikelnummer",
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedTradeProduct/ram:SellerAssignedID",
                            "/ubl:Invoice/cac:InvoiceLine/cac:Item/cac:SellersItemIdentification/cbc:ID"
                        }
                    },
                    new XML_Field_Definition()
                    {
                        Name         = "XML_Position_Einheitspreis",
                        DisplayName  = "Positionen - Einheitspreis",
                        Sondertyp    = Sondertyp.betrag,
                        XPath        = new[] {
                            "/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:IncludedSupplyChainTradeLineItem/ram:SpecifiedLineTradeAgreement/ram:NetPriceProductTradePrice/ram:ChargeAmount",
                            "/ubl:Invoice/cac:InvoiceLine/cbc:LineExtensionAmount"
                        }
                    }
                }
            };
        }
    }
}
