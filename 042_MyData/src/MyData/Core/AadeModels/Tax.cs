/*
 * Defines a fixed catalog of tax entries. Each entry is identified by a TaxTypeEnum group plus a
 * numeric code, and carries a label, an optional percentage and a flag saying whether a separate
 * amount must be entered. The entries are static instances built through a private constructor and
 * collected into one array per group. GetByType maps a group to its array, GetByTypeAndCode
 * searches that array by code, and GetAll joins the four arrays once and caches the result. Codes
 * restart at 1 in each group, so a code alone does not identify an entry.
 */
using System;
using System.Linq;
using static MyData.Core.AadeModels.TaxTotalsType;

namespace MyData.Core.AadeModels
{
    /// <summary>
    /// Instances can only be created inside the class, so the set of taxes is exactly the static
    /// entries below; callers look them up rather than construct new ones.
    /// </summary>
    public class Tax
    {
        /// <summary>
        /// Each entry passes group, code, label, percentage and the gross-value flag, in that
        /// order; every entry in this group passes false for the flag, while the other three groups
        /// pass true.
        /// </summary>
        public static Tax Parakratoumenos1 = new Tax(TaxTypeEnum.ParakratoumenosForos, 1, "Περιπτ. β’- Τόκοι - 15%", 15, false);
        public static Tax Parakratoumenos2 = new Tax(TaxTypeEnum.ParakratoumenosForos, 2, "Περιπτ. γ’ - Δικαιώματα - 20%", 20, false);
        public static Tax Parakratoumenos3 = new Tax(TaxTypeEnum.ParakratoumenosForos, 3, "Περιπτ. δ’ - Αμοιβές Συμβουλών Διοίκησης - 20%", 20, false);
        public static Tax Parakratoumenos4 = new Tax(TaxTypeEnum.ParakratoumenosForos, 4, "Περιπτ. δ’ - Τεχνικά Έργα - 3% ", 3, false);
        public static Tax Parakratoumenos5 = new Tax(TaxTypeEnum.ParakratoumenosForos, 5, "Υγρά καύσιμα και προϊόντα καπνοβιομηχανίας 1% ", 1, false);
        public static Tax Parakratoumenos6 = new Tax(TaxTypeEnum.ParakratoumenosForos, 6, "Λοιπά Αγαθά 4%", 4, false);
        public static Tax Parakratoumenos7 = new Tax(TaxTypeEnum.ParakratoumenosForos, 7, "Παροχή Υπηρεσιών 8%", 8, false);
        public static Tax Parakratoumenos8 = new Tax(TaxTypeEnum.ParakratoumenosForos, 8, "Προκαταβλητέος Φόρος Αρχιτεκτόνων και Μηχανικών επί Συμβατικών Αμοιβών, για Εκπόνηση Μελετών και Σχεδίων 4%", 4, false);
        public static Tax Parakratoumenos9 = new Tax(TaxTypeEnum.ParakratoumenosForos, 9, "Προκαταβλητέος Φόρος Αρχιτεκτόνων και Μηχανικών επί Συμβατικών Αμοιβών, που αφορούν οποιασδήποτε άλλης φύσης έργα 10%", 10, false);
        public static Tax Parakratoumenos10 = new Tax(TaxTypeEnum.ParakratoumenosForos, 10, "Προκαταβλητέος Φόρος στις Αμοιβές Δικηγόρων 15% ", 15, false);
        /// <summary>
        /// A null percentage, as here and in codes 14 to 17, makes the constructor set
        /// TaxAmountEnabled to true for this entry.
        /// </summary>
        public static Tax Parakratoumenos11 = new Tax(TaxTypeEnum.ParakratoumenosForos, 11, "Παρακράτηση Φόρου Μισθωτών Υπηρεσιών παρ. 1 αρ. 15 ν. 4172/2013", null, false);
        public static Tax Parakratoumenos12 = new Tax(TaxTypeEnum.ParakratoumenosForos, 12, "Παρακράτηση Φόρου Μισθωτών Υπηρεσιών παρ. 2 αρ. 15 ν. 4172/2013 - Αξιωματικών Εμπορικού Ναυτικού", 15, false);
        public static Tax Parakratoumenos13 = new Tax(TaxTypeEnum.ParakratoumenosForos, 13, "Παρακράτηση Φόρου Μισθωτών Υπηρεσιών παρ. 2 αρ. 15 ν. 4172/2013 - Κατώτερο Πλήρωμα Εμπορικού Ναυτικού", 10, false);
        public static Tax Parakratoumenos14 = new Tax(TaxTypeEnum.ParakratoumenosForos, 14, "Παρακράτηση Ειδικής Εισφοράς Αλληλεγγύης", null, false);
        public static Tax Parakratoumenos15 = new Tax(TaxTypeEnum.ParakratoumenosForos, 15, "Παρακράτηση Φόρου Αποζημίωσης λόγω Διακοπής Σχέσης Εργασίας παρ. 3 αρ. 15 ν. 4172/2013", null, false);
        public static Tax Parakratoumenos16 = new Tax(TaxTypeEnum.ParakratoumenosForos, 16, "Παρακρατήσεις συναλλαγών αλλοδαπής βάσει συμβάσεων αποφυγής  διπλής φορολογίας(Σ.Α.Δ.Φ.)", null, false);
        public static Tax Parakratoumenos17 = new Tax(TaxTypeEnum.ParakratoumenosForos, 17, "Λοιπές Παρακρατήσεις Φόρου", null, false);
        public static Tax Parakratoumenos18 = new Tax(TaxTypeEnum.ParakratoumenosForos, 18, "Παρακράτηση Φόρου Μερίσματα περ.α παρ. 1 αρ. 64 ν. 4172/2013", 5, false);
        /// <summary>
        /// Static field initializers run in textual order, so this array must stay below the fields
        /// it lists; moved above them, it would hold nulls. Its order is the order GetByType
        /// returns and the first block of GetAll.
        /// </summary>
        public static readonly Tax[] ParakratoumenoiForoi = new[] {
            Parakratoumenos1,
            Parakratoumenos2,
            Parakratoumenos3,
            Parakratoumenos4,
            Parakratoumenos5,
            Parakratoumenos6,
            Parakratoumenos7,
            Parakratoumenos8,
            Parakratoumenos9,
            Parakratoumenos10,
            Parakratoumenos11,
            Parakratoumenos12,
            Parakratoumenos13,
            Parakratoumenos14,
            Parakratoumenos15,
            Parakratoumenos16,
            Parakratoumenos17,
            Parakratoumenos18
        };

