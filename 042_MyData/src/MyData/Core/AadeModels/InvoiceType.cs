/*
 * Builds the fixed catalogue of InvoiceType instances once. Each static field gets a Code string,
 * a display Name, some flags, and one or two tables that map each allowed ClassificationCategory
 * to the ClassificationType values usable under it. Income-side entries fill
 * ValidIncomeClassifications and expense-side entries fill ValidExpensesClassifications. Several
 * entries take one or both tables from GetAllIncomeClassificationsCombos or
 * GetAllExpensesClassificationsCombos instead. The last step gathers every instance into the
 * invoiceTypes array in creation order. Nothing here checks an invoice: the tables are data for
 * whatever reads these fields, and any flag left out of an initializer keeps the
 * InvoiceTypeCreateParams default.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using MyData.Core.Helpers;


namespace MyData.Core.AadeModels
{

    public partial class InvoiceType
    {

        /// <summary>
        /// The runtime runs this once, before the first use of any static member or the first
        /// instance, and holds other threads back until it finishes, so callers only ever see the
        /// fields fully assigned. If any InvoiceType constructor, helper call or dictionary
        /// initializer throws, type initialisation fails with a TypeInitializationException, and
        /// later accesses keep failing. One way to cause that is writing the same
        /// ClassificationCategory key twice in one table, because collection initializers call
        /// Dictionary.Add, which rejects a duplicate key.
        /// </summary>
        static InvoiceType(){
                    // Code "1.1" turns on ValidForEU and ValidForOutsideEU and leaves
                    // ValidForDomestic at its default. Categories 1_1 to 1_5 each get a narrow
                    // list, and 1_8 and 1_9 each hold the union of every other list in this table,
                    // 1_95 included. E3_596 and E3_597, for instance, reach that union only
                    // through 1_95. The union has 15 values: three E3_561, eight from 1_5,
                    // E3_880_001, E3_596, E3_597 and NULL_E3. A value added to one narrow category
                    // must also go into 1_8 and 1_9, or the unions stop matching.
                    TimologioPolisis = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Τιμολόγιο Πώλησης",
            Code = "1.1",
            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                {ClassificationCategory.category1_1, new List<ClassificationType>{ ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_007 }},
                { ClassificationCategory.category1_2, new List<ClassificationType>{ ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_007 }},
                { ClassificationCategory.category1_3, new List<ClassificationType>{ ClassificationType.E3_561_001, ClassificationType.E3_561_007 }},
                { ClassificationCategory.category1_4, new List<ClassificationType>{ ClassificationType.E3_880_001 }},
                { ClassificationCategory.category1_5, new List<ClassificationType>{ ClassificationType.E3_562,ClassificationType.E3_563, ClassificationType.E3_564, ClassificationType.E3_565, ClassificationType.E3_566, ClassificationType.E3_567, ClassificationType.E3_568, ClassificationType.E3_570  }},
                {ClassificationCategory.category1_8, new List<ClassificationType> { ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_007, ClassificationType.E3_562, ClassificationType.E3_563, ClassificationType.E3_564, ClassificationType.E3_565, ClassificationType.E3_566, ClassificationType.E3_567, ClassificationType.E3_568, ClassificationType.E3_570, ClassificationType.E3_596, ClassificationType.E3_597, ClassificationType.E3_880_001, ClassificationType.NULL_E3 }},
                {ClassificationCategory.category1_9, new List<ClassificationType> { ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_007, ClassificationType.E3_562, ClassificationType.E3_563, ClassificationType.E3_564, ClassificationType.E3_565, ClassificationType.E3_566, ClassificationType.E3_567, ClassificationType.E3_568, ClassificationType.E3_570, ClassificationType.E3_596, ClassificationType.E3_597, ClassificationType.E3_880_001, ClassificationType.NULL_E3 }},
                {ClassificationCategory.category1_95,new List<ClassificationType>{ClassificationType.E3_596, ClassificationType.E3_597, ClassificationType.NULL_E3 }},
            }
        });
        // Code "1.2" turns ValidForDomestic off and ValidForEU on, and leaves ValidForOutsideEU at
        // its default. Goods categories 1_1 to 1_3 all take the single value E3_561_005, where
        // "1.1" lists E3_561_001, _002 and _007, and 1_4 moves from E3_880_001 to E3_880_003.
        // Category 1_95 allows only NULL_E3, so the 1_8 and 1_9 unions shrink to five values:
        // E3_561_005, E3_562, E3_570, E3_880_003 and NULL_E3.
        TimologioPolisis_EndokoinotikesParadoseis = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Τιμολόγιο Πώλησης / Ενδοκοινοτικές Παραδόσεις",
            Code = "1.2",
            ValidForDomestic = false,
            ValidForEU = true,
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                {ClassificationCategory.category1_1, new List<ClassificationType> {ClassificationType.E3_561_005}},
                { ClassificationCategory.category1_2, new List<ClassificationType> {ClassificationType.E3_561_005}},
                { ClassificationCategory.category1_3, new List<ClassificationType> {ClassificationType.E3_561_005}},
                { ClassificationCategory.category1_4, new List<ClassificationType> {ClassificationType.E3_880_003}},
                { ClassificationCategory.category1_5, new List<ClassificationType> {ClassificationType.E3_562, ClassificationType.E3_570}},
                { ClassificationCategory.category1_8, new List<ClassificationType> {  ClassificationType.E3_561_005, ClassificationType.E3_562, ClassificationType.E3_570, ClassificationType.E3_880_003, ClassificationType.NULL_E3}},
                { ClassificationCategory.category1_9, new List<ClassificationType> {  ClassificationType.E3_561_005, ClassificationType.E3_562, ClassificationType.E3_570, ClassificationType.E3_880_003, ClassificationType.NULL_E3}},
                { ClassificationCategory.category1_95, new List<ClassificationType> {  ClassificationType.NULL_E3}},
            }
        });
        // Code "1.3" is the only sales type valid solely outside the EU: domestic and EU are both
        // false. It is also the only sales invoice here that lists category1_7, and that category
        // holds E3_881_004, which the 1_8 and 1_9 unions also list. If 1_7 is changed, recheck
        // those two lists so the unions still cover it.
        TimologioPolisis_ParadoseisTritonXoron = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Τιμολόγιο Πώλησης / Παραδόσεις Τρίτων Χωρών",
            Code = "1.3",
            ValidForDomestic = false,
            ValidForEU = false,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                {ClassificationCategory.category1_1, new List<ClassificationType> {ClassificationType.E3_561_006}},
                { ClassificationCategory.category1_2, new List<ClassificationType> {ClassificationType.E3_561_006}},
                { ClassificationCategory.category1_3, new List<ClassificationType> {ClassificationType.E3_561_006}},
                { ClassificationCategory.category1_4, new List<ClassificationType> {ClassificationType.E3_880_004}},
                { ClassificationCategory.category1_5, new List<ClassificationType> {ClassificationType.E3_562, ClassificationType.E3_570}},
                { ClassificationCategory.category1_7, new List<ClassificationType> {ClassificationType.E3_881_004}},
                { ClassificationCategory.category1_8, new List<ClassificationType> { ClassificationType.E3_561_006, ClassificationType.E3_562, ClassificationType.E3_570, ClassificationType.E3_880_004,ClassificationType.E3_881_004, ClassificationType.NULL_E3}},
                { ClassificationCategory.category1_9, new List<ClassificationType> { ClassificationType.E3_561_006, ClassificationType.E3_562, ClassificationType.E3_570, ClassificationType.E3_880_004,ClassificationType.E3_881_004, ClassificationType.NULL_E3}},
                { ClassificationCategory.category1_95, new List<ClassificationType> {  ClassificationType.NULL_E3}},
            }
        });
        // Code "1.4" accepts only category1_7, with E3_881_001 or E3_881_003, and category1_95
        // with NULL_E3. No 1_8 or 1_9 key is declared, so unlike "1.1" to "1.3" this table has no
        // union lists to keep in step. ValidForDomestic is not set and keeps the parameter
        // default, while both foreign flags are on.
        TimologioPolisis_PolisiGiaLogariasmoTriton = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Τιμολόγιο Πώλησης / Πώληση για Λογαριασμό Τρίτων",
            Code = "1.4",
            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                {ClassificationCategory.category1_7, new List<ClassificationType> { ClassificationType.E3_881_001, ClassificationType.E3_881_003}},
                {ClassificationCategory.category1_95,new List<ClassificationType>{ClassificationType.NULL_E3}}
            }
        });
        // Code "1.5" sets both foreign flags to false. Its table has no category1_5, category1_7
        // or category1_95 key, so NULL_E3 appears nowhere in it. The 1_8 and 1_9 unions therefore
        // hold six values: the three E3_561 codes from 1_1 and 1_2 plus the three E3_880 codes
        // from 1_4. Category 1_3 adds nothing, because both of its values are already under 1_1.
        // The 1_4 list names E3_880_001, _003 and _004 together, where "1.1", "1.2" and "1.3" take
        // one each.
        TimologioPolisis_EkkatharisiPoliseonTriton_AmoiviApoPoliseisTriton = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Τιμολόγιο Πώλησης / Εκκαθάριση Πωλήσεων Τρίτων - Αμοιβή από Πωλήσεις Τρίτων",
            Code = "1.5",
            ValidForEU = false,
            ValidForOutsideEU = false,
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                {ClassificationCategory.category1_1, new List<ClassificationType> {ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_007}},
                { ClassificationCategory.category1_2, new List<ClassificationType> {ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_007}},
                { ClassificationCategory.category1_3, new List<ClassificationType> {ClassificationType.E3_561_001, ClassificationType.E3_561_007}},
                { ClassificationCategory.category1_4, new List<ClassificationType> {ClassificationType.E3_880_001, ClassificationType.E3_880_003, ClassificationType.E3_880_004}},
                { ClassificationCategory.category1_8, new List<ClassificationType> {ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_007, ClassificationType.E3_880_001, ClassificationType.E3_880_003, ClassificationType.E3_880_004}},
                { ClassificationCategory.category1_9, new List<ClassificationType> {ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_007, ClassificationType.E3_880_001, ClassificationType.E3_880_003, ClassificationType.E3_880_004 }},
            }
        });
        // Code "1.6" gets its whole income table from GetAllIncomeClassificationsCombos instead of
        // a hand-written dictionary. Whatever that helper yields decides what is allowed, and a
        // change to it changes every entry that calls it. No expense table is set. The helper runs
        // during this static construction, so any InvoiceType static field it read that is
        // assigned later in this constructor would still be null at that moment.
        TimologioPolisis_SimpliromatikoParastatiko = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Τιμολόγιο Πώλησης / Συμπληρωματικό Παραστατικό",
            Code = "1.6",
            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = GetAllIncomeClassificationsCombos()
        });
        // Code "2.1" sets none of ValidForDomestic, ValidForEU or ValidForOutsideEU, so all three
        // come from the parameter defaults; "17.5" is the only other entry that sets none of them.
        // The table has no goods categories 1_1, 1_2 or 1_4. Category 1_3 takes E3_561_001 or
        // E3_561_007, and 1_5 takes the eight values from E3_562 to E3_570 as listed. The 11-value
        // 1_8 and 1_9 unions are those ten plus NULL_E3 from 1_95.
        TimologioParoxisYpiresion = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Τιμολόγιο Παροχής Υπηρεσιών",
            Code = "2.1",
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category1_3, new List<ClassificationType> { ClassificationType.E3_561_001, ClassificationType.E3_561_007}},
                { ClassificationCategory.category1_5, new List<ClassificationType>{ ClassificationType.E3_562,ClassificationType.E3_563, ClassificationType.E3_564, ClassificationType.E3_565, ClassificationType.E3_566, ClassificationType.E3_567, ClassificationType.E3_568, ClassificationType.E3_570  }},
                { ClassificationCategory.category1_8, new List<ClassificationType> { ClassificationType.E3_561_001, ClassificationType.E3_561_007, ClassificationType.E3_562, ClassificationType.E3_563, ClassificationType.E3_564, ClassificationType.E3_565, ClassificationType.E3_566, ClassificationType.E3_567, ClassificationType.E3_568, ClassificationType.E3_570, ClassificationType.NULL_E3, }},
                { ClassificationCategory.category1_9, new List<ClassificationType> { ClassificationType.E3_561_001,ClassificationType.E3_561_007, ClassificationType.E3_562, ClassificationType.E3_563, ClassificationType.E3_564, ClassificationType.E3_565, ClassificationType.E3_566, ClassificationType.E3_567, ClassificationType.E3_568, ClassificationType.E3_570, ClassificationType.NULL_E3, }},
                {ClassificationCategory.category1_95,new List<ClassificationType>{ClassificationType.NULL_E3}},
            }
        });
        // Code "2.2" sets all three location flags explicitly, and only ValidForEU is true. Its
        // 1_3 list swaps E3_561_001 for E3_561_005 and keeps E3_561_007, and 1_5 narrows to E3_562
        // and E3_570. The 1_8 and 1_9 unions are those four values plus NULL_E3, five in all. This
        // differs from "1.2", whose 1_3 drops E3_561_007 as well and lists only E3_561_005.
        TimologioParoxis_EndokoinotikiParoxiYpiresion = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Τιμολόγιο Παροχής / Ενδοκοινοτική Παροχή Υπηρεσιών",
            Code = "2.2",
            ValidForDomestic = false,
            ValidForEU = true,
            ValidForOutsideEU = false,
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category1_3, new List<ClassificationType> {ClassificationType.E3_561_005, ClassificationType.E3_561_007}},
                { ClassificationCategory.category1_5, new List<ClassificationType> { ClassificationType.E3_562,  ClassificationType.E3_570}},
                { ClassificationCategory.category1_8, new List<ClassificationType> { ClassificationType.E3_561_005, ClassificationType.E3_561_007, ClassificationType.E3_562, ClassificationType.E3_570, ClassificationType.NULL_E3, }},
                { ClassificationCategory.category1_9, new List<ClassificationType> { ClassificationType.E3_561_005,ClassificationType.E3_561_007, ClassificationType.E3_562,  ClassificationType.E3_570, ClassificationType.NULL_E3, }},
                {ClassificationCategory.category1_95,new List<ClassificationType>{ClassificationType.NULL_E3}},
            }
        });
        // Code "2.3" is the only entry with a ValidIncomeClassifications table that sets MeIssuer
        // to true, and it allows only the outside-EU location. Category 1_3 takes the single value
        // E3_561_006, the code "1.3" also uses under 1_1 to 1_3. The 1_8 and 1_9 unions therefore
        // reduce to four values: E3_561_006, E3_562, E3_570 and NULL_E3. MeCounterpart is not set
        // here.
        TimologioParoxis_ParoxiYpiresionSeLiptiTritisXoras = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Τιμολόγιο Παροχής / Παροχή Υπηρεσιών σε λήπτη Τρίτης Χώρας",
            Code = "2.3",
            MeIssuer = true,
            ValidForDomestic = false,
            ValidForEU = false,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category1_3, new List<ClassificationType> {ClassificationType.E3_561_006}},
                { ClassificationCategory.category1_5, new List<ClassificationType> { ClassificationType.E3_562, ClassificationType.E3_570}},
                { ClassificationCategory.category1_8, new List<ClassificationType> { ClassificationType.E3_561_006, ClassificationType.E3_562, ClassificationType.E3_570, ClassificationType.NULL_E3}},
                { ClassificationCategory.category1_9, new List<ClassificationType> {  ClassificationType.E3_561_006,ClassificationType.E3_562, ClassificationType.E3_570, ClassificationType.NULL_E3, }},
                { ClassificationCategory.category1_95, new List<ClassificationType>{ClassificationType.NULL_E3}},
            }
        });
        // Code "2.4" has the same flags as "1.6" and also takes its income table from
        // GetAllIncomeClassificationsCombos, with no expense table. Because the two share that
        // source, giving "2.4" a narrower set than "1.6" means replacing the call with a
        // hand-written dictionary, as "2.1" has, rather than editing the helper.
        TimologioParoxisYpiresion_SimpliromatikoParastatiko = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Τιμολόγιο Παροχής / Συμπληρωματικό Παραστατικό",
            Code = "2.4",
            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = GetAllIncomeClassificationsCombos()
        });
        // Code "3.1" is the first entry with only an expense table. It sets MeIssuer true and
        // MeCounterpart false, the reverse of every "13.x", "14.x", "15.1" and "16.1" entry.
        // Categories 2_1 to 2_5 and 2_7 (2_6 is not keyed) carry narrow lists. Their union plus
        // NULL_E3 from 2_95 is repeated under 2_10 and 2_11, 17 values each. Category category_vat
        // holds VAT_361 to VAT_366, the same six every hand-written expense table here carries.
        TitlosKtisis_MiYpoxreosEkdotis = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Τίτλος Κτήσης (μη υπόχρεος Εκδότης)",
            Code = "3.1",
            MeIssuer = true,
            MeCounterpart = false,
            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_1, new List<ClassificationType> { ClassificationType.E3_102_001, ClassificationType.E3_102_003}},
                { ClassificationCategory.category2_2, new List<ClassificationType> { ClassificationType.E3_202_001, ClassificationType.E3_302_001, ClassificationType.E3_313_001}},
                { ClassificationCategory.category2_3, new List<ClassificationType> { ClassificationType.E3_585_004, ClassificationType.E3_585_009, ClassificationType.E3_585_010, ClassificationType.E3_585_016}},
                { ClassificationCategory.category2_4, new List<ClassificationType> { ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_008, ClassificationType.E3_585_009, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586, }},
                { ClassificationCategory.category2_5, new List<ClassificationType> { ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_008, ClassificationType.E3_585_009, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586, }},
                { ClassificationCategory.category2_7, new List<ClassificationType> { ClassificationType.E3_882_001, ClassificationType.E3_883_001}},
                { ClassificationCategory.category2_10, new List<ClassificationType> { ClassificationType.E3_102_001, ClassificationType.E3_102_003, ClassificationType.E3_202_001, ClassificationType.E3_302_001, ClassificationType.E3_313_001, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_008, ClassificationType.E3_585_009, ClassificationType.E3_585_010, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586, ClassificationType.E3_882_001, ClassificationType.E3_883_001, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_11, new List<ClassificationType> { ClassificationType.E3_102_001, ClassificationType.E3_102_003, ClassificationType.E3_202_001, ClassificationType.E3_302_001, ClassificationType.E3_313_001, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_008, ClassificationType.E3_585_009, ClassificationType.E3_585_010, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586, ClassificationType.E3_882_001, ClassificationType.E3_883_001, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            }
        });
        // Code "3.2" keeps the flags of "3.1" and extends its table: E3_585_001 joins 2_3, and
        // E3_585_001 and E3_585_002 join 2_4 and 2_5. The 2_10 and 2_11 unions grow from 17 to 19
        // values. A further change to one narrow list has to be copied into both unions here. If
        // it should hold for both entries, it also has to be made in "3.1", since the two tables
        // are written out separately.
        TitlosKtisis_ArnisiEkdosisApoYpoxreoEkdoti = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Τίτλος Κτήσης (άρνηση έκδοσης από υπόχρεο Εκδότη)",
            Code = "3.2",
            MeIssuer = true,
            MeCounterpart = false,
            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_1, new List<ClassificationType> { ClassificationType.E3_102_001, ClassificationType.E3_102_003}},
                { ClassificationCategory.category2_2, new List<ClassificationType> { ClassificationType.E3_202_001, ClassificationType.E3_302_001, ClassificationType.E3_313_001}},
                { ClassificationCategory.category2_3, new List<ClassificationType> { ClassificationType.E3_585_001, ClassificationType.E3_585_004, ClassificationType.E3_585_009, ClassificationType.E3_585_010, ClassificationType.E3_585_016}},
                { ClassificationCategory.category2_4, new List<ClassificationType> { ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_008, ClassificationType.E3_585_009, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586, }},
                { ClassificationCategory.category2_5, new List<ClassificationType> { ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_008, ClassificationType.E3_585_009, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586, }},
                { ClassificationCategory.category2_7, new List<ClassificationType> { ClassificationType.E3_882_001, ClassificationType.E3_883_001}},
                {ClassificationCategory.category2_10, new List<ClassificationType>{ClassificationType.E3_102_001,  ClassificationType.E3_102_003,  ClassificationType.E3_202_001, ClassificationType.E3_302_001, ClassificationType.E3_313_001, ClassificationType.E3_585_001, ClassificationType.E3_585_002 ,ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_008, ClassificationType.E3_585_009, ClassificationType.E3_585_010, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586, ClassificationType.E3_882_001, ClassificationType.E3_883_001, ClassificationType.NULL_E3 }},
                { ClassificationCategory.category2_11, new List<ClassificationType> { ClassificationType.E3_102_001, ClassificationType.E3_102_003, ClassificationType.E3_202_001, ClassificationType.E3_302_001, ClassificationType.E3_313_001, ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_008, ClassificationType.E3_585_009, ClassificationType.E3_585_010, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586, ClassificationType.E3_882_001, ClassificationType.E3_883_001, ClassificationType.NULL_E3 }},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3 }},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},

            }
        });    
        // Code "5.1" takes both tables from the helpers, so one entry carries income and expense
        // classifications at once. The other entries built this way are "8.4", "8.5", "8.6" and
        // "9.3"; no hand-written dictionary in this constructor fills both tables.
        // ValidForDomestic, MeIssuer, MeCounterpart and every Has flag are left at their parameter
        // defaults.
        PistotikoTimologio_Sysxetizomeno = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Πιστωτικό Τιμολόγιο / Συσχετιζόμενο",
            Code = "5.1",

            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = GetAllIncomeClassificationsCombos(),
            ValidExpensesClassifications = GetAllExpensesClassificationsCombos(),
        });
        // Code "5.2" has the widest hand-written income table apart from "17.3". Goods categories
        // 1_1 to 1_3 all take the five E3_561 values _001, _002, _005, _006 and _007. Category 1_4
        // takes three E3_880 values, 1_5 eight values and 1_7 three E3_881 values. Adding 5 + 3 +
        // 8 + 3 and then NULL_E3 from 1_95 gives the 20 entries that 1_8 and 1_9 each hold.
        PistotikoTimologio_MiSysxetizomeno = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Πιστωτικό Τιμολόγιο / Μη Συσχετιζόμενο",
            Code = "5.2",

            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category1_1, new List<ClassificationType> { ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_005, ClassificationType.E3_561_006,ClassificationType.E3_561_007}},
                { ClassificationCategory.category1_2, new List<ClassificationType> { ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_005, ClassificationType.E3_561_006,ClassificationType.E3_561_007 }},
                { ClassificationCategory.category1_3, new List<ClassificationType> { ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_005, ClassificationType.E3_561_006,ClassificationType.E3_561_007 }},
                { ClassificationCategory.category1_4, new List<ClassificationType> {  ClassificationType.E3_880_001, ClassificationType.E3_880_003, ClassificationType.E3_880_004}},
                { ClassificationCategory.category1_5, new List<ClassificationType> { ClassificationType.E3_562, ClassificationType.E3_563, ClassificationType.E3_564, ClassificationType.E3_565, ClassificationType.E3_566, ClassificationType.E3_567, ClassificationType.E3_568, ClassificationType.E3_570 }},
                { ClassificationCategory.category1_7, new List<ClassificationType> { ClassificationType.E3_881_001, ClassificationType.E3_881_003, ClassificationType.E3_881_004 }},
                { ClassificationCategory.category1_8, new List<ClassificationType> { ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_005, ClassificationType.E3_561_006, ClassificationType.E3_561_007, ClassificationType.E3_562, ClassificationType.E3_563, ClassificationType.E3_564, ClassificationType.E3_565, ClassificationType.E3_566, ClassificationType.E3_567, ClassificationType.E3_568, ClassificationType.E3_570, ClassificationType.E3_880_001, ClassificationType.E3_880_003, ClassificationType.E3_880_004,ClassificationType.E3_881_001, ClassificationType.E3_881_003, ClassificationType.E3_881_004, ClassificationType.NULL_E3}},
                { ClassificationCategory.category1_9, new List<ClassificationType> { ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_005, ClassificationType.E3_561_006, ClassificationType.E3_561_007, ClassificationType.E3_562, ClassificationType.E3_563, ClassificationType.E3_564, ClassificationType.E3_565, ClassificationType.E3_566, ClassificationType.E3_567, ClassificationType.E3_568, ClassificationType.E3_570, ClassificationType.E3_880_001, ClassificationType.E3_880_003, ClassificationType.E3_880_004,ClassificationType.E3_881_001, ClassificationType.E3_881_003, ClassificationType.E3_881_004, ClassificationType.NULL_E3}},
                {ClassificationCategory.category1_95,new List<ClassificationType>{ClassificationType.NULL_E3}},
            }
        });
        // Code "6.1" sets CanRemoveCounterpart and turns off both foreign flags. Its only category
        // is 1_6, with the single value E3_595. It declares no 1_8, 1_9 or 1_95 key, so NULL_E3
        // appears nowhere in the table. category1_6 is keyed only here and in "6.2", and E3_595
        // otherwise appears only in the "17.3" lists.
        StoixeioAytoparadosis = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Στοιχείο Αυτοπαράδοσης",
            Code = "6.1",
            CanRemoveCounterpart= true,

            ValidForEU = false,
            ValidForOutsideEU = false,
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category1_6, new List<ClassificationType> { ClassificationType.E3_595}},
            }
        });
        // Code "6.2" matches "6.1" in every field except Name and Code, so the two have to be kept
        // in step when either changes, unless they are meant to diverge. With CanRemoveCounterpart
        // set and HasCounterpart not given, whether a counterpart is expected at all falls to the
        // parameter default.
        StoixeioIdioxrisimopoiisis = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Στοιχείο Ιδιοχρησιμοποίησης",
            Code = "6.2",
            CanRemoveCounterpart = true,

            ValidForEU = false,
            ValidForOutsideEU = false,
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category1_6, new List<ClassificationType> { ClassificationType.E3_595}},
            }
        });
        // Code "7.1" follows "1.1" for goods categories 1_1 to 1_3. It narrows 1_5 to E3_562 and
        // E3_570, widens 1_4 to the three E3_880 values "1.5" uses, and keeps only NULL_E3 under
        // 1_95, so E3_596 and E3_597 do not appear. The 1_8 and 1_9 unions hold nine values: three
        // E3_561, two from 1_5, three E3_880 and NULL_E3.
        SymvolaioEsodo = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Συμβόλαιο - Έσοδο",
            Code = "7.1",

            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                {ClassificationCategory.category1_1, new List<ClassificationType> { ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_007}},
                { ClassificationCategory.category1_2, new List<ClassificationType> { ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_007}},
                { ClassificationCategory.category1_3, new List<ClassificationType> { ClassificationType.E3_561_001,   ClassificationType.E3_561_007}},
                { ClassificationCategory.category1_4, new List<ClassificationType> { ClassificationType.E3_880_001, ClassificationType.E3_880_003, ClassificationType.E3_880_004}},
                { ClassificationCategory.category1_5, new List<ClassificationType> { ClassificationType.E3_562, ClassificationType.E3_570 }},
                { ClassificationCategory.category1_8, new List<ClassificationType> { ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_007,  ClassificationType.E3_562, ClassificationType.E3_570, ClassificationType.E3_880_001, ClassificationType.E3_880_003, ClassificationType.E3_880_004, ClassificationType.NULL_E3 }},
                { ClassificationCategory.category1_9, new List<ClassificationType> { ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_007,  ClassificationType.E3_562, ClassificationType.E3_570, ClassificationType.E3_880_001, ClassificationType.E3_880_003, ClassificationType.E3_880_004, ClassificationType.NULL_E3 }},
                {ClassificationCategory.category1_95,new List<ClassificationType>{ClassificationType.NULL_E3}},
            }
        });
        // Code "8.1" allows one value, E3_562, under 1_5 and under both unions 1_8 and 1_9. There
        // is no 1_95 key, so unlike most income tables here its unions contain no NULL_E3. "1.5"
        // is the only other entry whose 1_8 list lacks NULL_E3.
        EnoikioEsodo = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Ενοίκια - Έσοδο",
            Code = "8.1",

            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category1_5, new List<ClassificationType> { ClassificationType.E3_562}},
                { ClassificationCategory.category1_8, new List<ClassificationType> { ClassificationType.E3_562}},
                { ClassificationCategory.category1_9, new List<ClassificationType> { ClassificationType.E3_562}},
            }
        });
        // Code "8.2" has the shape of "1.4": only 1_7 and 1_95, and no union keys. Its 1_7 list is
        // the single value E3_881_001, where "1.4" also allows E3_881_003. Both foreign flags are
        // on, and ValidForDomestic keeps its default.
        EidikoStoixio_ApodeixisEispraksisForouDiamonis = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Ειδικό Στοιχείο – Απόδειξης Είσπραξης Φόρου Διαμονής",
            Code = "8.2",

            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category1_7, new List<ClassificationType> { ClassificationType.E3_881_001}},
                { ClassificationCategory.category1_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
            }
        });
        // Code "8.4" is set up exactly like "5.1": both foreign flags on and both tables from the
        // helpers. It starts a run of four consecutive entries, with "8.5", "8.6" and "9.3", that
        // match word for word apart from Name and Code.
        EidikoStoixio_ApodeixisEispraksisPOS = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Ειδικό Στοιχείο – Απόδειξη Είσπραξης POS",
            Code = "8.4",

            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = GetAllIncomeClassificationsCombos(),
            ValidExpensesClassifications = GetAllExpensesClassificationsCombos(),
        });
        // Code "8.5" repeats "8.4". None of the helper-based entries has its own dictionary, so
        // restricting one of them means replacing its helper call with a hand-written table.
        // Editing a helper instead would change every entry that calls it: seven for the income
        // helper ("1.6", "2.4", "5.1", "8.4", "8.5", "8.6", "9.3") and five for the expense
        // helper.
        EidikoStoixio_ApodeixisEpistrofisPOS = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Ειδικό Στοιχείο – Απόδειξη Επιστροφής POS",
            Code = "8.5",

            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = GetAllIncomeClassificationsCombos(),
            ValidExpensesClassifications = GetAllExpensesClassificationsCombos(),
        });
        // Code "8.6" repeats the helper-based setup. Both helpers are called from the static
        // constructor, so an exception thrown by GetAllIncomeClassificationsCombos or
        // GetAllExpensesClassificationsCombos stops initialisation of the whole InvoiceType class,
        // not just this entry.
        EidikoStoixio_DeltioParaggeliasEstiasi = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Ειδικό Στοιχείο – Δελτίο Παραγγελίας Εστίασης",
            Code = "8.6",

            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = GetAllIncomeClassificationsCombos(),
            ValidExpensesClassifications = GetAllExpensesClassificationsCombos(),
        });
        // Code "9.3" is the last helper-based entry. Like the others it sets ValidForEU and
        // ValidForOutsideEU, and leaves ValidForDomestic, MeIssuer, MeCounterpart and every Has
        // and CanRemove flag at their parameter defaults.
        ParastatikoDiakinisis_DeltioApostolis = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Παραστατικό Διακίνησης – Δελτίο Αποστολής",
            Code = "9.3",

            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = GetAllIncomeClassificationsCombos(),
            ValidExpensesClassifications = GetAllExpensesClassificationsCombos(),
        });
        // Code "11.1" is the first of the five "11.x" entries that set HasCounterpart to false;
        // elsewhere that setting appears only on the "17.x" entries. Its goods categories use
        // E3_561_003 to E3_561_006 instead of the _001, _002 and _007 values of "1.1", and 1_4
        // uses E3_880_002 to _004. The 1_8 and 1_9 unions hold ten values. Category 1_3 adds
        // nothing, because E3_561_003 is already under 1_1.
        MiAntikrizomenoParastatikoEkdoti_ALP = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Μη Αντικριζόμενα Παραστατικά Εκδότη ημεδαπής / αλλοδαπής - ΑΛΠ",
            Code = "11.1",
            HasCounterpart = false,

            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category1_1, new List<ClassificationType> { ClassificationType.E3_561_003, ClassificationType.E3_561_004, ClassificationType.E3_561_005, ClassificationType.E3_561_006}},
                { ClassificationCategory.category1_2, new List<ClassificationType> { ClassificationType.E3_561_003, ClassificationType.E3_561_004, ClassificationType.E3_561_005, ClassificationType.E3_561_006}},
                { ClassificationCategory.category1_3, new List<ClassificationType> { ClassificationType.E3_561_003}},
                { ClassificationCategory.category1_4, new List<ClassificationType> {  ClassificationType.E3_880_002, ClassificationType.E3_880_003, ClassificationType.E3_880_004}},
                { ClassificationCategory.category1_5, new List<ClassificationType> { ClassificationType.E3_562, ClassificationType.E3_570}},
                { ClassificationCategory.category1_8, new List<ClassificationType> { ClassificationType.E3_561_003, ClassificationType.E3_561_004, ClassificationType.E3_561_005, ClassificationType.E3_561_006, ClassificationType.E3_562, ClassificationType.E3_570, ClassificationType.E3_880_002, ClassificationType.E3_880_003, ClassificationType.E3_880_004, ClassificationType.NULL_E3 }},
                { ClassificationCategory.category1_9, new List<ClassificationType> { ClassificationType.E3_561_003, ClassificationType.E3_561_004, ClassificationType.E3_561_005, ClassificationType.E3_561_006,  ClassificationType.E3_562, ClassificationType.E3_570, ClassificationType.E3_880_002, ClassificationType.E3_880_003, ClassificationType.E3_880_004, ClassificationType.NULL_E3}},
                {ClassificationCategory.category1_95,new List<ClassificationType>{ClassificationType.NULL_E3}},
            },
        });
        // Code "11.2" has no goods categories 1_1, 1_2 or 1_4. It keeps 1_3 with E3_561_003, _005
        // and _006, 1_5 with E3_562 and E3_570, and NULL_E3 under 1_95, and its unions hold those
        // six values. Its 1_3 list is wider than in "11.1", where 1_3 allows only E3_561_003.
        MiAntikrizomenoParastatikoEkdoti_APY = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Μη Αντικριζόμενα Παραστατικά Εκδότη ημεδαπής / αλλοδαπής - ΑΠΥ",
            Code = "11.2",
            HasCounterpart = false,

            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category1_3, new List<ClassificationType> { ClassificationType.E3_561_003, ClassificationType.E3_561_005, ClassificationType.E3_561_006}},
                { ClassificationCategory.category1_5, new List<ClassificationType> { ClassificationType.E3_562, ClassificationType.E3_570}},
                { ClassificationCategory.category1_8, new List<ClassificationType> { ClassificationType.E3_561_003, ClassificationType.E3_561_005, ClassificationType.E3_561_006, ClassificationType.E3_562, ClassificationType.E3_570, ClassificationType.NULL_E3}},
                { ClassificationCategory.category1_9, new List<ClassificationType> { ClassificationType.E3_561_003, ClassificationType.E3_561_005, ClassificationType.E3_561_006, ClassificationType.E3_562, ClassificationType.E3_570, ClassificationType.NULL_E3}},
                {ClassificationCategory.category1_95,new List<ClassificationType>{ClassificationType.NULL_E3}},
            },
        });
        // Code "11.3" equals "11.1" except that 1_3 also allows E3_561_005 and E3_561_006. Both
        // were already in the 1_1 and 1_2 lists, so the 1_8 and 1_9 unions come out the same ten
        // values as in "11.1".
        MiAntikrizomenoParastatikoEkdoti_AplopoiimenoTimologio = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Μη Αντικριζόμενα Παραστατικά Εκδότη ημεδαπής / αλλοδαπής - Απλοποιημένο Τιμολόγιο",
            Code = "11.3",
            HasCounterpart = false,

            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category1_1, new List<ClassificationType> { ClassificationType.E3_561_003, ClassificationType.E3_561_004, ClassificationType.E3_561_005, ClassificationType.E3_561_006}},
                { ClassificationCategory.category1_2, new List<ClassificationType> { ClassificationType.E3_561_003, ClassificationType.E3_561_004, ClassificationType.E3_561_005, ClassificationType.E3_561_006}},
                { ClassificationCategory.category1_3, new List<ClassificationType> { ClassificationType.E3_561_003, ClassificationType.E3_561_005, ClassificationType.E3_561_006}},
                { ClassificationCategory.category1_4, new List<ClassificationType> {  ClassificationType.E3_880_002, ClassificationType.E3_880_003, ClassificationType.E3_880_004}},
                { ClassificationCategory.category1_5, new List<ClassificationType> { ClassificationType.E3_562, ClassificationType.E3_570}},
                { ClassificationCategory.category1_8, new List<ClassificationType> { ClassificationType.E3_561_003, ClassificationType.E3_561_004, ClassificationType.E3_561_005, ClassificationType.E3_561_006, ClassificationType.E3_562, ClassificationType.E3_570, ClassificationType.E3_880_002, ClassificationType.E3_880_003, ClassificationType.E3_880_004, ClassificationType.NULL_E3}},
                { ClassificationCategory.category1_9, new List<ClassificationType> { ClassificationType.E3_561_003, ClassificationType.E3_561_004, ClassificationType.E3_561_005, ClassificationType.E3_561_006,  ClassificationType.E3_562, ClassificationType.E3_570, ClassificationType.E3_880_002, ClassificationType.E3_880_003, ClassificationType.E3_880_004,  ClassificationType.NULL_E3 }},
                {ClassificationCategory.category1_95,new List<ClassificationType>{ClassificationType.NULL_E3}},
            },
        });
        // Code "11.4" takes the table of "11.3" and adds category 1_7 with E3_881_002, _003 and
        // _004. These also join the unions, bringing 1_8 and 1_9 from 10 to 13 values. It is the
        // only "11.x" entry with both goods categories and a 1_7 list.
        MiAntikrizomenoParastatikoEkdoti_PistotikoStoixeioLianikis = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Μη Αντικριζόμενα Παραστατικά Εκδότη ημεδαπής / αλλοδαπής - Πιστωτικό Στοιχ. Λιανικής",
            Code = "11.4",
            HasCounterpart = false,

            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category1_1, new List<ClassificationType> { ClassificationType.E3_561_003, ClassificationType.E3_561_004, ClassificationType.E3_561_005, ClassificationType.E3_561_006}},
                { ClassificationCategory.category1_2, new List<ClassificationType> { ClassificationType.E3_561_003, ClassificationType.E3_561_004, ClassificationType.E3_561_005, ClassificationType.E3_561_006}},
                { ClassificationCategory.category1_3, new List<ClassificationType> { ClassificationType.E3_561_003, ClassificationType.E3_561_005, ClassificationType.E3_561_006}},
                { ClassificationCategory.category1_4, new List<ClassificationType> {  ClassificationType.E3_880_002, ClassificationType.E3_880_003, ClassificationType.E3_880_004}},
                { ClassificationCategory.category1_5, new List<ClassificationType> { ClassificationType.E3_562, ClassificationType.E3_570}},
                { ClassificationCategory.category1_7, new List<ClassificationType>{ ClassificationType.E3_881_002,ClassificationType.E3_881_003, ClassificationType.E3_881_004}},
                { ClassificationCategory.category1_8, new List<ClassificationType> { ClassificationType.E3_561_003, ClassificationType.E3_561_004, ClassificationType.E3_561_005, ClassificationType.E3_561_006, ClassificationType.E3_562, ClassificationType.E3_570, ClassificationType.E3_880_002, ClassificationType.E3_880_003, ClassificationType.E3_880_004, ClassificationType.E3_881_002, ClassificationType.E3_881_003, ClassificationType.E3_881_004, ClassificationType.NULL_E3}},
                { ClassificationCategory.category1_9, new List<ClassificationType> { ClassificationType.E3_561_003, ClassificationType.E3_561_004, ClassificationType.E3_561_005, ClassificationType.E3_561_006,  ClassificationType.E3_562, ClassificationType.E3_570, ClassificationType.E3_880_002, ClassificationType.E3_880_003, ClassificationType.E3_880_004, ClassificationType.E3_881_002, ClassificationType.E3_881_003, ClassificationType.E3_881_004, ClassificationType.NULL_E3 }},
                {ClassificationCategory.category1_95,new List<ClassificationType>{ClassificationType.NULL_E3}},
            },
        });
        // Code "11.5" mirrors "1.4", with only 1_7 and 1_95 and no union keys. Its 1_7 list is
        // E3_881_002, _003 and _004, where "1.4" uses E3_881_001 and _003, so E3_881_003 is the
        // one value the two share. HasCounterpart is false, as on the other "11.x" entries.
        MiAntikrizomenoParastatikoEkdoti_ApodeixiLianikisPolisisGiaLogariasmoTriton = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Μη Αντικριζόμενα Παραστατικά Εκδότη ημεδαπής / αλλοδαπής - Απόδειξη Λιανικής Πώλησης για Λογ/σμό Τρίτων",
            Code = "11.5",
            HasCounterpart = false,

            ValidForEU = true,
            ValidForOutsideEU = true,
            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                {ClassificationCategory.category1_7, new List<ClassificationType> { ClassificationType.E3_881_002, ClassificationType.E3_881_003, ClassificationType.E3_881_004}},
                {ClassificationCategory.category1_95,new List<ClassificationType>{ClassificationType.NULL_E3}}
            }
        });
        // Code "13.1" is the first entry with MeIssuer false and MeCounterpart true, and the only
        // one that sets CanRemoveIssuer. It also sets CanRemoveCounterpart false explicitly and
        // HasPayments false. Category 2_3 is not keyed, while 2_4 and 2_5 each allow E3_585_016.
        // The 2_10 and 2_11 unions hold eight values: E3_102_002, E3_102_006, E3_202_002,
        // E3_302_002, E3_585_016, E3_882_002, E3_883_002 and NULL_E3.
        MiAntikrizomenoParastatikoLipti_ExodaAgoresLianikonSynallagon = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Μη Αντικριζόμενα Παραστατικά Λήπτη ημεδαπής / αλλοδαπής - Έξοδα - Αγορές Λιανικών Συναλλαγών ημεδαπής / αλλοδαπής",
            Code = "13.1",
            MeIssuer = false,
            CanRemoveIssuer = true,
            MeCounterpart = true,
            CanRemoveCounterpart = false,
            ValidForEU = true,
            ValidForOutsideEU = true,
            HasPayments = false,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_1, new List<ClassificationType> { ClassificationType.E3_102_002, ClassificationType.E3_102_006}},
                { ClassificationCategory.category2_2, new List<ClassificationType> { ClassificationType.E3_202_002, ClassificationType.E3_302_002, ClassificationType.E3_585_016 }},
                { ClassificationCategory.category2_4, new List<ClassificationType> { ClassificationType.E3_585_016 }},
                { ClassificationCategory.category2_5, new List<ClassificationType> { ClassificationType.E3_585_016 }},
                { ClassificationCategory.category2_7, new List<ClassificationType> { ClassificationType.E3_882_002, ClassificationType.E3_883_002}},
                { ClassificationCategory.category2_10, new List<ClassificationType> { ClassificationType.E3_102_002, ClassificationType.E3_102_006, ClassificationType.E3_202_002, ClassificationType.E3_302_002, ClassificationType.E3_585_016, ClassificationType.E3_882_002, ClassificationType.E3_883_002, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_11, new List<ClassificationType> { ClassificationType.E3_102_002, ClassificationType.E3_102_006, ClassificationType.E3_202_002, ClassificationType.E3_302_002, ClassificationType.E3_585_016, ClassificationType.E3_882_002, ClassificationType.E3_883_002, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            },
        });
        // Code "13.2" has the flags of "13.1" without CanRemoveIssuer and CanRemoveCounterpart,
        // which are left to their defaults. Categories 2_3 to 2_5 each allow just E3_585_016, so
        // the 2_10 and 2_11 unions are E3_585_016 and NULL_E3.
        MiAntikrizomenoParastatikoLipti_ParoxiLianikonSynallagon = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Μη Αντικριζόμενα Παραστατικά Λήπτη ημεδαπής / αλλοδαπής - Παροχή Λιανικών Συναλλαγών ημεδαπής / αλλοδαπής",
            Code = "13.2",
            MeIssuer = false,
            MeCounterpart = true,
            ValidForEU = true,
            ValidForOutsideEU = true,
            HasPayments = false,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_3, new List<ClassificationType> { ClassificationType.E3_585_016}},
                { ClassificationCategory.category2_4, new List<ClassificationType> { ClassificationType.E3_585_016 }},
                { ClassificationCategory.category2_5, new List<ClassificationType> { ClassificationType.E3_585_016 }},
                { ClassificationCategory.category2_10, new List<ClassificationType> { ClassificationType.E3_585_016, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_11, new List<ClassificationType> { ClassificationType.E3_585_016, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            },
        });
        // Code "13.3" adds HasIssuer false and HasTaxes false to the "13.2" flags and drops 2_4
        // from the table, keeping 2_3 and 2_5 with E3_585_016. HasTaxes is set to false here and
        // on "13.4", "13.30", "14.5" and "17.2" to "17.6".
        MiAntikrizomenoParastatikoLipti_Koinoxrista = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Μη Αντικριζόμενα Παραστατικά Λήπτη ημεδαπής / αλλοδαπής - Κοινόχρηστα",
            Code = "13.3",
            MeIssuer = false,
            MeCounterpart = true,
            HasIssuer = false,
            ValidForEU = true,
            ValidForOutsideEU = true,
            HasPayments = false,
            HasTaxes = false,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_3, new List<ClassificationType> { ClassificationType.E3_585_016}},
                { ClassificationCategory.category2_5, new List<ClassificationType> { ClassificationType.E3_585_016 }},
                { ClassificationCategory.category2_10, new List<ClassificationType> { ClassificationType.E3_585_016, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_11, new List<ClassificationType> { ClassificationType.E3_585_016, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            },
        });
        // Code "13.4" matches "13.3" apart from Name and Code, flags and table alike. HasIssuer
        // false is set only on these two entries and "13.30".
        MiAntikrizomenoParastatikoLipti_Syndromes = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Μη Αντικριζόμενα Παραστατικά Λήπτη ημεδαπής / αλλοδαπής - Συνδρομές",
            Code = "13.4",
            MeIssuer = false,
            MeCounterpart = true,
            HasIssuer = false,
            ValidForEU = true,
            ValidForOutsideEU = true,
            HasPayments = false,
            HasTaxes = false,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_3, new List<ClassificationType> { ClassificationType.E3_585_016}},
                { ClassificationCategory.category2_5, new List<ClassificationType> { ClassificationType.E3_585_016 }},
                { ClassificationCategory.category2_10, new List<ClassificationType> { ClassificationType.E3_585_016, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_11, new List<ClassificationType> { ClassificationType.E3_585_016, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            },
        });
        // Code "13.30" uses the flags of "13.3", and its 2_5 list adds E3_586 and E3_588 to
        // E3_585_016. Code is a string, so "13.30" and "13.3" stay distinct entries. Parsed as
        // decimals both would read 13.3 and collide, and the same holds for "14.30" and "14.3".
        MiAntikrizomenoParastatikoLipti_ParastatikaOntotitasOsAnagrafontaiApoTinIdia_Dynamiko = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Μη Αντικριζόμενα Παραστατικά Λήπτη ημεδαπής / αλλοδαπής - Παραστατικά Οντότητας ως Αναγράφονται από την ίδια (Δυναμικό)",
            Code = "13.30",
            MeIssuer = false,
            HasIssuer = false,
            MeCounterpart = true,
            ValidForEU = true,
            ValidForOutsideEU = true,
            HasPayments = false,
            HasTaxes = false,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_3, new List<ClassificationType> { ClassificationType.E3_585_016}},
                { ClassificationCategory.category2_5, new List<ClassificationType> { ClassificationType.E3_585_016, ClassificationType.E3_586, ClassificationType.E3_588}},
                { ClassificationCategory.category2_10, new List<ClassificationType> { ClassificationType.E3_585_016, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_11, new List<ClassificationType> { ClassificationType.E3_585_016, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            },
        });
        // Code "13.31" has MeIssuer false, MeCounterpart true and HasPayments false, but leaves
        // HasIssuer and HasTaxes at their defaults, unlike "13.30". Its narrow lists use the same
        // E3 values as "13.1", spread over 2_1 to 2_5 and 2_7. Its 2_10 and 2_11 unions therefore
        // come out the same eight values as in "13.1".
        MiAntikrizomenoParastatikoLipti_PistotikoStoixeioLianikis = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Μη Αντικριζόμενα Παραστατικά Λήπτη ημεδαπής / αλλοδαπής - Πιστωτικό Στοιχ. Λιανικής ημεδαπής / αλλοδαπής",
            Code = "13.31",
            MeIssuer = false,
            MeCounterpart = true,
            HasPayments = false,
            ValidForEU = true,
            ValidForOutsideEU = true,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_1, new List<ClassificationType> { ClassificationType.E3_102_002, ClassificationType.E3_102_006}},
                { ClassificationCategory.category2_2, new List<ClassificationType> { ClassificationType.E3_202_002, ClassificationType.E3_302_002}},
                { ClassificationCategory.category2_3, new List<ClassificationType> { ClassificationType.E3_585_016}},
                { ClassificationCategory.category2_4, new List<ClassificationType> { ClassificationType.E3_585_016 }},
                { ClassificationCategory.category2_5, new List<ClassificationType> { ClassificationType.E3_585_016 }},
                { ClassificationCategory.category2_7, new List<ClassificationType> { ClassificationType.E3_882_002, ClassificationType.E3_883_002}},
                { ClassificationCategory.category2_10, new List<ClassificationType> { ClassificationType.E3_102_002,  ClassificationType.E3_102_006 , ClassificationType.E3_202_002, ClassificationType.E3_302_002, ClassificationType.E3_585_016,  ClassificationType.E3_882_002, ClassificationType.E3_883_002, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_11, new List<ClassificationType> { ClassificationType.E3_102_002,  ClassificationType.E3_102_006 , ClassificationType.E3_202_002, ClassificationType.E3_302_002, ClassificationType.E3_585_016,  ClassificationType.E3_882_002, ClassificationType.E3_883_002, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            },
        });
        // Code "14.1" is the only entry that sets ValidForDomestic to true explicitly; with
        // ValidForEU true and ValidForOutsideEU false, its flags read true, true, false. Its 2_5
        // list repeats the 2_7 values E3_882_003 and E3_883_003. Those appear twice among the
        // narrow lists but once in each union, which holds 14 values: eight from 2_1 and 2_2,
        // three E3_585, the two 2_7 values and NULL_E3.
        AntikrizomenaParastatikaLipti_TimologioEndokoinotikesApoktiseis = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Αντικριζόμενα Παραστατικά Λήπτη ημεδαπής / αλλοδαπής - Τιμολόγιο / Ενδοκοινοτικές Αποκτήσεις",
            Code = "14.1",
            MeIssuer = false,
            MeCounterpart = true,
            HasPayments = false,
            ValidForDomestic = true,
            ValidForEU = true,
            ValidForOutsideEU = false,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_1, new List<ClassificationType> { ClassificationType.E3_102_004, ClassificationType.E3_102_006, ClassificationType.E3_313_003, ClassificationType.E3_313_005}},
                { ClassificationCategory.category2_2, new List<ClassificationType> { ClassificationType.E3_202_003, ClassificationType.E3_202_005, ClassificationType.E3_302_003, ClassificationType.E3_302_005}},
                { ClassificationCategory.category2_4, new List<ClassificationType> { ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_016}},
                { ClassificationCategory.category2_5, new List<ClassificationType> { ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_016, ClassificationType.E3_882_003, ClassificationType.E3_883_003}},
                { ClassificationCategory.category2_7, new List<ClassificationType> { ClassificationType.E3_882_003, ClassificationType.E3_883_003}},
                { ClassificationCategory.category2_10, new List<ClassificationType> { ClassificationType.E3_102_004,  ClassificationType.E3_102_006 , ClassificationType.E3_202_003, ClassificationType.E3_202_005, ClassificationType.E3_302_003, ClassificationType.E3_302_005, ClassificationType.E3_313_003, ClassificationType.E3_313_005, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_016, ClassificationType.E3_882_003, ClassificationType.E3_883_003, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_11, new List<ClassificationType> { ClassificationType.E3_102_004,  ClassificationType.E3_102_006 , ClassificationType.E3_202_003, ClassificationType.E3_202_005, ClassificationType.E3_302_003, ClassificationType.E3_302_005, ClassificationType.E3_313_003, ClassificationType.E3_313_005, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_016,  ClassificationType.E3_882_003, ClassificationType.E3_883_003, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            },
        });
        // Code "14.2" allows only ValidForOutsideEU and parallels "14.1" list for list. E3_102_004
        // becomes E3_102_005, and every E3_202, E3_302, E3_313, E3_882 and E3_883 value ending
        // _003 becomes the _004 one. E3_102_006, the _005 values and E3_585_002, _003 and _016 are
        // shared. The unions again hold 14 values.
        AntikrizomenaParastatikaLipti_TimologioApoktiseisTritonXoron = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Αντικριζόμενα Παραστατικά Λήπτη ημεδαπής / αλλοδαπής - Τιμολόγιο / Αποκτήσεις Τρίτων Χωρών",
            Code = "14.2",
            MeIssuer = false,
            MeCounterpart = true,
            HasPayments = false,
            ValidForDomestic = false,
            ValidForEU = false,
            ValidForOutsideEU = true,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_1, new List<ClassificationType> { ClassificationType.E3_102_005, ClassificationType.E3_102_006, ClassificationType.E3_313_004, ClassificationType.E3_313_005}},
                { ClassificationCategory.category2_2, new List<ClassificationType> { ClassificationType.E3_202_004, ClassificationType.E3_202_005, ClassificationType.E3_302_004, ClassificationType.E3_302_005}},
                { ClassificationCategory.category2_4, new List<ClassificationType> { ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_016}},
                { ClassificationCategory.category2_5, new List<ClassificationType> { ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_016, ClassificationType.E3_882_004, ClassificationType.E3_883_004}},
                { ClassificationCategory.category2_7, new List<ClassificationType> { ClassificationType.E3_882_004, ClassificationType.E3_883_004}},
                { ClassificationCategory.category2_10, new List<ClassificationType> { ClassificationType.E3_102_005,  ClassificationType.E3_102_006 , ClassificationType.E3_202_004, ClassificationType.E3_202_005, ClassificationType.E3_302_004, ClassificationType.E3_302_005, ClassificationType.E3_313_004, ClassificationType.E3_313_005, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_016,  ClassificationType.E3_882_004, ClassificationType.E3_883_004, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_11, new List<ClassificationType> { ClassificationType.E3_102_005,  ClassificationType.E3_102_006 , ClassificationType.E3_202_004, ClassificationType.E3_202_005, ClassificationType.E3_302_004, ClassificationType.E3_302_005, ClassificationType.E3_313_004, ClassificationType.E3_313_005, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_016,  ClassificationType.E3_882_004, ClassificationType.E3_883_004, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            },
        });
        // Code "14.3" allows only EU use and has no 2_1 or 2_2 goods categories. Categories 2_3
        // and 2_4 share one ten-value list: E3_585_001 to _006, _010, _015, _016 and E3_586.
        // Category 2_5 adds the two 2_7 values. The unions are those twelve plus NULL_E3, 13 in
        // all.
        AntikrizomenaParastatikaLipti_TimologioEndokoinotikiLipsiYpiresion = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Αντικριζόμενα Παραστατικά Λήπτη ημεδαπής / αλλοδαπής - Τιμολόγιο / Ενδοκοινοτική Λήψη Υπηρεσιών",
            Code = "14.3",
            MeIssuer = false,
            MeCounterpart = true,
            HasPayments = false,
            ValidForDomestic = false,
            ValidForEU = true,
            ValidForOutsideEU = false,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_3, new List<ClassificationType> { ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_010, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType. E3_586}},
                { ClassificationCategory.category2_4, new List<ClassificationType> { ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_010, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType. E3_586}},
                { ClassificationCategory.category2_5, new List<ClassificationType> { ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_010, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType. E3_586, ClassificationType.E3_882_003, ClassificationType.E3_883_003}},
                { ClassificationCategory.category2_7, new List<ClassificationType> { ClassificationType.E3_882_003, ClassificationType.E3_883_003}},
                { ClassificationCategory.category2_10, new List<ClassificationType> { ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_010, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType. E3_586,  ClassificationType.E3_882_003, ClassificationType.E3_883_003, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_11, new List<ClassificationType> { ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_010, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType. E3_586,  ClassificationType.E3_882_003, ClassificationType.E3_883_003, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            },
        });
        // Code "14.4" is "14.3" with the location moved to outside-EU only and E3_882_003 and
        // E3_883_003 swapped for the _004 values. This is the same swap that separates "14.2" from
        // "14.1". The unions again hold 13 values.
        AntikrizomenaParastatikaLipti_TimologioLipsiYpiresionTritonXoron = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Αντικριζόμενα Παραστατικά Λήπτη ημεδαπής / αλλοδαπής - Τιμολόγιο / Λήψη Υπηρεσιών Τρίτων Χωρών",
            Code = "14.4",
            MeIssuer = false,
            MeCounterpart = true,
            HasPayments = false,
            ValidForDomestic = false,
            ValidForEU = false,
            ValidForOutsideEU = true,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_3, new List<ClassificationType> { ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_010, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586}},
                { ClassificationCategory.category2_4, new List<ClassificationType> { ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_010, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586}},
                { ClassificationCategory.category2_5, new List<ClassificationType> { ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_010, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586, ClassificationType.E3_882_004, ClassificationType.E3_883_004}},
                { ClassificationCategory.category2_7, new List<ClassificationType> { ClassificationType.E3_882_004, ClassificationType.E3_883_004}},
                { ClassificationCategory.category2_10, new List<ClassificationType> { ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_010, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586,  ClassificationType.E3_882_004, ClassificationType.E3_883_004, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_11, new List<ClassificationType> { ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_010, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586,  ClassificationType.E3_882_004, ClassificationType.E3_883_004, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            },
        });
        // Code "14.5" turns off both foreign flags and HasTaxes, and allows a single expense
        // value, E3_585_007. It sits under 2_5 and in the two-value unions with NULL_E3. The only
        // other tables listing E3_585_007 are "14.31" and the "17.5" lists.
        AntikrizomenaParastatikaLipti_EfkaKaiLoipoiAsfalistikoiOrganismoi = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Αντικριζόμενα Παραστατικά Λήπτη ημεδαπής / αλλοδαπής - ΕΦΚΑ και λοιποί Ασφαλιστικοί Οργανισμοί",
            Code = "14.5",
            MeIssuer = false,
            MeCounterpart = true,
            HasPayments = false,
            ValidForEU = false,
            ValidForOutsideEU = false,
            HasTaxes = false,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                {    ClassificationCategory.category2_5, new List<ClassificationType> {  ClassificationType.E3_585_007}},
                {   ClassificationCategory.category2_10, new List<ClassificationType> {  ClassificationType.E3_585_007, ClassificationType.NULL_E3}},
                {   ClassificationCategory.category2_11, new List<ClassificationType> {  ClassificationType.E3_585_007, ClassificationType.NULL_E3}},
                {   ClassificationCategory.category2_95, new List<ClassificationType> {  ClassificationType.NULL_E3}},
                {   ClassificationCategory.category_vat, new List<ClassificationType>{
                        ClassificationType.VAT_361,
                        ClassificationType.VAT_362,
                        ClassificationType.VAT_363,
                        ClassificationType.VAT_364,
                        ClassificationType.VAT_365,
                        ClassificationType.VAT_366,
                    }},
            },
        });
        // Code "14.30" turns off both foreign flags and leaves HasTaxes at its default. It draws
        // on E3_585_011 to _014, which no "14.1" to "14.4" table uses, and allows E3_585_014 only
        // under 2_5. Its unions hold seven values: the five 2_3 values, E3_585_014 and NULL_E3.
        AntikrizomenaParastatikaLipti_ParastatikaOntotitasOsAnagrafontaiApoTinIdia_Dynamiko = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Αντικριζόμενα Παραστατικά Λήπτη ημεδαπής / αλλοδαπής - Παραστατικά Οντότητας ως Αναγράφονται από την ίδια (Δυναμικό)",
            Code = "14.30",
            MeIssuer = false,
            MeCounterpart = true,
            HasPayments = false,
            ValidForEU = false,
            ValidForOutsideEU = false,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_3, new List<ClassificationType> {  ClassificationType.E3_585_011, ClassificationType.E3_585_012, ClassificationType.E3_585_013, ClassificationType.E3_585_016, ClassificationType.E3_586}},
                { ClassificationCategory.category2_4, new List<ClassificationType> {  ClassificationType.E3_585_011, ClassificationType.E3_585_012, ClassificationType.E3_585_013, ClassificationType.E3_585_016, ClassificationType.E3_586}},
                { ClassificationCategory.category2_5, new List<ClassificationType> {  ClassificationType.E3_585_011, ClassificationType.E3_585_012, ClassificationType.E3_585_013, ClassificationType.E3_585_014, ClassificationType.E3_585_016, ClassificationType.E3_586}},
                { ClassificationCategory.category2_10, new List<ClassificationType> { ClassificationType.E3_585_011, ClassificationType.E3_585_012, ClassificationType.E3_585_013, ClassificationType.E3_585_014, ClassificationType.E3_585_016, ClassificationType.E3_586, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_11, new List<ClassificationType> { ClassificationType.E3_585_011, ClassificationType.E3_585_012, ClassificationType.E3_585_013, ClassificationType.E3_585_014, ClassificationType.E3_585_016, ClassificationType.E3_586, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            },
        });
        // Code "14.31" covers every value of the "14.1" to "14.4" tables, both _003 and _004
        // families. It adds E3_585_011 and _012 (but not _013 or _014) from "14.30" and, under 2_5
        // only, E3_585_007 from "14.5". Its 2_10 and 2_11 unions hold 30 values each, the largest
        // hand-written expense union after "17.5".
        AntikrizomenaParastatikaLipti_PistotikoImedapisAllodapis = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Αντικριζόμενα Παραστατικά Λήπτη ημεδαπής / αλλοδαπής - Πιστωτικό ημεδαπής / αλλοδαπής",
            Code = "14.31",
            MeIssuer = false,
            MeCounterpart = true,
            HasPayments = false,
            ValidForEU = true,
            ValidForOutsideEU = true,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_1, new List<ClassificationType> { ClassificationType.E3_102_004, ClassificationType.E3_102_005, ClassificationType.E3_102_006, ClassificationType.E3_313_003, ClassificationType.E3_313_004, ClassificationType.E3_313_005}},
                {   ClassificationCategory.category2_2, new List<ClassificationType> {  ClassificationType.E3_202_003, ClassificationType.E3_202_004, ClassificationType.E3_202_005, ClassificationType.E3_302_003, ClassificationType.E3_302_004, ClassificationType.E3_302_005}},
                { ClassificationCategory.category2_3, new List<ClassificationType> { ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_010, ClassificationType.E3_585_011, ClassificationType.E3_585_012, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586}},
                { ClassificationCategory.category2_4, new List<ClassificationType> { ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_010, ClassificationType.E3_585_011, ClassificationType.E3_585_012, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586}},
                { ClassificationCategory.category2_5, new List<ClassificationType> { ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_007, ClassificationType.E3_585_010, ClassificationType.E3_585_011, ClassificationType.E3_585_012, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586, ClassificationType.E3_882_003, ClassificationType.E3_882_004, ClassificationType.E3_883_003, ClassificationType.E3_883_004 }},
                { ClassificationCategory.category2_7, new List<ClassificationType> { ClassificationType.E3_882_003, ClassificationType.E3_882_004, ClassificationType.E3_883_003, ClassificationType.E3_883_004}},
                { ClassificationCategory.category2_10, new List<ClassificationType> { ClassificationType.E3_102_004,  ClassificationType.E3_102_005,  ClassificationType.E3_102_006, ClassificationType.E3_202_003, ClassificationType.E3_202_004, ClassificationType.E3_202_005, ClassificationType.E3_302_003, ClassificationType.E3_302_004, ClassificationType.E3_302_005, ClassificationType.E3_313_003, ClassificationType.E3_313_004, ClassificationType.E3_313_005, ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_007, ClassificationType.E3_585_010, ClassificationType.E3_585_011, ClassificationType.E3_585_012, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586, ClassificationType.E3_882_003, ClassificationType.E3_882_004, ClassificationType.E3_883_003, ClassificationType.E3_883_004, ClassificationType.NULL_E3 }},
                { ClassificationCategory.category2_11, new List<ClassificationType> { ClassificationType.E3_102_004,  ClassificationType.E3_102_005,  ClassificationType.E3_102_006, ClassificationType.E3_202_003, ClassificationType.E3_202_004, ClassificationType.E3_202_005, ClassificationType.E3_302_003, ClassificationType.E3_302_004, ClassificationType.E3_302_005, ClassificationType.E3_313_003, ClassificationType.E3_313_004, ClassificationType.E3_313_005, ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_007, ClassificationType.E3_585_010, ClassificationType.E3_585_011, ClassificationType.E3_585_012, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586, ClassificationType.E3_882_003, ClassificationType.E3_882_004, ClassificationType.E3_883_003, ClassificationType.E3_883_004, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            },
        });
        // Code "15.1" has the same flags as "13.31". Its goods categories take E3_102_002 and
        // _006, E3_202_002 and _005, E3_302_002 and _005, and E3_313_002 and _005. Categories 2_3
        // and 2_5 take E3_585_004 and _016, and 2_7 the _002 pair. No 2_4 key is declared. The
        // unions hold 13 values: eight goods, two E3_585, two 2_7 and NULL_E3.
        SymvolaioEksodo = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Συμβόλαιο - Έξοδο",
            Code = "15.1",
            MeIssuer = false,
            MeCounterpart = true,
            HasPayments = false,
            ValidForEU = true,
            ValidForOutsideEU = true,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_1, new List<ClassificationType> { ClassificationType.E3_102_002, ClassificationType.E3_102_006, ClassificationType.E3_313_002, ClassificationType.E3_313_005}},
                { ClassificationCategory.category2_2, new List<ClassificationType> { ClassificationType.E3_202_002, ClassificationType.E3_202_005, ClassificationType.E3_302_002, ClassificationType.E3_302_005}},
                { ClassificationCategory.category2_3, new List<ClassificationType> { ClassificationType.E3_585_004, ClassificationType.E3_585_016}},
                { ClassificationCategory.category2_5, new List<ClassificationType> { ClassificationType.E3_585_004, ClassificationType.E3_585_016 }},
                { ClassificationCategory.category2_7, new List<ClassificationType> { ClassificationType.E3_882_002, ClassificationType.E3_883_002}},
                { ClassificationCategory.category2_10, new List<ClassificationType> { ClassificationType.E3_102_002,  ClassificationType.E3_102_006 , ClassificationType.E3_202_002, ClassificationType.E3_202_005, ClassificationType.E3_302_002, ClassificationType.E3_302_005, ClassificationType.E3_313_002, ClassificationType.E3_313_005, ClassificationType.E3_585_004, ClassificationType.E3_585_016,  ClassificationType.E3_882_002, ClassificationType.E3_883_002, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_11, new List<ClassificationType> { ClassificationType.E3_102_002,  ClassificationType.E3_102_006 , ClassificationType.E3_202_002, ClassificationType.E3_202_005, ClassificationType.E3_302_002, ClassificationType.E3_302_005, ClassificationType.E3_313_002, ClassificationType.E3_313_005, ClassificationType.E3_585_004, ClassificationType.E3_585_016,  ClassificationType.E3_882_002, ClassificationType.E3_883_002, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            },
        });
        // Code "16.1" has the same flags as "15.1" and allows only E3_585_014, under 2_5 and in
        // the two-value unions with NULL_E3. Apart from "14.30", where it sits only under 2_5,
        // that value otherwise appears only in the "17.5" lists.
        EnoikioEksodo = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Ενοίκιο Έξοδο",
            Code = "16.1",
            MeIssuer = false,
            MeCounterpart = true,
            HasPayments = false,
            ValidForEU = true,
            ValidForOutsideEU = true,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_5, new List<ClassificationType> { ClassificationType.E3_585_014}},
                { ClassificationCategory.category2_10, new List<ClassificationType> { ClassificationType.E3_585_014, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_11, new List<ClassificationType> { ClassificationType.E3_585_014, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            },
        });
        // Code "17.1" is the only entry that sets HasDeductions. With "3.1" and "3.2", it is one
        // of the three entries with an expense table that set MeIssuer true. Its only narrow
        // category is 2_6, with the three E3_581 values; category2_6 is keyed in no other table.
        // No 2_10 or 2_11 union is declared.
        EggrafesOntotitas_Misthodosia = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Εγγραφές Τακτοποίησης Εσόδων-Εξόδων - Εγγραφές Οντότητας - Μισθοδοσία",
            Code = "17.1",
            MeIssuer = true,
            HasCounterpart = false,
            HasDeductions =false,

            ValidForEU = false,
            ValidForOutsideEU = false,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_6, new List<ClassificationType> { ClassificationType.E3_581_001, ClassificationType.E3_581_002, ClassificationType.E3_581_003}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            },
        });
        // Code "17.2" turns off counterpart, payments and taxes, and allows only E3_587 under 2_8,
        // a category keyed in no other table. NULL_E3 is reachable only through 2_95. MeIssuer is
        // left at its default here, unlike "17.1".
        EggrafesOntotitas_Aposveseis = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Εγγραφές Τακτοποίησης Εσόδων-Εξόδων - Εγγραφές Οντότητας - Αποσβέσεις",
            Code = "17.2",
            HasCounterpart = false,
            HasPayments = false,
            HasTaxes = false,

            ValidForEU = false,
            ValidForOutsideEU = false,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_8, new List<ClassificationType> { ClassificationType.E3_587}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            },
        });
        // Code "17.3" has the broadest income table. Its 1_8 and 1_9 lists each hold all 27 income
        // values that appear in any hand-written table in this constructor, E3_595 to E3_597
        // included. Category 1_10, keyed nowhere else, has the same 26 without NULL_E3. No narrow
        // categories 1_1 to 1_7 exist here to derive these from, so the three lists have to be
        // kept in step by hand.
        EggrafesOntotitas_LoipesEggrafesTaktopoiisisEsodon_LogistikiVasi = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Εγγραφές Τακτοποίησης Εσόδων-Εξόδων - Εγγραφές Οντότητας - Λοιπές Εγγραφές Τακτοποίησης Εσόδων - Λογιστική Βάση",
            Code = "17.3",
            HasCounterpart = false,
            HasPayments = false,
            HasTaxes = false,

            ValidForEU = false,
            ValidForOutsideEU = false,

            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category1_8, new List<ClassificationType> { ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_003, ClassificationType.E3_561_004, ClassificationType.E3_561_005, ClassificationType.E3_561_006, ClassificationType.E3_561_007, ClassificationType.E3_562, ClassificationType.E3_563, ClassificationType.E3_564, ClassificationType.E3_565, ClassificationType.E3_566, ClassificationType.E3_567, ClassificationType.E3_568, ClassificationType.E3_570, ClassificationType.E3_595, ClassificationType.E3_596, ClassificationType.E3_597, ClassificationType.E3_880_001, ClassificationType.E3_880_002, ClassificationType.E3_880_003, ClassificationType.E3_880_004, ClassificationType.E3_881_001, ClassificationType.E3_881_002, ClassificationType.E3_881_003, ClassificationType.E3_881_004, ClassificationType.NULL_E3}},
                { ClassificationCategory.category1_9, new List<ClassificationType> { ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_003, ClassificationType.E3_561_004, ClassificationType.E3_561_005, ClassificationType.E3_561_006, ClassificationType.E3_561_007, ClassificationType.E3_562, ClassificationType.E3_563, ClassificationType.E3_564, ClassificationType.E3_565, ClassificationType.E3_566, ClassificationType.E3_567, ClassificationType.E3_568, ClassificationType.E3_570, ClassificationType.E3_595, ClassificationType.E3_596, ClassificationType.E3_597, ClassificationType.E3_880_001, ClassificationType.E3_880_002, ClassificationType.E3_880_003, ClassificationType.E3_880_004, ClassificationType.E3_881_001, ClassificationType.E3_881_002, ClassificationType.E3_881_003, ClassificationType.E3_881_004, ClassificationType.NULL_E3}},
                { ClassificationCategory.category1_10, new List<ClassificationType> { ClassificationType.E3_561_001, ClassificationType.E3_561_002, ClassificationType.E3_561_003, ClassificationType.E3_561_004, ClassificationType.E3_561_005, ClassificationType.E3_561_006, ClassificationType.E3_561_007, ClassificationType.E3_562, ClassificationType.E3_563, ClassificationType.E3_564, ClassificationType.E3_565, ClassificationType.E3_566, ClassificationType.E3_567, ClassificationType.E3_568, ClassificationType.E3_570, ClassificationType.E3_595, ClassificationType.E3_596, ClassificationType.E3_597, ClassificationType.E3_880_001, ClassificationType.E3_880_002, ClassificationType.E3_880_003, ClassificationType.E3_880_004, ClassificationType.E3_881_001, ClassificationType.E3_881_002, ClassificationType.E3_881_003, ClassificationType.E3_881_004}},
                { ClassificationCategory.category1_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
            },
        });
        // Code "17.4" shares the flags of "17.3", but its table holds only category1_95 with
        // NULL_E3, so no E3 income value is listed for it at all.
        EggrafesOntotitas_LoipesEggrafesTaktopoiisisEsodon_ForologikiVasi = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Εγγραφές Τακτοποίησης Εσόδων-Εξόδων - Εγγραφές Οντότητας - Λοιπές Εγγραφές Τακτοποίησης Εσόδων - Φορολογική Βάση",
            Code = "17.4",
            HasCounterpart = false,
            HasPayments = false,
            HasTaxes = false,

            ValidForEU = false,
            ValidForOutsideEU = false,

            ValidIncomeClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                {ClassificationCategory.category1_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
            },
        });
        // Code "17.5" sets no location flags, like "2.1". Its 2_10 and 2_11 lists each hold 62
        // values, and they split exactly. The six codes E3_101, E3_201, E3_207, E3_301, E3_307 and
        // E3_312 go to 2_13, the other 55 E3 values go to 2_12, and NULL_E3 is the one value in
        // neither (55 + 6 + 1 = 62). That split has to be kept when a code is added to 2_10 or
        // 2_11.
        EggrafesOntotitas_LoipesEggrafesTaktopoiisisEksodon_LogistikiVasi = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Εγγραφές Τακτοποίησης Εσόδων-Εξόδων - Εγγραφές Οντότητας - Λοιπές Εγγραφές Τακτοποίησης Εξόδων - Λογιστική Βάση",
            Code = "17.5",
            HasCounterpart = false,
            HasPayments = false,
            HasTaxes = false,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_10, new List<ClassificationType> { ClassificationType.E3_101, ClassificationType.E3_102_001, ClassificationType.E3_102_002, ClassificationType.E3_102_003, ClassificationType.E3_102_004, ClassificationType.E3_102_005, ClassificationType.E3_102_006, ClassificationType.E3_201, ClassificationType.E3_202_001, ClassificationType.E3_202_002, ClassificationType.E3_202_003, ClassificationType.E3_202_004, ClassificationType.E3_202_005, ClassificationType.E3_207, ClassificationType.E3_301, ClassificationType.E3_302_001, ClassificationType.E3_302_002, ClassificationType.E3_302_003, ClassificationType.E3_302_004, ClassificationType.E3_302_005, ClassificationType.E3_307, ClassificationType.E3_312, ClassificationType.E3_313_001, ClassificationType.E3_313_002, ClassificationType.E3_313_003, ClassificationType.E3_313_004, ClassificationType.E3_313_005, ClassificationType.E3_581_001, ClassificationType.E3_581_002, ClassificationType.E3_581_003, ClassificationType.E3_582, ClassificationType.E3_583, ClassificationType.E3_584, ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_007, ClassificationType.E3_585_008, ClassificationType.E3_585_009, ClassificationType.E3_585_010, ClassificationType.E3_585_011, ClassificationType.E3_585_012, ClassificationType.E3_585_013, ClassificationType.E3_585_014, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586, ClassificationType.E3_587, ClassificationType.E3_588, ClassificationType.E3_589, ClassificationType.E3_882_001, ClassificationType.E3_882_002, ClassificationType.E3_882_003, ClassificationType.E3_882_004, ClassificationType.E3_883_001, ClassificationType.E3_883_002, ClassificationType.E3_883_003, ClassificationType.E3_883_004, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_11, new List<ClassificationType> { ClassificationType.E3_101, ClassificationType.E3_102_001, ClassificationType.E3_102_002, ClassificationType.E3_102_003, ClassificationType.E3_102_004, ClassificationType.E3_102_005, ClassificationType.E3_102_006, ClassificationType.E3_201, ClassificationType.E3_202_001, ClassificationType.E3_202_002, ClassificationType.E3_202_003, ClassificationType.E3_202_004, ClassificationType.E3_202_005, ClassificationType.E3_207, ClassificationType.E3_301, ClassificationType.E3_302_001, ClassificationType.E3_302_002, ClassificationType.E3_302_003, ClassificationType.E3_302_004, ClassificationType.E3_302_005, ClassificationType.E3_307, ClassificationType.E3_312, ClassificationType.E3_313_001, ClassificationType.E3_313_002, ClassificationType.E3_313_003, ClassificationType.E3_313_004, ClassificationType.E3_313_005, ClassificationType.E3_581_001, ClassificationType.E3_581_002, ClassificationType.E3_581_003, ClassificationType.E3_582, ClassificationType.E3_583, ClassificationType.E3_584, ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_007, ClassificationType.E3_585_008, ClassificationType.E3_585_009, ClassificationType.E3_585_010, ClassificationType.E3_585_011, ClassificationType.E3_585_012, ClassificationType.E3_585_013, ClassificationType.E3_585_014, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586, ClassificationType.E3_587, ClassificationType.E3_588, ClassificationType.E3_589, ClassificationType.E3_882_001, ClassificationType.E3_882_002, ClassificationType.E3_882_003, ClassificationType.E3_882_004, ClassificationType.E3_883_001, ClassificationType.E3_883_002, ClassificationType.E3_883_003, ClassificationType.E3_883_004, ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_12, new List<ClassificationType> { ClassificationType.E3_102_001, ClassificationType.E3_102_002, ClassificationType.E3_102_003, ClassificationType.E3_102_004, ClassificationType.E3_102_005, ClassificationType.E3_102_006, ClassificationType.E3_202_001, ClassificationType.E3_202_002, ClassificationType.E3_202_003, ClassificationType.E3_202_004, ClassificationType.E3_202_005, ClassificationType.E3_302_001, ClassificationType.E3_302_002, ClassificationType.E3_302_003, ClassificationType.E3_302_004, ClassificationType.E3_302_005, ClassificationType.E3_313_001, ClassificationType.E3_313_002, ClassificationType.E3_313_003, ClassificationType.E3_313_004, ClassificationType.E3_313_005, ClassificationType.E3_581_001, ClassificationType.E3_581_002, ClassificationType.E3_581_003, ClassificationType.E3_582, ClassificationType.E3_583, ClassificationType.E3_584, ClassificationType.E3_585_001, ClassificationType.E3_585_002, ClassificationType.E3_585_003, ClassificationType.E3_585_004, ClassificationType.E3_585_005, ClassificationType.E3_585_006, ClassificationType.E3_585_007, ClassificationType.E3_585_008, ClassificationType.E3_585_009, ClassificationType.E3_585_010, ClassificationType.E3_585_011, ClassificationType.E3_585_012, ClassificationType.E3_585_013, ClassificationType.E3_585_014, ClassificationType.E3_585_015, ClassificationType.E3_585_016, ClassificationType.E3_586, ClassificationType.E3_587, ClassificationType.E3_588, ClassificationType.E3_589, ClassificationType.E3_882_001, ClassificationType.E3_882_002, ClassificationType.E3_882_003, ClassificationType.E3_882_004, ClassificationType.E3_883_001, ClassificationType.E3_883_002, ClassificationType.E3_883_003, ClassificationType.E3_883_004}},
                { ClassificationCategory.category2_13, new List<ClassificationType> { ClassificationType.E3_101, ClassificationType.E3_201, ClassificationType.E3_207, ClassificationType.E3_301, ClassificationType.E3_307, ClassificationType.E3_312,}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            },
        });
        // Code "17.6" puts NULL_E3 under 2_12 as well as 2_95, so 2_12 here carries no E3 value at
        // all. That is the reverse of "17.5", where 2_12 holds every E3 value except NULL_E3. Both
        // foreign flags are off.
        EggrafesOntotitas_LoipesEggrafesTaktopoiisisEksodon_ForologikiVasi = new InvoiceType(new InvoiceTypeCreateParams{
            Name = "Εγγραφές Τακτοποίησης Εσόδων-Εξόδων - Εγγραφές Οντότητας - Λοιπές Εγγραφές Τακτοποίησης Εξόδων - Φορολογική Βάση",
            Code = "17.6",
            HasCounterpart = false,
            HasPayments = false,
            HasTaxes = false,

            ValidForEU = false,
            ValidForOutsideEU = false,

            ValidExpensesClassifications = new Dictionary<ClassificationCategory, IList<ClassificationType>>{
                { ClassificationCategory.category2_12, new List<ClassificationType> { ClassificationType.NULL_E3}},
                { ClassificationCategory.category2_95, new List<ClassificationType> { ClassificationType.NULL_E3}},
                {ClassificationCategory.category_vat,new List<ClassificationType>{
                    ClassificationType.VAT_361,
                    ClassificationType.VAT_362,
                    ClassificationType.VAT_363,
                    ClassificationType.VAT_364,
                    ClassificationType.VAT_365,
                    ClassificationType.VAT_366,
                }},
            },
        });
// Built last because it reads the fields above: placed any earlier, it would capture null for
// every field not yet assigned. It lists all 49 entries once each, in creation order, grouped by
// the leading number of their Code. That order puts "13.4" before "13.30", so it is not numeric
// order. A new entry has to be both assigned above and added here, or it will be missing from the
// array.
invoiceTypes = new[] {
                TimologioPolisis,
                TimologioPolisis_EndokoinotikesParadoseis,
                TimologioPolisis_ParadoseisTritonXoron,
                TimologioPolisis_PolisiGiaLogariasmoTriton,
                TimologioPolisis_EkkatharisiPoliseonTriton_AmoiviApoPoliseisTriton,
                TimologioPolisis_SimpliromatikoParastatiko,
                TimologioParoxisYpiresion,
                TimologioParoxis_EndokoinotikiParoxiYpiresion,
                TimologioParoxis_ParoxiYpiresionSeLiptiTritisXoras,
                TimologioParoxisYpiresion_SimpliromatikoParastatiko,
                TitlosKtisis_MiYpoxreosEkdotis,
                TitlosKtisis_ArnisiEkdosisApoYpoxreoEkdoti,
                PistotikoTimologio_Sysxetizomeno,
                PistotikoTimologio_MiSysxetizomeno,
                StoixeioAytoparadosis,
                StoixeioIdioxrisimopoiisis,
                SymvolaioEsodo,
                EnoikioEsodo,
                EidikoStoixio_ApodeixisEispraksisForouDiamonis,
                EidikoStoixio_ApodeixisEispraksisPOS,
                EidikoStoixio_ApodeixisEpistrofisPOS,
                EidikoStoixio_DeltioParaggeliasEstiasi,
                ParastatikoDiakinisis_DeltioApostolis,
                MiAntikrizomenoParastatikoEkdoti_ALP,
                MiAntikrizomenoParastatikoEkdoti_APY,
                MiAntikrizomenoParastatikoEkdoti_AplopoiimenoTimologio,
                MiAntikrizomenoParastatikoEkdoti_PistotikoStoixeioLianikis,
                MiAntikrizomenoParastatikoEkdoti_ApodeixiLianikisPolisisGiaLogariasmoTriton,
                MiAntikrizomenoParastatikoLipti_ExodaAgoresLianikonSynallagon,
                MiAntikrizomenoParastatikoLipti_ParoxiLianikonSynallagon,
                MiAntikrizomenoParastatikoLipti_Koinoxrista, 
                
                MiAntikrizomenoParastatikoLipti_Syndromes,
                MiAntikrizomenoParastatikoLipti_ParastatikaOntotitasOsAnagrafontaiApoTinIdia_Dynamiko,
                MiAntikrizomenoParastatikoLipti_PistotikoStoixeioLianikis,
                AntikrizomenaParastatikaLipti_TimologioEndokoinotikesApoktiseis,
                AntikrizomenaParastatikaLipti_TimologioApoktiseisTritonXoron,
                AntikrizomenaParastatikaLipti_TimologioEndokoinotikiLipsiYpiresion,
                AntikrizomenaParastatikaLipti_TimologioLipsiYpiresionTritonXoron,
                AntikrizomenaParastatikaLipti_EfkaKaiLoipoiAsfalistikoiOrganismoi,
                AntikrizomenaParastatikaLipti_ParastatikaOntotitasOsAnagrafontaiApoTinIdia_Dynamiko,
                AntikrizomenaParastatikaLipti_PistotikoImedapisAllodapis,
                SymvolaioEksodo,
                EnoikioEksodo,
                EggrafesOntotitas_Misthodosia,
                EggrafesOntotitas_Aposveseis,
                EggrafesOntotitas_LoipesEggrafesTaktopoiisisEsodon_LogistikiVasi,
                EggrafesOntotitas_LoipesEggrafesTaktopoiisisEsodon_ForologikiVasi,
                EggrafesOntotitas_LoipesEggrafesTaktopoiisisEksodon_LogistikiVasi, 
                EggrafesOntotitas_LoipesEggrafesTaktopoiisisEksodon_ForologikiVasi
            };
        }
    }
}
