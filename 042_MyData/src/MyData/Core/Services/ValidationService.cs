/*
 * Validates a document of invoices before submission and collects readable Greek error messages
 * instead of stopping at the first problem. ValidateSendInvoicesAsync rejects an empty document
 * outright. It then runs seven per-invoice checks: header, issuer, counterpart, payment methods,
 * detail rows, summary and tax totals. The messages are grouped under each invoice's series and
 * number and thrown together in one MyDataValidationException. Several checks resolve the invoice
 * type from the header code and use its flags and allowed classification maps to decide what is
 * required or forbidden. ValidateClassificationParams is a separate entry point that checks one
 * invoice type, category and type combination and returns the outcome in a ValidationResult
 * instead of throwing.
 */
using MyData.Core.AadeModels;
using MyData.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace MyData.Core.Services
{
    /// <summary>
    /// All members are static; apart from the invoice-type code cache further down, the class holds
    /// no state between calls.
    /// </summary>
    public static class ValidationService
    {
        /// <summary>
        /// Caller-supplied context for the checks. Afm is compared by plain string equality with
        /// the issuer and counterpart vatNumber, to spot the organisation itself placed in a role
        /// its invoice type does not allow.
        /// </summary>
        public class ValidationParams
        {
            public string Afm { get; set; }
        }

        /// <summary>
        /// Outcome plus explanation; ValidateClassificationParams sets Message to an empty string
        /// on success and to a reason on failure.
        /// </summary>
        public class ValidationResult<T>
        {
            public T Result { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// Checks if the invoicesDoc to send is completed with just the necessary data in order to send them
        /// </summary>
        public static async Task<bool> ValidateSendInvoicesAsync(InvoicesDoc invoicesDoc, ValidationParams validationParams)
        {
            // A null document, a null invoice array or zero invoices is an error of its own and is
            // thrown at once, before any per-invoice check runs.
            if (invoicesDoc == null || invoicesDoc.invoice == null || invoicesDoc.invoice.Length == 0)
            {
                throw new MyDataValidationException("Κενό αρχείο παραστατικών προς διαβίβαση.");
            }

            // Holds one block of text per failing invoice; invoices without problems add nothing.
            var errors = new List<string>();

            // Every invoice goes through all seven validators even when an earlier one reported
            // problems, so a single exception lists every fault in the whole document.
            foreach (var invoice in invoicesDoc.invoice)
            {
                var invoiceErrors = new List<string>();

                // The header is passed on its own and may be null; the other validators cope with
                // a null header by skipping their rules that depend on the invoice type.
                invoiceErrors.AddRange(ValidateInvoiceHeader(invoice.invoiceHeader, validationParams));
                invoiceErrors.AddRange(ValidateInvoiceIssuer(invoice, validationParams));
                invoiceErrors.AddRange(ValidateInvoiceCounterpart(invoice, validationParams));
                invoiceErrors.AddRange(ValidateInvoicePaymentMethods(invoice, validationParams));
                invoiceErrors.AddRange(ValidateInvoiceDetails(invoice, validationParams));
                invoiceErrors.AddRange(ValidateInvoiceSummary(invoice, validationParams));
                invoiceErrors.AddRange(ValidateInvoiceTaxTotals(invoice, validationParams));

                // An invoice whose validators return only empty lists contributes no block at all.
                if (invoiceErrors.Count > 0)
                {
                    // The heading joins series and aa with no separator, and null parts become
                    // empty; for example, series A and aa 12 give a heading ending in "A12:",
                    // followed by the invoice's messages one per line.
                    errors.Add(
                        $"Παραστατικό {invoice.invoiceHeader?.series ?? String.Empty}{invoice.invoiceHeader?.aa ?? String.Empty}:{Environment.NewLine}{String.Join(Environment.NewLine, invoiceErrors)}"
                        );
                }
            }

            // Throwing is the only way failures are reported; the method's single return gives
            // true.
            if (errors.Count > 0)
            {
                throw new MyDataValidationException(String.Join(Environment.NewLine, errors));
            }

            return true;
        }

        #region Invoices

        /// <summary>
        /// Does nothing when paymentMethodsSpecified is false, even if the array holds entries.
        /// Otherwise it compares the total of the payment amounts with the total of netValue plus
        /// vatAmount over the detail rows, then checks each method's type range and sign.
        /// </summary>
        private static IList<string> ValidateInvoicePaymentMethods(AadeBookInvoiceType invoice, ValidationParams validationParams)
        {
            var errors = new List<string>();

            if (!invoice.paymentMethodsSpecified)
            {
                return errors;
            }

            // An empty payment array produces no errors at all, including no total comparison.
            if (invoice.paymentMethods.Any())
            {
                var totalSum = invoice.paymentMethods.Sum(x => x.amount);
                var invoiceTotal = invoice.invoiceSummary?.totalGrossValue;
                // The row total is null only when invoiceDetails is null, and then the comparison
                // is skipped. An empty detail array sums to 0, which the payments must then match.
                // Example: rows 100+24 and 50+12 give 186, so payments of 100 and 86 pass while
                // 100 and 80 fail.
                decimal? rowsTotalSum = invoice.invoiceDetails?.Sum(x => x.netValue + x.vatAmount);

                // The comparison is exact decimal equality, with no rounding tolerance.
                if (rowsTotalSum.HasValue && rowsTotalSum.Value != totalSum)
                {
                    errors.Add("Το σύνολο των τρόπων πληρωμής δεν ισούται με το άθροισμα των γραμμών του Παραστατικού.");
                }

                foreach (var paymentMethod in invoice.paymentMethods)
                {
                    // Accepted payment types are the integers 1 through 5 inclusive; the value is
                    // embedded in the message, so different bad values give separate lines.
                    if (paymentMethod.type < 1 || paymentMethod.type > 5)
                    {
                        errors.Add($"Μη έγκυρη τιμή '{paymentMethod.type}' για το πεδίο 'Τύπος Πληρωμής'.");
                    }

                    // Zero amounts are accepted; only negative ones are reported.
                    if (paymentMethod.amount < 0)
                    {
                        errors.Add("Το πεδίο 'Ποσό Πληρωμής' δεν μπορεί να είναι αρνητικό.");
                    }
                }
            }

            // Removes repeated identical messages, such as several methods with negative amounts,
            // so each appears once.
            return errors.Distinct().ToList();
        }

        /// <summary>
        /// Checks each detail row in turn. It tests the VAT, unit, marking and exemption codes and
        /// the four tax-rate categories against their code lists, then tests income and expense
        /// classifications against what the header's invoice type allows. A null detail array gives
        /// one message and stops; an empty array gives none.
        /// </summary>
        private static IList<string> ValidateInvoiceDetails(AadeBookInvoiceType invoice, ValidationParams validationParams)
        {
            var errors = new List<string>();

            if (invoice.invoiceDetails == null)
            {
                errors.Add("Δεν έχουν συμπληρωθεί οι γραμμές του παραστατικού.");
                return errors;
            }

            foreach (var invoiceRow in invoice.invoiceDetails)
            {
                // Line numbers start at 1; zero and negative values are rejected.
                if (invoiceRow.lineNumber < 1)
                {
                    errors.Add("Μη έγκυρη τιμή στο πεδίο ΑΑ γραμμής. Ελάχιστη τιμή = 1.");
                }

                // vatCategory is mandatory for each row: it is checked against the list with no
                // Specified flag in front.
                if (!VatCategory.GetValidCodes().Contains(invoiceRow.vatCategory))
                {
                    errors.Add("Μη έγκυρη τιμή στο πεδίο Κατηγορία ΦΠΑ.");
                }

                // Optional fields are checked only when their Specified flag is set and the
                // nullable value is present; a set flag with a null value passes without a
                // message.
                if (invoiceRow.measurementUnitSpecified && invoiceRow.measurementUnit != null)
                {
                    if (!MeasurementUnit.GetValidCodes().Contains(invoiceRow.measurementUnit.Value))
                    {
                        errors.Add("Μη έγκυρη τιμή στο πεδίο Είδος Ποσότητας.");
                    }
                }

                if (invoiceRow.invoiceDetailTypeSpecified && invoiceRow.invoiceDetailType != null)
                {
                    if (invoiceRow.invoiceDetailType < 1 || invoiceRow.invoiceDetailType > 2)
                    {
                        errors.Add("Μη έγκυρη τιμή στο πεδίο Επισήμανση.");
                    }
                }

                if (invoiceRow.vatExemptionCategorySpecified && invoiceRow.vatExemptionCategory != null)
                {
                    if (!VatExemptionCategory.GetValidCodes().Contains(invoiceRow.vatExemptionCategory.Value))
                    {
                        errors.Add("Μη έγκυρη τιμή στο πεδίο Κατηγορία Εξαίρεσης ΦΠΑ.");
                    }
                }

                // Withholding, stamp duty, fees and other taxes each look up the row's code by
                // Code in their own Tax table, and a code missing from the table is the error.
                if (invoiceRow.withheldPercentCategorySpecified && invoiceRow.withheldPercentCategory != null && !Tax.ParakratoumenoiForoi.Any(x => x.Code == invoiceRow.withheldPercentCategory.Value))
                {

                    errors.Add("Μη έγκυρη τιμή στο πεδίο Κατηγορία Συντελεστή Παρακράτησης Φόρου.");
                }

                if (invoiceRow.stampDutyPercentCategorySpecified && invoiceRow.stampDutyPercentCategory != null && !Tax.Xartosima.Any(x => x.Code == invoiceRow.stampDutyPercentCategory.Value))
                {
                    errors.Add("Μη έγκυρη τιμή στο πεδίο Κατηγορία Συντελεστή Χαρτοσήμου.");
                }

                if (invoiceRow.feesPercentCategorySpecified && invoiceRow.feesPercentCategory != null && !Tax.Teli.Any(x => x.Code == invoiceRow.feesPercentCategory))
                {
                    errors.Add("Μη έγκυρη τιμή στο πεδίο Κατηγορία Συντελεστή Τελών.");
                }

                if (invoiceRow.otherTaxesPercentCategorySpecified && invoiceRow.otherTaxesPercentCategory != null && !Tax.LoipoForoi.Any(x => x.Code == invoiceRow.otherTaxesPercentCategory.Value))
                {
                    errors.Add("Μη έγκυρη τιμή στο πεδίο Κατηγορία Συντελεστή Λοιπών Φόρων.");
                }

                // A row with vatCategory 7 must set vatExemptionCategorySpecified. Only the flag
                // is tested here; the value itself was checked above when present.
                if (invoiceRow.vatCategory == 7 && !invoiceRow.vatExemptionCategorySpecified)
                {
                    errors.Add("Το πεδίο Κατηγορία Εξαίρεσης ΦΠΑ είναι απαραίτητο στην περίπτωση που το πεδίο Κατηγορία ΦΠΑ υποδηλώνει κατηγορία συντελεστή 0% ΦΠΑ.");
                }

                // The type comes from the invoice header, so every row of one invoice sees the
                // same type, and the lookup is repeated per row.
                InvoiceType invoiceType = null;
                if (invoice.invoiceHeader != null && invoice.invoiceHeader.invoiceType != null)
                {
                    invoiceType = InvoiceType.GetByCode(invoice.invoiceHeader.invoiceType);
                }

                // When the type cannot be resolved (null header, null code, or GetByCode returning
                // null), the classification rules are skipped for this row; the earlier per-row
                // checks have already run.
                if (invoiceType == null)
                {
                    continue;
                }

                // Income branch: the flag is set and the array is non-empty. If the type defines
                // no income classifications, an error is added, but the sum and per-entry checks
                // below still run.
                if (invoiceRow.incomeClassificationSpecified && invoiceRow.incomeClassification.Length > 0)
                {
                    if (invoiceType.ValidIncomeClassifications == null || invoiceType.ValidIncomeClassifications.Count == 0)
                    {
                        errors.Add($"Για την γραμμή {invoiceRow.lineNumber} έχουν συμπληρωθεί χαρακτηρισμοί εσόδων ενώ δεν ορίζονται για αυτόν τον τύπο παραστατικού.");
                    }

                    // Income lines must sum to the row's net value; every entry counts unless it
                    // is a VAT-category entry whose specified type is one of the VAT codes.
                    // Example: net 100 with entries 60 and 40 passes, while 60 and 30 fails.
                    if (invoiceRow.incomeClassification.Where(x => x.classificationCategory == null || x.classificationCategory != ClassificationCategory.category_vat.Code || !x.classificationTypeSpecified || !ClassificationType.GetVatCodes().Contains(x.classificationType)).Sum(x => x.amount) != invoiceRow.netValue)
                    {
                        errors.Add($"Το συνολικό ποσό των χαρακτηρισμών εσόδων για την γραμμή {invoiceRow.lineNumber} δεν συμφωνεί με την καθαρή αξία της γραμμής.");
                    }

                    // Each entry's category must be a key of the type's income map, and its type
                    // must be in that category's list. Entries whose category or type code does
                    // not resolve to an object are skipped, not reported.
                    if (invoiceType?.ValidIncomeClassifications != null && invoiceType.ValidIncomeClassifications.Count > 0)
                    {
                        foreach (var invoiceRowClassification in invoiceRow.incomeClassification)
                        {
                            // The lookup is by code string, so a null or unlisted code yields no
                            // object and the entry is passed over.
                            ClassificationCategory classificationCategory = ClassificationCategory.GetByCode(invoiceRowClassification.classificationCategory);
                            if (classificationCategory != null)
                            {
                                if (!invoiceType.ValidIncomeClassifications.ContainsKey(classificationCategory))
                                {
                                    errors.Add($"Για την γραμμή {invoiceRow.lineNumber} έχουν συμπληρωθεί μη έγκυροι χαρακτηρισμοί εσόδων.");
                                }
                                else
                                {
                                    ClassificationType classificationType = ClassificationType.GetByCode(invoiceRowClassification.classificationType);
                                    if (classificationType != null)
                                    {
                                        if (!invoiceType.ValidIncomeClassifications[classificationCategory].Contains(classificationType))
                                        {
                                            errors.Add($"Για την γραμμή {invoiceRow.lineNumber} έχουν συμπληρωθεί μη έγκυροι τύποι χαρακτηρισμών Ε3 εσόδων.");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no income entries, a row must have them only when the type allows
                    // income classifications and no expense classifications; types that allow both
                    // leave the choice open.
                    if ((invoiceType.ValidIncomeClassifications != null && invoiceType.ValidIncomeClassifications.Count > 0)
                        && (invoiceType.ValidExpensesClassifications == null || invoiceType.ValidExpensesClassifications.Count == 0))
                    {
                        // no income classification but invoice needs one
                        errors.Add($"Δεν έχουν συμπληρωθεί οι χαρακτηρισμοί εσόδων για την γραμμή {invoiceRow.lineNumber}.");
                    }
                }

                // Expense branch, the mirror of the income branch. The difference is how amounts
                // are totalled, which depends on category2_5 entries.
                if (invoiceRow.expensesClassificationSpecified && invoiceRow.expensesClassification.Length > 0)
                {
                    if (invoiceType.ValidExpensesClassifications == null || invoiceType.ValidExpensesClassifications.Count == 0)
                    {
                        errors.Add($"Για την γραμμή {invoiceRow.lineNumber} έχουν συμπληρωθεί χαρακτηρισμοί εξόδων ενώ δεν ορίζονται για αυτόν τον τύπο παραστατικού.");
                    }
                    // category2_5 amounts are totalled apart, because they are compared with the
                    // row's net value plus VAT rather than with net value alone.
                    decimal expensesTotalWithVatRemoved = invoiceRow.expensesClassification
                        .Where(x => x.classificationCategorySpecified && x.classificationCategory == ClassificationCategory.category2_5.Code)
                        .Sum(x => x.amount);
                    // All other entries are totalled after dropping VAT-category entries whose
                    // type is a VAT code, the same filter the income sum uses.
                    decimal expensesTotalWithVat = invoiceRow.expensesClassification
                        .Where(x => !x.classificationCategorySpecified || x.classificationCategory != ClassificationCategory.category2_5.Code)
                        .Where(x => x.classificationCategory == null || x.classificationCategory != ClassificationCategory.category_vat.Code || !x.classificationTypeSpecified || !ClassificationType.GetVatCodes().Contains(x.classificationType))
                        .Sum(x => x.amount);

                    // With a category2_5 total of zero, the remaining entries must equal netValue;
                    // for example, net 200 with entries 120 and 80 passes. With a nonzero
                    // category2_5 total and the others summing to zero, category2_5 must equal
                    // netValue + vatAmount; net 100 and VAT 24 need 124. A mix of both kinds is
                    // not sum-checked.
                    if (expensesTotalWithVatRemoved == 0)
                    {
                        if (expensesTotalWithVat != invoiceRow.netValue)
                        {
                            errors.Add($"Το συνολικό ποσό των χαρακτηρισμών εξόδων για την γραμμή {invoiceRow.lineNumber} δεν συμφωνεί με την καθαρή αξία της γραμμής.");
                        }
                    }
                    else
                    {
                        if (expensesTotalWithVat == 0 && expensesTotalWithVatRemoved != (invoiceRow.netValue + invoiceRow.vatAmount))
                        {
                            errors.Add($"Το συνολικό ποσό των χαρακτηρισμών εξόδων για την γραμμή {invoiceRow.lineNumber} δεν συμφωνεί με την συνολική αξία της γραμμής. Κατηγορία 2.5 - Γενικά Έξοδα χωρίς δικαίωμα έκπτωσης ΦΠΑ(-) / (+)");
                        }
                    }

                    // Per-entry check against the type's expense map, with the same
                    // skip-on-unresolved rule as the income entries.
                    if (invoiceType?.ValidExpensesClassifications != null && invoiceType.ValidExpensesClassifications.Count > 0)
                    {
                        foreach (var invoiceRowClassification in invoiceRow.expensesClassification)
                        {
                            ClassificationCategory classificationCategory = ClassificationCategory.GetByCode(invoiceRowClassification.classificationCategory);
                            if (classificationCategory != null)
                            {
                                if (!invoiceType.ValidExpensesClassifications.ContainsKey(classificationCategory))
                                {
                                    errors.Add($"Για την γραμμή {invoiceRow.lineNumber} έχουν συμπληρωθεί μη έγκυροι χαρακτηρισμοί εξόδων.");
                                }
                                else
                                {
                                    ClassificationType classificationType = ClassificationType.GetByCode(invoiceRowClassification.classificationType);
                                    if (classificationType != null)
                                    {
                                        if (!invoiceType.ValidExpensesClassifications[classificationCategory].Contains(classificationType))
                                        {
                                            errors.Add($"Για την γραμμή {invoiceRow.lineNumber} έχουν συμπληρωθεί μη έγκυροι τύποι χαρακτηρισμών Ε3 εξόδων.");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no expense entries, a row must have them only when the type allows
                    // expense classifications and no income classifications.
                    if ((invoiceType.ValidIncomeClassifications == null || invoiceType.ValidIncomeClassifications.Count == 0)
                        && (invoiceType.ValidExpensesClassifications != null && invoiceType.ValidExpensesClassifications.Any()))
                    {
                        // no expenses classification but invoice needs one
                        errors.Add($"Δεν έχουν συμπληρωθεί οι χαρακτηρισμοί εξόδων για την γραμμή {invoiceRow.lineNumber}.");
                    }
                }
            }

            // Messages that carry no line number repeat for each bad row; Distinct collapses them,
            // so three rows with an invalid VAT category yield one message.
            return errors.Distinct().ToList();
        }

        /// <summary>
        /// Requires a summary, then checks that totalNetValue and totalVatAmount equal the exact
        /// sums of the rows' netValue and vatAmount. Example: rows with net 10.00 and 5.50 require
        /// totalNetValue 15.50. With a null or empty detail array the comparisons are skipped, so
        /// any totals pass.
        /// </summary>
        private static IList<string> ValidateInvoiceSummary(AadeBookInvoiceType invoice, ValidationParams validationParams)
        {
            var errors = new List<string>();
            if (invoice.invoiceSummary == null)
            {
                errors.Add("Δεν έχει συμπληρωθεί η περίληψη του παραστατικού.");
                return errors;
            }


            if (invoice.invoiceDetails != null && invoice.invoiceDetails.Any())
            {
                if (invoice.invoiceSummary.totalNetValue != invoice.invoiceDetails.Sum(x => x.netValue))
                {
                    errors.Add("Μη έγκυρη τιμή στο πεδίο Σύνολο Καθαρής Αξίας.");
                }

                if (invoice.invoiceSummary.totalVatAmount != invoice.invoiceDetails.Sum(x => x.vatAmount))
                {
                    errors.Add("Μη έγκυρη τιμή στο πεδίο Σύνολο ΦΠΑ.");
                }
            }

            return errors;
        }

        /// <summary>
        /// Runs only when taxesTotalsSpecified is true. For each entry, a specified taxCategory
        /// must be at least 1 and a specified underlyingValue must not be negative. taxAmount must
        /// not be negative whatever the flags say. Messages are not de-duplicated here, so two bad
        /// entries give two identical lines.
        /// </summary>
        private static IList<string> ValidateInvoiceTaxTotals(AadeBookInvoiceType invoice, ValidationParams validationParams)
        {
            var errors = new List<string>();

            if (!invoice.taxesTotalsSpecified)
            {
                return errors;
            }

            foreach (var tax in invoice.taxesTotals)
            {
                if (tax.taxCategorySpecified && tax.taxCategory < 1)
                {
                    errors.Add("Μη έγκυρη τιμή στο πεδίο Κατηγορία Φόρου.");
                }

                if (tax.underlyingValueSpecified && tax.underlyingValue < 0)
                {
                    errors.Add("Μη έγκυρη τιμή στο πεδίο Υποκείμενη Αξία Φόρου.");
                }

                if (tax.taxAmount < 0)
                {
                    errors.Add("Μη έγκυρη τιμή στο πεδίο Ποσό Φόρου.");
                }
            }

            return errors;
        }

        /// <summary>
        /// A null header gives one message and none of the field checks. Otherwise each field
        /// validator returns null for success or a single message, and the messages keep the order
        /// of the list below.
        /// </summary>
        private static IList<string> ValidateInvoiceHeader(InvoiceHeaderType invoiceHeader, ValidationParams validationParams)
        {
            var errors = new List<string>();
            if (invoiceHeader == null)
            {
                errors.Add("Δεν έχουν συμπληρωθεί τα Γενικά Στοιχεία του Παραστατικού ΑΑΔΕ.");
                return errors;
            }

            var validatorsToRun = new List<Func<InvoiceHeaderType, string>>
            {
                ValidateInvoiceSeries,
                ValidateInvoiceAA,
                ValidateInvoiceIssueDate,
                ValidateInvoiceType,
                ValidateExchangeRate,
                ValidateMovePurpose,
            };

            foreach (var validator in validatorsToRun)
            {
                // Only non-null return values are collected; a validator can contribute at most
                // one message.
                if (validator(invoiceHeader) is string errorMsg && errorMsg != null)
                {
                    errors.Add(errorMsg);
                }
            }

            return errors;
        }

        /// <summary>
        /// Runs only when movePurposeSpecified is set; the value must then appear in MovePurpose's
        /// list of valid codes.
        /// </summary>
        private static string ValidateMovePurpose(InvoiceHeaderType invoiceHeader)
        {
            if (invoiceHeader.movePurposeSpecified)
            {
                var validMovePurposes = MovePurpose.GetValidCodes().ToList();
                if (!validMovePurposes.Contains(invoiceHeader.movePurpose.Value))
                {
                    return $"Η τιμή {invoiceHeader.movePurpose} δεν ανήκει στις επιτρεπτές τιμές Σκοπού Διακίνησης.";
                }
            }

            return null;
        }

        /// <summary>
        /// Returns null, so the issue date never adds a message.
        /// </summary>
        private static string ValidateInvoiceIssueDate(InvoiceHeaderType invoiceHeader)
        {
            return null;
        }

        /// <summary>
        /// Null or empty aa is rejected, as is aa longer than 50 characters. A whitespace-only aa
        /// passes here, unlike a whitespace-only series.
        /// </summary>
        private static string ValidateInvoiceAA(InvoiceHeaderType invoiceHeader)
        {
            if (String.IsNullOrEmpty(invoiceHeader.aa))
            {
                return "Δεν έχει συμπληρωθεί ο ΑΑ Παραστατικού.";
            }

            if (invoiceHeader.aa != null && invoiceHeader.aa.Length > 50)
            {
                return "Το πεδίο 'ΑΑ Παραστατικού' μπορεί να είναι μέχρι 50 χαρακτήρες.";
            }

            return null;
        }

        /// <summary>
        /// Null, whitespace-only and over-50-character series each get their own message. The
        /// length is measured on the untrimmed value, so " A " counts as three characters.
        /// </summary>
        private static string ValidateInvoiceSeries(InvoiceHeaderType invoiceHeader)
        {
            if (invoiceHeader.series == null)
            {
                return "Δεν έχει συμπληρωθεί η Σειρά Παραστατικού.";
            }

            if (invoiceHeader.series.Trim() == String.Empty)
            {
                return "Το πεδίο 'Σειρά Παραστατικού' δεν μπορεί να κενό. Σε περίπτωση μη έκδοσης σειράς παραστατικού, το πεδίο πρέπει να έχει την τιμή 0.";
            }

            if (invoiceHeader.series.Length > 50)
            {
                return "Το πεδίο 'Σειρά Παραστατικού' μπορεί να είναι μέχρι 50 χαρακτήρες.";
            }

            return null;
        }

        /// <summary>
        /// A blank currency imposes no rule. For exactly "EUR" (case-sensitive),
        /// exchangeRateSpecified must be false; any other code must set it. For example, "USD"
        /// without a rate fails, and "eur" is treated as a foreign currency needing a rate.
        /// </summary>
        private static string ValidateExchangeRate(InvoiceHeaderType invoiceHeader)
        {
            if (string.IsNullOrWhiteSpace(invoiceHeader.currency))
            {
                return null;
            }
            else if (invoiceHeader.currency == "EUR")
            {
                if (invoiceHeader.exchangeRateSpecified)
                {
                    return "Το πεδίο 'Ισοτιμία' πρέπει να συμπληρώνεται μόνο όταν το νόμισμα δεν έχει τιμή EUR.";
                }
            }
            else
            {
                if (!invoiceHeader.exchangeRateSpecified)
                {
                    return "Το πεδίο 'Ισοτιμία' πρέπει να συμπληρώνεται όταν το νόμισμα δεν έχει τιμή EUR";
                }
            }

            return null;
        }

        /// <summary>
        /// Filled on the first GetValidInvoiceTypes call and reused on every later call.
        /// </summary>
        private static string[] validInvoiceTypes = null;
        private static string[] GetValidInvoiceTypes()
        {
            if (validInvoiceTypes == null)
            {
                validInvoiceTypes = InvoiceType.GetValidCodes();
            }

            return validInvoiceTypes;
        }

        /// <summary>
        /// A blank type code gives the missing-type message; otherwise the code must be in the
        /// cached list of valid codes.
        /// </summary>
        private static string ValidateInvoiceType(InvoiceHeaderType invoiceHeader)
        {

            if (string.IsNullOrWhiteSpace(invoiceHeader.invoiceType))
            {
                return "Δεν έχει συμπληρωθεί το Είδος Παραστατικού.";
            }

            if (!GetValidInvoiceTypes().Contains(invoiceHeader.invoiceType))
            {
                return $"Η τιμή '{invoiceHeader.invoiceType}' δεν ανήκει στις επιτρεπτές τιμές Είδους Παραστατικού.";
            }

            return null;
        }

        /// <summary>
        /// First applies rules from the invoice type. A type that has an issuer and cannot drop it
        /// requires one, and a type with no issuer forbids one; both cases return at once with one
        /// message. Otherwise, for any specified issuer, it checks country and VAT number,
        /// Greek-specific rules and the address.
        /// </summary>
        private static IList<string> ValidateInvoiceIssuer(AadeBookInvoiceType invoice, ValidationParams validationParams)
        {
            var errors = new List<String>();

            if (invoice.invoiceHeader?.invoiceType != null)
            {
                var invoiceType = InvoiceType.GetByCode(invoice.invoiceHeader.invoiceType);
                if (invoiceType != null)
                {
                    if (invoiceType.HasIssuer && !invoiceType.CanRemoveIssuer && !invoice.issuerSpecified)
                    {
                        errors.Add("Δεν έχει συμπληρωθεί ο εκδότης του παραστατικού.");
                        return errors;
                    }
                    else if (!invoiceType.HasIssuer && invoice.issuerSpecified)
                    {
                        errors.Add("Ο επιλεγμένος τύπος παραστατικού δεν υποστηρίζει τη συμπλήρωση του εκδότη.");
                        return errors;
                    }
                    else if (!invoiceType.MeIssuer && invoice.issuerSpecified)
                    {
                        // An issuer whose vatNumber equals the caller's Afm is reported when the
                        // type does not allow the organisation as issuer, but checking continues.
                        if (invoice.issuer.vatNumber == validationParams.Afm)
                            errors.Add("Ο επιλεγμένος τύπος παραστατικού δεν επιτρέπει τον ορισμό του Οργανισμού ως εκδότη.");
                    }
                }
            }


            if (!invoice.issuerSpecified)
            {
                return errors;
            }

            // An empty country gives both this message and the length message below, while null
            // gives only this one.
            if (String.IsNullOrWhiteSpace(invoice.issuer.country))
            {
                errors.Add("Εκδότης Παραστατικού: Δεν έχει συμπληρωθεί ο Κωδικός Χώρας.");
            }

            if (invoice.issuer.country != null && invoice.issuer.country.Length != 2)
            {
                errors.Add("Εκδότης Παραστατικού: Ο κωδικός της χώρας είναι δύο χαρακτήρες και προέρχεται από την αντίστοιχη λίστα χωρών όπως περιγράφεται στο ISO3166.");
            }

            if (String.IsNullOrWhiteSpace(invoice.issuer.vatNumber))
            {
                errors.Add("Εκδότης Παραστατικού: Δεν έχει συμπληρωθεί ο ΑΦΜ.");
            }

            // The comparison is exact and case-sensitive, so "gr" skips the Greek rules here and
            // in ValidateAddressType.
            if ("GR" == invoice.issuer.country)
            {
                if (invoice.issuer.vatNumber != null && invoice.issuer.vatNumber.Length != 9)
                {
                    errors.Add("Εκδότης Παραστατικού: Μη έγκυρος ελληνικός ΑΦΜ. Θα πρέπει να έχει μήκος εννέα (9) χαρακτήρων.");
                }
                if (invoice.issuer.nameSpecified)
                {
                    errors.Add("Εκδότης Παραστατικού: Η Επωνυμία δεν γίνεται αποδεκτή στην περίπτωση που αφορά οντότητα εντός Ελλάδας (GR).");
                }
                if (invoice.issuer.addressSpecified)
                {
                    errors.Add("Εκδότης Παραστατικού: Η Διεύθυνση δεν γίνεται αποδεκτή στην περίπτωση που αφορά οντότητα εντός Ελλάδας (GR).");
                }
            }

            // A GR issuer with no address gets nothing from ValidateAddressType. A GR issuer with
            // an address was already rejected above and still has its postal code and city
            // checked.
            errors.AddRange(ValidateAddressType(true, invoice.issuer));

            return errors;
        }

        /// <summary>
        /// Same structure as the issuer check, using the counterpart flags. Greek counterparts may
        /// carry an address, and ValidateAddressType requires one for every counterpart whatever
        /// its country.
        /// </summary>
        private static IList<string> ValidateInvoiceCounterpart(AadeBookInvoiceType invoice, ValidationParams validationParams)
        {
            var errors = new List<string>();

            if (invoice.invoiceHeader?.invoiceType != null)
            {
                var invoiceType = InvoiceType.GetByCode(invoice.invoiceHeader.invoiceType);
                if (invoiceType != null)
                {
                    if (invoiceType.HasCounterpart && !invoiceType.CanRemoveCounterpart && !invoice.counterpartSpecified)
                    {
                        errors.Add("Δεν έχει συμπληρωθεί ο λήπτης του παραστατικού.");
                        return errors;
                    }
                    else if (!invoiceType.HasCounterpart && invoice.counterpartSpecified)
                    {
                        errors.Add("Ο επιλεγμένος τύπος παραστατικού δεν υποστηρίζει τη συμπλήρωση του λήπτη.");
                        return errors;
                    }
                    else if (!invoiceType.MeCounterpart && invoice.counterpartSpecified)
                    {
                        // Reported only when the type does not allow the organisation as
                        // counterpart; the remaining field checks still run.
                        if (invoice.counterpart.vatNumber == validationParams.Afm)
                            errors.Add("Ο επιλεγμένος τύπος παραστατικού δεν επιτρέπει τον ορισμό του Οργανισμού ως λήπτη.");
                    }
                }
            }

            if (!invoice.counterpartSpecified)
            {
                return errors;
            }

            // As with the issuer, an empty country triggers both the missing and the length
            // messages.
            if (String.IsNullOrWhiteSpace(invoice.counterpart.country))
            {
                errors.Add("Λήπτης Παραστατικού: Δεν έχει συμπληρωθεί ο Κωδικός Χώρας.");
            }

            if (invoice.counterpart.country != null && invoice.counterpart.country.Length != 2)
            {
                errors.Add("Λήπτης Παραστατικού: Ο κωδικός της χώρας είναι δύο χαρακτήρες και προέρχεται από την αντίστοιχη λίστα χωρών όπως περιγράφεται στο ISO3166.");
            }

            if (String.IsNullOrWhiteSpace(invoice.counterpart.vatNumber))
            {
                errors.Add("Λήπτης Παραστατικού: Δεν έχει συμπληρωθεί ο ΑΦΜ.");
            }

            if ("GR" == invoice.counterpart.country)
            {
                // A Greek VAT number must be exactly 9 characters; only the length is checked, not
                // the characters themselves.
                if (invoice.counterpart.vatNumber != null && invoice.counterpart.vatNumber.Length != 9)
                {
                    errors.Add("Λήπτης Παραστατικού: Μη έγκυρος ελληνικός ΑΦΜ. Θα πρέπει να έχει μήκος εννέα (9) χαρακτήρων.");
                }

                if (invoice.counterpart.nameSpecified)
                {
                    errors.Add("Λήπτης Παραστατικού: Η Επωνυμία δεν γίνεται αποδεκτή στην περίπτωση που αφορά οντότητα εντός Ελλάδας (GR).");
                }
            }

            errors.AddRange(ValidateAddressType(false, invoice.counterpart));

            return errors;
        }

        #endregion

        #region Address Type

        /// <summary>
        /// When an address is given, postal code and city must be non-blank. Without one, a
        /// missing-address message is added for every counterpart and for issuers whose country is
        /// not exactly "GR". The prefix names the party in each message.
        /// </summary>
        private static IList<String> ValidateAddressType(bool isIssuer, PartyType party)
        {
            var errors = new List<String>();

            var entityName = isIssuer ? "Εκδότης Παραστατικού: " : "Λήπτης Παραστατικού: ";

            // Street and other address parts are not checked here; only postal code and city are.
            if (party.addressSpecified)
            {
                if (String.IsNullOrWhiteSpace(party.address.postalCode))
                {
                    errors.Add(entityName + "Δεν έχει συμπληρωθεί ο Ταχυδρομικός Κωδικός.");
                }

                if (String.IsNullOrWhiteSpace(party.address.city))
                {
                    errors.Add(entityName + "Δεν έχει συμπληρωθεί η Πόλη.");
                }
            }
            else if (!isIssuer || party.country == null || party.country != "GR")
            {
                errors.Add(entityName + "Δεν έχει συμπληρωθεί η Διεύθυνση.");
            }

            return errors;
        }

        #endregion


        #region Classifications

        /// <summary>
        /// Stops at the first failing check and returns Result false with its message: blank inputs
        /// first, then list membership for each code, then whether the invoice type allows the
        /// pair. The pair is accepted if the type's income map, or failing that its expense map,
        /// lists the type code under the category.
        /// </summary>
        public static ValidationResult<bool> ValidateClassificationParams(string invoiceTypeCode, string classificationCategoryCode, string classificationTypeCode)
        {

            if (string.IsNullOrWhiteSpace(invoiceTypeCode))
            {
                return new ValidationResult<bool> { Result = false, Message = "Δεν έχει οριστεί είδος παραστατικού" };
            }

            if (string.IsNullOrWhiteSpace(classificationCategoryCode))
            {
                return new ValidationResult<bool> { Result = false, Message = "Δεν έχει οριστεί κατηγορία χαρακτηρισμού εσόδων/εξόδων" };
            }

            if (string.IsNullOrWhiteSpace(classificationTypeCode))
            {
                return new ValidationResult<bool> { Result = false, Message = "Δεν έχει οριστεί τύπος χαρακτηρισμού εσόδων/εξόδων" };
            }

            // Membership is tested against the full code lists before any object lookup, so an
            // unknown code gets a specific message here.
            if (!InvoiceType.GetValidCodes().Contains(invoiceTypeCode))
            {
                return new ValidationResult<bool> { Result = false, Message = $"Μη έγκυρο είδος παραστατικού {invoiceTypeCode}" };
            }

            if (!ClassificationCategory.GetValidCodes().Contains(classificationCategoryCode))
            {
                return new ValidationResult<bool> { Result = false, Message = $"Μη έγκυρη κατηγορία χαρακτηρισμού εσόδων/εξόδων {classificationCategoryCode}" };
            }

            if (!ClassificationType.GetValidCodes().Contains(classificationTypeCode))
            {
                return new ValidationResult<bool> { Result = false, Message = $"Μη έγκυρος τύπος χαρακτηρισμού εσόδων/εξόδων {classificationTypeCode}" };
            }

            // These lookups come after the list checks; the failure message below reads members of
            // all three objects.
            var invoiceType = InvoiceType.GetByCode(invoiceTypeCode);
            var classificationCategory = ClassificationCategory.GetByCode(classificationCategoryCode);
            var classificationType = ClassificationType.GetByCode(classificationTypeCode);
            bool isValidIncomeClassifications = false;
            bool isValidExpensesClassifications = false;

            // Matching is by type Code, so a category valid only for income accepts the type
            // without consulting the expense map.
            if (invoiceType.ValidIncomeClassifications != null &&
                invoiceType.ValidIncomeClassifications.ContainsKey(classificationCategory) &&
                invoiceType.ValidIncomeClassifications[classificationCategory].Any(x => x.Code == classificationTypeCode))
            {
                isValidIncomeClassifications = true;

            }

            // The expense map is consulted only when the income map did not accept the pair;
            // either map alone is enough.
            if (!isValidIncomeClassifications &&
                invoiceType.ValidExpensesClassifications != null &&
                invoiceType.ValidExpensesClassifications.ContainsKey(classificationCategory) &&
                invoiceType.ValidExpensesClassifications[classificationCategory].Any(x => x.Code == classificationTypeCode))
            {
                isValidExpensesClassifications = true;
            }

            if (!isValidIncomeClassifications && !isValidExpensesClassifications)
            {
                return new ValidationResult<bool> { Result = false, Message = $"Μη έγκυρος τύπος χαρακτηρισμού εσόδων/εξόδων '{classificationType.Code}-{classificationType.Description}' για το είδος παραστατικού '{invoiceType.Code}-{invoiceType.Name}' και την κατηγορία χαρακτηρισμού '{classificationCategory.Code}-{classificationCategory.Description}'" };
            }

            // Success carries an empty message rather than null.
            return new ValidationResult<bool> { Result = true, Message = String.Empty };
        }

        #endregion


    }
}