        /// <summary>
        /// Only the percentage argument feeds TaxPercentage and TaxAmountEnabled; the label is
        /// stored as Description and is never parsed.
        /// </summary>
        public static Tax LoipoiForoi1 = new Tax(TaxTypeEnum.LoipoiForoi, 1, "α1) ασφάλιστρα κλάδου πυρός 20%", 15, true);
        public static Tax LoipoiForoi2 = new Tax(TaxTypeEnum.LoipoiForoi, 2, "α2) ασφάλιστρα κλάδου πυρός 20%", 5, true);
        public static Tax LoipoiForoi3 = new Tax(TaxTypeEnum.LoipoiForoi, 3, "β) ασφάλιστρα κλάδου ζωής 4%", 4, true);
        public static Tax LoipoiForoi4 = new Tax(TaxTypeEnum.LoipoiForoi, 4, "γ) ασφάλιστρα λοιπών κλάδων 15%.", 15, true);
        /// <summary>
        /// decimal.Zero is a value, not null, so this 0% entry still gets TaxAmountEnabled false,
        /// unlike code 6.
        /// </summary>
        public static Tax LoipoiForoi5 = new Tax(TaxTypeEnum.LoipoiForoi, 5, "δ) απαλλασσόμενα φόρου ασφαλίστρων 0%", decimal.Zero, true);
        public static Tax LoipoiForoi6 = new Tax(TaxTypeEnum.LoipoiForoi, 6, "Ξενοδοχεία 1-2 αστέρων 0,50 €", null, true);
        public static Tax LoipoiForoi7 = new Tax(TaxTypeEnum.LoipoiForoi, 7, "Ξενοδοχεία 3 αστέρων 1,50 €", null, true);
        public static Tax LoipoiForoi8 = new Tax(TaxTypeEnum.LoipoiForoi, 8, "Ξενοδοχεία 4 αστέρων 3,00 €", null, true);
        public static Tax LoipoiForoi9 = new Tax(TaxTypeEnum.LoipoiForoi, 9, "Ξενοδοχεία 4 αστέρων 4,00 €", null, true);
        public static Tax LoipoiForoi10 = new Tax(TaxTypeEnum.LoipoiForoi, 10, "Ενοικιαζόμενα - επιπλωμένα δωμάτια - διαμερίσματα 0,50 €", null, true);
        public static Tax LoipoiForoi11 = new Tax(TaxTypeEnum.LoipoiForoi, 11, "Ειδικός Φόρος στις διαφημίσεις που προβάλλονται από την τηλεόραση(ΕΦΤΔ) 5%", 5, true);
        public static Tax LoipoiForoi12 = new Tax(TaxTypeEnum.LoipoiForoi, 12, "3.1 Φόρος πολυτελείας 10% επί της φορολογητέας αξίας για τα ενδοκοινοτικώς αποκτούμενα και εισαγόμενα από τρίτες χώρες 10%", 10, true);
        public static Tax LoipoiForoi13 = new Tax(TaxTypeEnum.LoipoiForoi, 13, "3.2 Φόρος πολυτελείας 10% επί της τιμής πώλησης προ Φ.Π.Α. για τα εγχωρίως παραγόμενα είδη 10%", 10, true);
        public static Tax LoipoiForoi14 = new Tax(TaxTypeEnum.LoipoiForoi, 14, "Δικαίωμα του Δημοσίου στα εισιτήρια των καζίνο (80% επί του εισιτηρίου)", 80, true);
        public static Tax LoipoiForoi15 = new Tax(TaxTypeEnum.LoipoiForoi, 15, "ασφάλιστρα κλάδου πυρός 20%", 20, true);
        public static Tax LoipoiForoi16 = new Tax(TaxTypeEnum.LoipoiForoi, 16, "Τελωνειακοί Δασμοί-Φόροι", null, true);
        public static Tax LoipoiForoi17 = new Tax(TaxTypeEnum.LoipoiForoi, 17, "Λοιποί Φόροι", null, true);
        public static Tax LoipoiForoi18 = new Tax(TaxTypeEnum.LoipoiForoi, 18, "Επιβαρύνσεις Λοιπών Φόρων", null, true);
        public static Tax LoipoiForoi19 = new Tax(TaxTypeEnum.LoipoiForoi, 19, "ΕΦΚ", null, true);
        /// <summary>
        /// Holds the 19 entries of the LoipoiForoi group in code order; GetByType returns this
        /// array for TaxTypeEnum.LoipoiForoi.
        /// </summary>
        public static readonly Tax[] LoipoForoi = new[] {
            LoipoiForoi1,
            LoipoiForoi2,
            LoipoiForoi3,
            LoipoiForoi4,
            LoipoiForoi5,
            LoipoiForoi6,
            LoipoiForoi7,
            LoipoiForoi8,
            LoipoiForoi9,
            LoipoiForoi10,
            LoipoiForoi11,
            LoipoiForoi12,
            LoipoiForoi13,
            LoipoiForoi14,
            LoipoiForoi15,
            LoipoiForoi16,
            LoipoiForoi17,
            LoipoiForoi18,
            LoipoiForoi19
        };

