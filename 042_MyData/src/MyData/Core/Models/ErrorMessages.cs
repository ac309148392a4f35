/*
 * Holds the Greek text of error messages as public string constants, grouped into regions for
 * general invoice checks, summary totals, parties, payment methods, tax totals and invoice rows.
 * The class is static and keeps no state. Where a message contains a {0} slot, the caller fills it
 * with a value such as a line number or a rejected code. Because these are const, each value is
 * copied into every assembly that uses it, so an edited message only shows up there after that
 * assembly is rebuilt.
 */
namespace MyData.Core.Models;
    public static class ErrorMessages
    {
        public const string NotFound = "Δεν βρέθηκε.";
        public const string InvalidData = "Εσφαλμένα δεδομένα";
        
        #region InvoicesGeneralValidation

        public const string NullInvoiceDocForSend = "Κενό αρχείο παραστατικών προς διαβίβαση.";

        public const string InvoiceHeaderNull = "Δεν έχουν συμπληρωθεί τα Γενικά Στοιχεία του Παραστατικού ΑΑΔΕ.";
        public const string InvoiceHeaderSeriesNull = "Δεν έχει συμπληρωθεί η Σειρά Παραστατικού.";
        /// <summary>
        /// The 50-character limit is written into the message, as it is for the AA field below, so
        /// changing the limit means changing this text to match.
        /// </summary>
        public const string InvoiceHeaderSeriesTooLong = "Το πεδίο 'Σειρά Παραστατικού' μπορεί να είναι μέχρι 50 χαρακτήρες.";
        /// <summary>
        /// Says that the series may not be empty and must hold the value 0 when no series is
        /// issued.
        /// </summary>
        public const string InvoiceHeaderSeriesEmpty = "Το πεδίο 'Σειρά Παραστατικού' δεν μπορεί να κενό. Σε περίπτωση μη έκδοσης σειράς παραστατικού, το πεδίο πρέπει να έχει την τιμή 0.";
        public const string InvoiceHeaderAANull = "Δεν έχει συμπληρωθεί ο ΑΑ Παραστατικού.";
        public const string InvoiceHeaderAATooLong = "Το πεδίο 'ΑΑ Παραστατικού' μπορεί να είναι μέχρι 50 χαρακτήρες.";
        public const string InvoiceHeaderIssueDateNull = "Δεν έχει συμπληρωθεί η Ημ. Έκδοσης Παραστατικού.";
        /// <summary>
        /// Here the {0} slot is unquoted, unlike most messages in this class. Both this message and
        /// the out-of-bounds message below take the rejected move-purpose value.
        /// </summary>
        public const string InvoiceHeaderMovePurposeInvalid = "Η τιμή {0} δεν ανήκει στις επιτρεπτές τιμές Σκοπού Διακίνησης.";
        public const string InvoiceHeaderInvoiceTypeNull = "Δεν έχει συμπληρωθεί το Είδος Παραστατικού.";
        public const string InvoiceHeaderInvoiceTypeInvalid = "Η τιμή '{0}' δεν ανήκει στις επιτρεπτές τιμές Είδους Παραστατικού.";
        /// <summary>
        /// This message and the next form a pair: one reports an exchange rate given while the
        /// currency is EUR, the other an exchange rate missing while it is not.
        /// </summary>
        public const string InvoiceHeaderExchangeRateSpecifiedForEuro = "Το πεδίο 'Ισοτιμία' πρέπει να συμπληρώνεται μόνο όταν το νόμισμα δεν έχει τιμή EUR.";
        public const string InvoiceHeaderExchangeRateNotSpecified = "Το πεδίο 'Ισοτιμία' πρέπει να συμπληρώνεται όταν το νόμισμα δεν έχει τιμή EUR";
        public const string InvoiceHeaderMovePurposeValueOutOfBounds = "Μη έγκυρη τιμή '{0}' για το πεδίο 'Σκοπός Διακίνησης'.";
        public const string InvoiceIssuerNotSpecified = "Δεν έχει συμπληρωθεί ο εκδότης του παραστατικού."; 
        /// <summary>
        /// The issuer and counterpart messages each come in three forms: missing, given for a
        /// document type that does not take one, and the organisation not allowed in that role for
        /// the chosen type.
        /// </summary>
        public const string InvoiceIssuerWronglySpecified = "Ο επιλεγμένος τύπος παραστατικού δεν υποστηρίζει τη συμπλήρωση του εκδότη."; 
        public const string InvoiceIssuerInvalid = "Ο επιλεγμένος τύπος παραστατικού δεν επιτρέπει τον ορισμό του Οργανισμού ως εκδότη."; 
        public const string InvoiceCounterpartNotSpecified = "Δεν έχει συμπληρωθεί ο λήπτης του παραστατικού."; 
        public const string InvoiceCounterpartWronglySpecified = "Ο επιλεγμένος τύπος παραστατικού δεν υποστηρίζει τη συμπλήρωση του λήπτη."; 
        public const string InvoiceCounterpartInvalid = "Ο επιλεγμένος τύπος παραστατικού δεν επιτρέπει τον ορισμό του Οργανισμού ως λήπτη."; 
        public const string InvoiceDetailsNotSpecified = "Δεν έχουν συμπληρωθεί οι γραμμές του παραστατικού.";
        public const string InvoiceSummaryNotSpecified = "Δεν έχει συμπληρωθεί η περίληψη του παραστατικού.";
        #endregion
        
        #region SummaryValidation
        /// <summary>
        /// Each summary message names one total field and has no slot, so it does not say which
        /// value was rejected.
        /// </summary>
        public const string InvoiceSummaryInvalidTotalNetValue = "Μη έγκυρη τιμή στο πεδίο Σύνολο Καθαρής Αξίας.";
        public const string InvoiceSummaryInvalidTotalVatAmount = "Μη έγκυρη τιμή στο πεδίο Σύνολο ΦΠΑ.";
        public const string InvoiceSummaryInvalidTotalWithheldAmount = "Μη έγκυρη τιμή στο πεδίο Σύνολο Παρακρατήσεων Φόρων.";
        public const string InvoiceSummaryInvalidTotalFeesAmount = "Μη έγκυρη τιμή στο πεδίο Σύνολο Τελών.";
        public const string InvoiceSummaryInvalidTotalStampDutyAmount = "Μη έγκυρη τιμή στο πεδίο Σύνολο Χαρτοσήμου.";
        public const string InvoiceSummaryInvalidTotalOtherTaxesAmount = "Μη έγκυρη τιμή στο πεδίο Σύνολο Λοιπών Φόρων.";
        public const string InvoiceSummaryInvalidTotalDeductionsAmount = "Μη έγκυρη τιμή στο πεδίο Σύνολο Κρατήσεων.";
        public const string InvoiceSummaryInvalidTotalGrossValue = "Μη έγκυρη τιμή στο πεδίο Συνολική Αξία.";
        #endregion
        
        #region PartyValidation

        public const string PartyCountryNotSpecified = "Δεν έχει συμπληρωθεί ο Κωδικός Χώρας.";
        /// <summary>
        /// Says that the country code is two characters taken from the ISO 3166 list.
        /// </summary>
        public const string PartyCountryInvalidLength = "Ο κωδικός της χώρας είναι δύο χαρακτήρες και προέρχεται από την αντίστοιχη λίστα χωρών όπως περιγράφεται στο ISO3166.";
        public const string VatNumberNotSpecified = "Δεν έχει συμπληρωθεί ο ΑΦΜ.";
        /// <summary>
        /// Says that a Greek VAT number must be exactly nine characters long, so an eight-character
        /// value is the kind this message reports.
        /// </summary>
        public const string InvalidGreekVatNumberLength = "Μη έγκυρος ελληνικός ΑΦΜ. Θα πρέπει να έχει μήκος εννέα (9) χαρακτήρων.";
        /// <summary>
        /// For a party in Greece (GR), a name or an address is refused. The address-part messages
        /// below cover the opposite case, where the postal code, city or address is missing.
        /// </summary>
        public const string PartyNameSpecifiedForGR = "Η Επωνυμία δεν γίνεται αποδεκτή στην περίπτωση που αφορά οντότητα εντός Ελλάδας (GR).";
        public const string PartyAddressSpecifiedForGR = "Η Διεύθυνση δεν γίνεται αποδεκτή στην περίπτωση που αφορά οντότητα εντός Ελλάδας (GR).";
        public const string AddressPostalCodeNotSpecified = "Δεν έχει συμπληρωθεί ο Ταχυδρομικός Κωδικός.";
        public const string AddressCityNotSpecified = "Δεν έχει συμπληρωθεί η Πόλη.";
        public const string AddressTypeNotSpecified = "Δεν έχει συμπληρωθεί η Διεύθυνση.";
        #endregion
        
        #region PaymentMethodValidation

        /// <summary>
        /// Gives two separate comparisons for the payment total: one against the invoice summary
        /// and one against the sum of the invoice lines.
        /// </summary>
        public const string PaymentMethodsSumNotEqual2InvoiceSummary = "Το σύνολο των τρόπων πληρωμής δεν ισούται με το άθροισμα του Παραστατικού.";
        public const string PaymentMethodsSumNotEqual2InvoiceDetailsSum = "Το σύνολο των τρόπων πληρωμής δεν ισούται με το άθροισμα των γραμμών του Παραστατικού.";
        /// <summary>
        /// Takes the rejected payment type as {0}. The amount message below has no slot and only
        /// rules out negative amounts, so its wording does not exclude zero.
        /// </summary>
        public const string PaymentMethodsInvalidType = "Μη έγκυρη τιμή '{0}' για το πεδίο 'Τύπος Πληρωμής'.";
        public const string PaymentMethodsInvalidAmount = "Το πεδίο 'Ποσό Πληρωμής' δεν μπορεί να είναι αρνητικό.";
        #endregion
        
        #region TaxTotalValidation
        /// <summary>
        /// Each tax-total message names a single field and carries no slot.
        /// </summary>
        public const string TaxTotalInvalidTaxType = "Μη έγκυρη τιμή στο πεδίο Είδος Φόρου.";
        public const string TaxTotalInvalidTaxCategory = "Μη έγκυρη τιμή στο πεδίο Κατηγορία Φόρου.";
        public const string TaxTotalInvalidUnderlyingValue = "Μη έγκυρη τιμή στο πεδίο Υποκείμενη Αξία Φόρου.";
        public const string TaxTotalInvalidTaxAmount = "Μη έγκυρη τιμή στο πεδίο Ποσό Φόρου.";
        #endregion
        
        #region InvoiceRowValidation
        /// <summary>
        /// Says that the minimum line number is 1, which makes 0 the largest value this message
        /// covers.
        /// </summary>
        public const string InvoiceRowLineNumberNotSpecified = "Μη έγκυρη τιμή στο πεδίο ΑΑ γραμμής. Ελάχιστη τιμή = 1.";
        public const string InvoiceRowInvalidVatCategory = "Μη έγκυρη τιμή στο πεδίο Κατηγορία ΦΠΑ.";
        public const string InvoiceRowInvalidMeasurementUnit = "Μη έγκυρη τιμή στο πεδίο Είδος Ποσότητας.";
        public const string InvoiceRowInvalidInvoiceDetailType = "Μη έγκυρη τιμή στο πεδίο Επισήμανση.";
        /// <summary>
        /// Covers an exemption category that is given but not recognised, such as a code for which
        /// VatExemptionCategory.GetByCode returns null. The message further down covers one that is
        /// missing while the VAT category denotes a 0% rate.
        /// </summary>
        public const string InvoiceRowInvalidVatExemptionCategory = "Μη έγκυρη τιμή στο πεδίο Κατηγορία Εξαίρεσης ΦΠΑ.";
        public const string InvoiceRowInvalidWithheldPercentCategory = "Μη έγκυρη τιμή στο πεδίο Κατηγορία Συντελεστή Παρακράτησης Φόρου.";
        public const string InvoiceRowInvalidStampDutyPercentCategory = "Μη έγκυρη τιμή στο πεδίο Κατηγορία Συντελεστή Χαρτοσήμου.";
        public const string InvoiceRowInvalidFeesPercentCategory = "Μη έγκυρη τιμή στο πεδίο Κατηγορία Συντελεστή Τελών.";
        public const string InvoiceRowInvalidOtherTaxesPercentCategory = "Μη έγκυρη τιμή στο πεδίο Κατηγορία Συντελεστή Λοιπών Φόρων.";
        public const string InvoiceRowVatExemptionCategoryNotSpecified = "Το πεδίο Κατηγορία Εξαίρεσης ΦΠΑ είναι απαραίτητο στην περίπτωση που το πεδίο Κατηγορία ΦΠΑ υποδηλώνει κατηγορία συντελεστή 0% ΦΠΑ.";
        /// <summary>
        /// From here to the end, each message takes the line number as {0}, and income and expense
        /// messages come in matching pairs.
        /// </summary>
        public const string InvoiceRowIncomeClassificationsNotSpecified = "Δεν έχουν συμπληρωθεί οι χαρακτηρισμοί εσόδων για την γραμμή {0}.";
        public const string InvoiceRowExpensesClassificationsNotSpecified = "Δεν έχουν συμπληρωθεί οι χαρακτηρισμοί εξόδων για την γραμμή {0}.";
        public const string InvoiceRowIncomeClassificationsWronglySpecified = "Για την γραμμή {0} έχουν συμπληρωθεί χαρακτηρισμοί εσόδων ενώ δεν ορίζονται για αυτόν τον τύπο παραστατικού.";
        public const string InvoiceRowExpensesClassificationsWronglySpecified = "Για την γραμμή {0} έχουν συμπληρωθεί χαρακτηρισμοί εξόδων ενώ δεν ορίζονται για αυτόν τον τύπο παραστατικού.";
        public const string InvoiceRowIncomeClassificationsTotalAmountInvalid = "Το συνολικό ποσό των χαρακτηρισμών εσόδων για την γραμμή {0} δεν συμφωνεί με την καθαρή αξία της γραμμής.";
        public const string InvoiceRowExpensesClassificationsTotalAmountInvalid = "Το συνολικό ποσό των χαρακτηρισμών εξόδων για την γραμμή {0} δεν συμφωνεί με την καθαρή αξία της γραμμής.";
        /// <summary>
        /// Compares against the line's total value rather than its net value, for expense category
        /// 2.5, whose name follows the slot in the text.
        /// </summary>
        public const string InvoiceRowExpensesClassificationsTotalAmountInvalid_category2_5 = "Το συνολικό ποσό των χαρακτηρισμών εξόδων για την γραμμή {0} δεν συμφωνεί με την συνολική αξία της γραμμής. Κατηγορία 2.5 - Γενικά Έξοδα χωρίς δικαίωμα έκπτωσης ΦΠΑ(-) / (+)";
        public const string InvoiceRowIncomeClassificationsCategoryNotValid = "Για την γραμμή {0} έχουν συμπληρωθεί μη έγκυροι χαρακτηρισμοί εσόδων.";
        public const string InvoiceRowExpensesClassificationsCategoryNotValid = "Για την γραμμή {0} έχουν συμπληρωθεί μη έγκυροι χαρακτηρισμοί εξόδων.";
        /// <summary>
        /// These two refer to E3 classification types, as opposed to the classification categories
        /// in the pair above.
        /// </summary>
        public const string InvoiceRowIncomeClassificationsTypeNotValid = "Για την γραμμή {0} έχουν συμπληρωθεί μη έγκυροι τύποι χαρακτηρισμών Ε3 εσόδων.";
        public const string InvoiceRowExpensesClassificationsTypeNotValid = "Για την γραμμή {0} έχουν συμπληρωθεί μη έγκυροι τύποι χαρακτηρισμών Ε3 εξόδων.";

        #endregion
    }
