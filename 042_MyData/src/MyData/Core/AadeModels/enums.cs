using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Core.AadeModels
{
    partial class InvoiceType
    {
        /// <summary>
        /// Parameters to create some well-known InvoiceTypes.
        /// </summary>
        private class InvoiceTypeCreateParams
        {
            /// <see cref="InvoiceType.MeIssuer"/>
            public bool MeIssuer { get; set; } = true;

            /// <see cref="InvoiceType.HasIssuer"/>
            public bool HasIssuer { get; set; } = true;

            /// <see cref="InvoiceType.HasCounterpart"/>
            public bool HasCounterpart { get; set; } = true;

            /// <see cref="InvoiceType.MeCounterpart"/>
            public bool MeCounterpart { get; set; }

            /// <see cref="InvoiceType.HasPayments"/>
            public bool HasPayments { get; set; } = true;

            /// <see cref="InvoiceType.ValidForDomestic"/>
            public bool ValidForDomestic { get; set; } = true;

            /// <see cref="InvoiceType.CanRemoveCounterpart"/>
            public bool CanRemoveCounterpart { get; set; }

            /// <see cref="InvoiceType.CanRemoveIssuer"/>
            public bool CanRemoveIssuer { get; set; }

            /// <see cref="InvoiceType.HasDeductions"/>
            public bool HasDeductions { get; set; } = true;

            /// <see cref="InvoiceType.HasTaxes"/>
            public bool HasTaxes { get; set; } = true;

            /// <see cref="InvoiceType.ValidForEU"/>
            public bool ValidForEU { get; set; }   // Any Country of EU (excluding Domestic)

            /// <see cref="InvoiceType.ValidForOutsideEU"/>
            public bool ValidForOutsideEU { get; set; }   // Anywhere outside European Union

            /// <summary>
            /// Name and Code have no default and stay null until set. The flags above do have
            /// defaults: this side issues, and issuer, counterpart, payments, deductions and taxes
            /// are present. The type is valid domestically only, and neither party can be removed.
            /// </summary>
            public string Name { get; set; }
            public string Code { get; set; }
            /// <summary>
            /// Keys are classification categories, and each value lists the classification types
            /// allowed under that category for this invoice type. When not set, this is null rather
            /// than an empty map.
            /// </summary>
            public IDictionary<ClassificationCategory, IList<ClassificationType>> ValidIncomeClassifications { get; set; }
            /// <summary>
            /// This has the same shape as the income map, but for expense classifications. It is
            /// also null until set.
            /// </summary>
            public IDictionary<ClassificationCategory, IList<ClassificationType>> ValidExpensesClassifications { get; set; }
        }
    }


    /// <summary>
    /// Value class that represents a Measurement Unit with its code and description.
    /// 
    /// </summary>
    public class MeasurementUnit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementUnit"/> class.
        /// </summary>
        /// <param name="code">The code of the MeasurementUnit</param>
        /// <param name="description">The description of the MeasurementUnit.</param>
        private MeasurementUnit(uint code, string description)
        {
            // The constructor is private, so the seven static fields are the only instances and a
            // reference comparison identifies a unit. The lookup array is declared after those
            // fields. Static initializers run in text order, so moving the array above them would
            // fill it with nulls.
            this.Code = code;
            // ToString returns only the code, so Kila formats as "2", and GetValidCodes yields 1
            // to 7 in declaration order. GetAll hands out the private array itself. An element a
            // caller writes into it changes what GetValidCodes and every later GetAll return.
            this.Description = description;
        }

        /// <summary>Represents MeasurementUnit.Temaxia (id=1).</summary>
        /// <remarks>Επιτρεπόμενη όλα τα Κωδικοί Τύπου Παραστατικού - Ενότητες Α,Β.</remarks> 
        public static MeasurementUnit Temaxia = new MeasurementUnit((uint)1, "Τεμάχια");

        /// <summary>Represents MeasurementUnit.Kila (id=2).</summary>
        /// <remarks>Επιτρεπόμενη όλα τα Κωδικοί Τύπου Παραστατικού - Ενότητες Α,Β.</remarks> 
        public static MeasurementUnit Kila = new MeasurementUnit((uint)2, "Κιλά");

        /// <summary>Represents MeasurementUnit.Litra (id=3).</summary>
        /// <remarks>Επιτρεπόμενη όλα τα Κωδικοί Τύπου Παραστατικού - Ενότητες Α,Β.</remarks> 
        public static MeasurementUnit Litra = new MeasurementUnit((uint)3, "Λίτρα");

        /// <summary>Represents MeasurementUnit.Metra (id=4).</summary>
        /// <remarks>Επιτρεπόμενη όλα τα Κωδικοί Τύπου Παραστατικού - Ενότητες Α,Β.</remarks> 
        public static MeasurementUnit Metra = new MeasurementUnit((uint)4, "Μέτρα");

        /// <summary>Represents MeasurementUnit.TetragonikaMetra (id=5).</summary>
        /// <remarks>Επιτρεπόμενη όλα τα Κωδικοί Τύπου Παραστατικού - Ενότητες Α,Β.</remarks> 
        public static MeasurementUnit TetragonikaMetra = new MeasurementUnit((uint)5, "Τετραγωνικά Μέτρα");

        /// <summary>Represents MeasurementUnit.KyvikaMetra (id=6).</summary>
        /// <remarks>Επιτρεπόμενη όλα τα Κωδικοί Τύπου Παραστατικού - Ενότητες Α,Β.</remarks> 
        public static MeasurementUnit KyvikaMetra = new MeasurementUnit((uint)6, "Κυβικά Μέτρα");

        /// <summary>Represents MeasurementUnit.Temaxia_LoipesPeriptoseis (id=7).</summary>
        /// <remarks>Επιτρεπόμενη όλα τα Κωδικοί Τύπου Παραστατικού - Ενότητες Α,Β.</remarks> 
        public static MeasurementUnit Temaxia_LoipesPeriptoseis = new MeasurementUnit((uint)7, "Τεμάχια_Λοιπές Περιπτώσεις");


        /// <summary>
        /// Represents the combination of all MeasurementUnit instances.
        /// </summary>
        private static readonly MeasurementUnit[] measurementUnits =
        {
            Temaxia, Kila, Litra, Metra, TetragonikaMetra, KyvikaMetra, Temaxia_LoipesPeriptoseis
        };


        /// <summary>Gets the code of the MeasurementUnit.</summary>
        public uint Code { get; }

        /// <summary>Gets the description of the MeasurementUnit.</summary>
        public string Description { get; }


        /// <summary>Gets all MeasurementUnit instances.</summary>
        /// <returns>An enumerable for all MeasurementUnit instances.</returns>
        public static MeasurementUnit[] GetAll() => measurementUnits;

        /// <summary>Returns a <see cref="System.String" /> that represents this instance and is equal to Code.</summary>
        /// <returns>code</returns>
        public override string ToString() => Code.ToString();

        /// <summary>Gets all valid codes for the MeasurementUnit</summary>
        /// <returns>All valid codes</returns>
        public static uint[] GetValidCodes()
            => measurementUnits.Select(x => x.Code).ToArray();
    }

    /// <summary>
    /// Value class that represents a MovePurpose with its code and description.
    /// 
    /// </summary>
    public class MovePurpose
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MovePurpose"/> class.
        /// </summary>
        /// <param name="code">The code of the MovePurpose</param>
        /// <param name="description">The description of the MovePurpose.</param>
        private MovePurpose(uint code, string description)
        {
            // This uses the same closed-set pattern as MeasurementUnit: nineteen instances with
            // codes 1 to 19 in declaration order. The array is declared after them, so it holds
            // initialized instances.
            this.Code = code;
            // These codes overlap the numbers used by the other code lists, so a bare uint does
            // not say which list it came from. ToString gives only that number, for example Agora
            // formats as "9". GetValidCodes builds a new array on each call, but GetAll does not
            // copy.
            this.Description = description;
        }

        /// <summary>Gets the code of the MovePurpose.</summary>
        public uint Code { get; }

        /// <summary>Gets the description of the MovePurpose.</summary>
        public string Description { get; }

        /// <summary>Represents MovePurpose.Polisi (id=1).</summary>
        public static MovePurpose Polisi = new MovePurpose((uint)1, "Πώληση");

        /// <summary>Represents MovePurpose.PolisiGiaLogariasmoTriton (id=2).</summary>
        public static MovePurpose PolisiGiaLogariasmoTriton = new MovePurpose((uint)2, "Πώληση για Λογαριασμό Τρίτων");

        /// <summary>Represents MovePurpose.Deigmatismos (id=3).</summary>
        public static MovePurpose Deigmatismos = new MovePurpose((uint)3, "Δειγματισμός");

        /// <summary>Represents MovePurpose.Ekthesi (id=4).</summary>
        public static MovePurpose Ekthesi = new MovePurpose((uint)4, "Έκθεση");

        /// <summary>Represents MovePurpose.Epistrofi (id=5).</summary>
        public static MovePurpose Epistrofi = new MovePurpose((uint)5, "Επιστροφή");

        /// <summary>Represents MovePurpose.Fylaksi (id=6).</summary>
        public static MovePurpose Fylaksi = new MovePurpose((uint)6, "Φύλαξη");

        /// <summary>Represents MovePurpose.EpeksergasiaSynarmologisi (id=7).</summary>
        public static MovePurpose EpeksergasiaSynarmologisi = new MovePurpose((uint)7, "Επεξεργασία Συναρμολόγηση");

        /// <summary>Represents MovePurpose.MetaksiEgkatastaseonOntotitas (id=8).</summary>
        public static MovePurpose MetaksiEgkatastaseonOntotitas = new MovePurpose((uint)8, "Μεταξύ Εγκαταστάσεων Οντότητας");

        /// <summary>Represents MovePurpose.Agora (id=9).</summary>
        public static MovePurpose Agora = new MovePurpose((uint)9, "Αγορά");

        /// <summary>Represents MovePurpose.EfodiasmosPloionKaiAeroskafon (id=10).</summary>
        public static MovePurpose EfodiasmosPloionKaiAeroskafon = new MovePurpose((uint)10, "Εφοδιασμός πλοίων και αεροσκαφών");

        /// <summary>Represents MovePurpose.DoreanDiathesi (id=11).</summary>
        public static MovePurpose DoreanDiathesi = new MovePurpose((uint)11, "Δωρεάν διάθεση");

        /// <summary>Represents MovePurpose.Eggyisi (id=12).</summary>
        public static MovePurpose Eggyisi = new MovePurpose((uint)12, "Εγγύηση");

        /// <summary>Represents MovePurpose.Xrhsidaneismos (id=13).</summary>
        public static MovePurpose Xrhsidaneismos = new MovePurpose((uint)13, "Χρησιδανεισμός");

        /// <summary>Represents MovePurpose.ApothikefsiSeTritous (id=14).</summary>
        public static MovePurpose ApothikefsiSeTritous = new MovePurpose((uint)14, "Αποθήκευση σε Τρίτους");

        /// <summary>Represents MovePurpose.EpistrofiApoFylaxi (id=15).</summary>
        public static MovePurpose EpistrofiApoFylaxi = new MovePurpose((uint)15, "Επιστροφή από Φύλαξη");

        /// <summary>Represents MovePurpose.Anakyklosi (id=16).</summary>
        public static MovePurpose Anakyklosi = new MovePurpose((uint)16, "Ανακύκλωση");

        /// <summary>Represents MovePurpose.KatastrofiAxristouYlikou (id=17).</summary>
        public static MovePurpose KatastrofiAxristouYlikou = new MovePurpose((uint)17, "Καταστροφή άχρηστου υλικού");

        /// <summary>Represents MovePurpose.DiakinisiPagion_Endodiakinisi (id=18).</summary>
        public static MovePurpose DiakinisiPagion_Endodiakinisi = new MovePurpose((uint)18, "Διακίνηση Παγίων (Ενδοδιακίνηση)");

        /// <summary>Represents MovePurpose.LoipesDiakiniseis (id=19).</summary>
        public static MovePurpose LoipesDiakiniseis = new MovePurpose((uint)19, "Λοιπές Διακινήσεις");


        /// <summary>
        /// Represents the combination of all MovePurpose instances.
        /// </summary>
        private static readonly MovePurpose[] movePurposes =
        {
            Polisi, PolisiGiaLogariasmoTriton, Deigmatismos, Ekthesi, Epistrofi, Fylaksi, EpeksergasiaSynarmologisi, MetaksiEgkatastaseonOntotitas,
            Agora, EfodiasmosPloionKaiAeroskafon, DoreanDiathesi, Eggyisi, Xrhsidaneismos, ApothikefsiSeTritous, EpistrofiApoFylaxi, Anakyklosi,
            KatastrofiAxristouYlikou, DiakinisiPagion_Endodiakinisi, LoipesDiakiniseis
        };


        /// <summary>Gets all MovePurpose instances.</summary>
        /// <returns>An enumerable for all MovePurposes instances.</returns>
        public static MovePurpose[] GetAll() => movePurposes;

        /// <summary>Returns a <see cref="System.String" /> that represents this instance and is equal to Code.</summary>
        /// <returns>code</returns>
        public override string ToString() => Code.ToString();

        /// <summary>Gets all valid codes for the MovePurpose</summary>
        /// <returns>All valid codes</returns>
        public static uint[] GetValidCodes()
            => movePurposes.Select(x => x.Code).ToArray();
    }


    /// <summary>
    /// Value class that represents a PaymentMethod with its code and description.    
    /// </summary>
    public class PaymentMethodType
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentMethodType"/> class.
        /// </summary>
        /// <param name="code">The code of the PaymentMethod</param>
        /// <param name="descr">The description of the PaymentMethod.</param>
        private PaymentMethodType(uint code, string descr)
        {
            // There are seven instances with codes 1 to 7. The lookup array must stay below the
            // fields for the same static initialization order reason as in MeasurementUnit.
            this.Code = code;
            // The parameter is named descr here but is stored in Description, as in the other
            // lists. ToString yields the code, so POS_ePOS formats as "7".
            this.Description = descr;
        }

        /// <summary>Gets the code of the PaymentMethod.</summary>
        public uint Code { get; }

        /// <summary>Gets the description of the PaymentMethod.</summary>
        public string Description { get; }


        /// <summary>Represents PaymentMethod.EpagLogariasmosPliromonImedapis (id=1).</summary>
        public static PaymentMethodType EpagLogariasmosPliromonImedapis = new PaymentMethodType((uint)1, "Επαγ. Λογαριασμός Πληρωμών Ημεδαπής");

        /// <summary>Represents PaymentMethod.EpagLogariasmosPliromonAllodapis (id=2).</summary>
        public static PaymentMethodType EpagLogariasmosPliromonAllodapis = new PaymentMethodType((uint)2, "Επαγ. Λογαριασμός Πληρωμών Αλλοδαπής");

        /// <summary>Represents PaymentMethod.Metrita (id=3).</summary>
        public static PaymentMethodType Metrita = new PaymentMethodType((uint)3, "Μετρητά");

        /// <summary>Represents PaymentMethod.Epitagi (id=4).</summary>
        public static PaymentMethodType Epitagi = new PaymentMethodType((uint)4, "Επιταγή");

        /// <summary>Represents PaymentMethod.EpiPistosi (id=5).</summary>
        public static PaymentMethodType EpiPistosi = new PaymentMethodType((uint)5, "Επί Πιστώσει");

        /// <summary>Represents PaymentMethod.WebBanking (id=6).</summary>
        public static PaymentMethodType WebBanking = new PaymentMethodType((uint)6, "Web Banking");

        /// <summary>Represents PaymentMethod.POS_ePOS (id=7).</summary>
        public static PaymentMethodType POS_ePOS = new PaymentMethodType((uint)7, "POS / e-POS");


        /// <summary>
        /// Represents the combination of all PaymentMethodType instances.
        /// </summary>
        private static readonly PaymentMethodType[] paymentMethodTypes =
        {
            EpagLogariasmosPliromonImedapis, EpagLogariasmosPliromonAllodapis, Metrita, Epitagi, EpiPistosi, WebBanking, POS_ePOS
        };


        /// <summary>Gets all PaymentMethodType instances.</summary>
        /// <returns>An enumerable for all PaymentMethodType instances.</returns>
        public static PaymentMethodType[] GetAll() => paymentMethodTypes;

        /// <summary>Returns a <see cref="System.String" /> that represents this instance and is equal to Code.</summary>
        /// <returns>code</returns>
        public override string ToString() => Code.ToString();

        /// <summary>Gets all valid codes for the PaymentMethodType</summary>
        /// <returns>All valid codes</returns>
        public static uint[] GetValidCodes()
            => paymentMethodTypes.Select(x => x.Code).ToArray();
    }



    /// <summary>
    /// Value class that represents a RecType.      
    /// </summary>
    public class RecType
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RecType"/> class.
        /// </summary>
        /// <param name="code">The code of the RecType</param>
        /// <param name="description">The description of the RecType.</param>
        private RecType(uint code, string description)
        {
            // Unlike the lists above, the RecType fields are readonly and ToString is not
            // overridden. Formatting an instance therefore gives the type name, not its code, so
            // read Code explicitly.
            this.Code = code;
            // GetValidCodes here returns a lazy query over the array rather than a new array. It
            // is re-evaluated on each enumeration and reflects any element written into the array
            // that GetAll returns.
            this.Description = description;
        }

        /// <summary>Gets the code of the RecType.</summary>
        public uint Code { get; }

        /// <summary>Gets the description of the RecType.</summary>
        public string Description { get; }


        /// <summary>
        /// Represents RecType with id=1
        /// </summary>
        public static readonly RecType RecType1 = new RecType(1, "Ειδική Γραμμή Παρακρατούμενων Φόρων");


        /// <summary>
        /// Represents RecType with id=2
        /// </summary>
        public static readonly RecType RecType2 = new RecType(2, "Γραμμή Τέλους με Φ.Π.Α.");


        /// <summary>
        /// Represents RecType with id=3
        /// </summary>
        public static readonly RecType RecType3 = new RecType(3, "Γραμμή Λοιπών Φόρων με Φ.Π.Α.");


        /// <summary>
        /// Represents RecType with id=4
        /// </summary>
        public static readonly RecType RecType4 = new RecType(4, "Ειδική Γραμμή Χαρτοσήμου");


        /// <summary>
        /// Represents RecType with id=5
        /// </summary>
        public static readonly RecType RecType5 = new RecType(5, "Ειδική Γραμμή Κρατήσεων");


        /// <summary>
        /// Represents RecType with id=6
        /// </summary>
        public static readonly RecType RecType6 = new RecType(6, "Δωροεπιταγή");


        /// <summary>
        /// Represents RecType with id=7
        /// </summary>
        public static readonly RecType RecType7 = new RecType(7, "Αρνητικό πρόσημο αξιών");


        /// <summary>
        /// Represents the combination of all RecType instances.
        /// </summary>
        private static readonly RecType[] recTypes =
        {
            RecType1, RecType2, RecType3, RecType4, RecType5, RecType6, RecType7
        };


        /// <summary>Gets all RecType instances.</summary>
        /// <returns>An enumerable for all RecType instances.</returns>
        public static RecType[] GetAll() => recTypes;

        /// <summary>Gets all valid codes for all RecType.</summary>
        /// <returns>All valid codes</returns>
        public static IEnumerable<uint> GetValidCodes()
            => recTypes.Select(x => x.Code);
    }
}