        /// <summary>
        /// Rates such as 1.2m use decimal literals, so the fractional percentage is held exactly.
        /// </summary>
        public static Tax Xartosimo1 = new Tax(TaxTypeEnum.Xartosimo, 1, "Συντελεστής 1,2 %", 1.2m, true);
        public static Tax Xartosimo2 = new Tax(TaxTypeEnum.Xartosimo, 2, "Συντελεστής 2,4 %", 2.4m, true);
        public static Tax Xartosimo3 = new Tax(TaxTypeEnum.Xartosimo, 3, "Συντελεστής 3,6 %", 3.6m, true);
        public static Tax Xartosimo4 = new Tax(TaxTypeEnum.Xartosimo, 4, "Λοιπές περιπτώσεις Χαρτοσήμου", null, true);
        /// <summary>
        /// Declared before Teli but copied after it in GetAll, so indexes in the combined array do
        /// not follow declaration order.
        /// </summary>
        public static readonly Tax[] Xartosima = new[] {
            Xartosimo1,
            Xartosimo2,
            Xartosimo3,
            Xartosimo4
        };

        public static Tax Telos1 = new Tax(TaxTypeEnum.Teli, 1, "Για μηνιαίο λογαριασμό μέχρι και 50 ευρώ 12%", 12, true);
        public static Tax Telos2 = new Tax(TaxTypeEnum.Teli, 2, "Για μηνιαίο λογαριασμό από 50,01 μέχρι και 100 ευρώ 15%", 15, true);
        public static Tax Telos3 = new Tax(TaxTypeEnum.Teli, 3, "Για μηνιαίο λογαριασμό από 100,01 μέχρι και 150 ευρώ 18%", 18, true);
        public static Tax Telos4 = new Tax(TaxTypeEnum.Teli, 4, "Για μηνιαίο λογαριασμό από 150,01 ευρώ και άνω 20%", 20, true);
        public static Tax Telos5 = new Tax(TaxTypeEnum.Teli, 5, "Τέλος καρτοκινητής επί της αξίας του χρόνου ομιλίας (12%)", 12, true);
        public static Tax Telos6 = new Tax(TaxTypeEnum.Teli, 6, "Τέλος στη συνδρομητική τηλεόραση 10%", 10, true);
        public static Tax Telos7 = new Tax(TaxTypeEnum.Teli, 7, "Τέλος συνδρομητών σταθερής τηλεφωνίας 5%", 5, true);
        public static Tax Telos8 = new Tax(TaxTypeEnum.Teli, 8, "Περιβαλλοντικό Τέλος & πλαστικής σακούλας ν. 2339/2001 αρ. 6α 0,07 ευρώ ανά τεμάχιο", null, true);
        public static Tax Telos9 = new Tax(TaxTypeEnum.Teli, 9, "Εισφορά δακοκτονίας 2%", 2, true);
        public static Tax Telos10 = new Tax(TaxTypeEnum.Teli, 10, "Λοιπά τέλη ", null, true);
        public static Tax Telos11 = new Tax(TaxTypeEnum.Teli, 11, "Τέλη Λοιπών Φόρων", null, true);
        public static Tax Telos12 = new Tax(TaxTypeEnum.Teli, 12, "Εισφορά δακοκτονίας", null, true);
        public static Tax Telos13 = new Tax(TaxTypeEnum.Teli, 13, "Για μηνιαίο λογαριασμό κάθε σύνδεσης (10%)", 10, true);
        public static Tax Telos14 = new Tax(TaxTypeEnum.Teli, 14, "Τέλος καρτοκινητής επί της αξίας του χρόνου ομιλίας (10%)", 10, true);
        public static Tax Telos15 = new Tax(TaxTypeEnum.Teli, 15, "Τέλος κινητής και καρτοκινητής για φυσικά πρόσωπα ηλικίας 15 έως και 29 ετών (0%)", decimal.Zero, true);
        public static Tax Telos16 = new Tax(TaxTypeEnum.Teli, 16, "Εισφορά προστασίας περιβάλλοντος πλαστικών προϊόντων 0,04 λεπτά ανά τεμάχιο [άρθρο 4 ν. 4736/2020]", null, true);
        public static Tax Telos17 = new Tax(TaxTypeEnum.Teli, 17, "Τέλος ανακύκλωσης 0,08 λεπτά ανά τεμάχιο [άρθρο 80 ν. 4819/2021]", null, true);
        public static Tax Telos18 = new Tax(TaxTypeEnum.Teli, 18, "Τέλος διαμονής παρεπιδημούντων", null, true);
        public static Tax Telos19 = new Tax(TaxTypeEnum.Teli, 19, "Tέλος επί των ακαθάριστων εσόδων των εστιατορίων και συναφών καταστημάτων", null, true);
        public static Tax Telos20 = new Tax(TaxTypeEnum.Teli, 20, "Τέλος επί των ακαθάριστων εσόδων των κέντρων διασκέδασης", null, true);
        public static Tax Telos21 = new Tax(TaxTypeEnum.Teli, 21, "Τέλος επί των ακαθάριστων εσόδων των καζίνο", null, true);
        public static Tax Telos22 = new Tax(TaxTypeEnum.Teli, 22, "Λοιπά τέλη επί των ακαθάριστων εσόδων", null, true);
        /// <summary>
        /// Largest group, with 22 entries coded 1 to 22 in sequence; both GetByType and GetAll take
        /// it from here.
        /// </summary>
        public static readonly Tax[] Teli = new[] {
            Telos1,
            Telos2,
            Telos3,
            Telos4,
            Telos5,
            Telos6,
            Telos7,
            Telos8,
            Telos9,
            Telos10,
            Telos11,
            Telos12,
            Telos13,
            Telos14,
            Telos15,
            Telos16,
            Telos17,
            Telos18,
            Telos19,
            Telos20,
            Telos21,
            Telos22
        };

        /// <summary>
        /// Cache for GetAll; it stays null until the first call builds the combined array.
        /// </summary>
        private static Tax[] allTaxes = null;

        /// <summary>
        /// Unique only within one TaxType; the same numbers recur in every group.
        /// </summary>
        public uint Code { get; }
        public string Description { get; }
        /// <summary>
        /// Rate in percent units, so 15 means 15%; null when the entry has no fixed rate.
        /// </summary>
        public decimal? TaxPercentage { get; }
        public bool? PossitiveOnGrossValue { get; }
        /// <summary>
        /// Set in the constructor as the opposite of whether a percentage was given.
        /// </summary>
        public bool TaxAmountEnabled { get; }
        public TaxTypeEnum TaxType { get; }

        /// <summary>
        /// The defaults let an entry omit the rate and the flag, though every entry above passes
        /// all five arguments.
        /// </summary>
        private Tax(TaxTypeEnum taxType, uint code, string description, decimal? taxPercentage = null, bool? possitiveOnGrossValue = false)
        {
            TaxType = taxType;
            Code = code;
            Description = description;
            TaxPercentage = taxPercentage;
            PossitiveOnGrossValue = possitiveOnGrossValue;

            // Example: Parakratoumenos1 passes 15, so this branch sets false; Parakratoumenos11
            // passes null and takes the else branch, setting true.
            if (taxPercentage.HasValue)
            {
                TaxAmountEnabled = false;
            }
            else
            {
                TaxAmountEnabled = true;
            }
        }

        /// <summary>
        /// Returns only the code, so Parakratoumenos1 and Xartosimo1 both print as "1"; the text
        /// does not tell groups apart.
        /// </summary>
        public override string ToString()
        {
            return Code.ToString();
        }

        /// <summary>
        /// After the first call, returns the same cached array every time, not a copy.
        /// </summary>
        public static Tax[] GetAll()
        {
            if (allTaxes == null)
            {
                // The size is 18 + 19 + 22 + 4 = 63 entries.
                allTaxes = new Tax[ParakratoumenoiForoi.Length + LoipoForoi.Length + Teli.Length + Xartosima.Length];
                // Each CopyTo offset is the sum of the lengths already copied, giving blocks in
                // the order ParakratoumenoiForoi, LoipoForoi, Teli, Xartosima; for example, Teli
                // starts at index 18 + 19 = 37 and Xartosima at 37 + 22 = 59.
                ParakratoumenoiForoi.CopyTo(allTaxes, 0);
                LoipoForoi.CopyTo(allTaxes, ParakratoumenoiForoi.Length);
                Teli.CopyTo(allTaxes, ParakratoumenoiForoi.Length + LoipoForoi.Length);
                Xartosima.CopyTo(allTaxes, ParakratoumenoiForoi.Length + LoipoForoi.Length + Teli.Length);
            }
            return allTaxes;
        }

        /// <summary>
        /// Retrieves a Tax by its type and Code
        /// </summary>
        public static Tax GetByTypeAndCode(TaxTypeEnum taxType, uint code)
        {
            var taxesByType = GetByType(taxType);
            // A group with no array yields null before any search, and an unknown code yields null
            // from FirstOrDefault; for example, (Xartosimo, 3) returns the 3.6 entry and
            // (Xartosimo, 5) returns null.
            return taxesByType is null ? null : taxesByType.FirstOrDefault(x => x.Code == code);
        }

        /// <summary>
        /// Returns the shared static array for the group, so callers see the same instances that
        /// GetAll holds.
        /// </summary>
        public static Tax[] GetByType(TaxTypeEnum taxType)
        {
            switch (taxType)
            {
                case TaxTypeEnum.ParakratoumenosForos:
                    return ParakratoumenoiForoi;
                case TaxTypeEnum.Xartosimo:
                    return Xartosima;
                case TaxTypeEnum.Teli:
                    return Teli;
                case TaxTypeEnum.LoipoiForoi:
                    return LoipoForoi;
                // Kratiseis has no entries defined here, so it and any unlisted value return null,
                // which GetByTypeAndCode checks before searching.
                case TaxTypeEnum.Kratiseis:
                    return null;
                default:
                    return null;
            }
        }
    }
}
