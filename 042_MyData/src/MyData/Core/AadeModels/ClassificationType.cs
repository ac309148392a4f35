/*
 * Defines a fixed set of classification values, each holding a code, a description and three
 * flags, created once as static read-only instances and collected into one private array. All
 * lookups and listings read that array. GetByCode scans it in declaration order, while GetAll,
 * GetValidCodes and GetVatCodes sort it on their first call and keep the sorted result in a static
 * field for later calls. The constructors are private, so no other instances can exist and the
 * values returned can be compared by reference. The Code property can hide the stored code when
 * IsNullCode is set, but lookups and listings always read the private field directly.
 */
using System.Linq;

namespace MyData.Core.AadeModels;

/// <summary>
/// Represents the various AADE model classifications.
/// </summary>
public class ClassificationType
{
	#region Σχέδιο Ε3
	/// <summary>
	/// Entries from here through E3_881_004 use the three-argument constructor with isEsoda true,
	/// which passes false on to isNullCode and isVatCode; callers that split on IsEsoda put this
	/// group on one side.
	/// </summary>
	public static readonly ClassificationType E3_106 = new ClassificationType("E3_106", "Ιδιοπαραγωγή παγίων - Αυτοπαραδόσεις - Καταστροφές αποθεμάτων/Εμπορεύματα",								true);
	public static readonly ClassificationType E3_205 = new ClassificationType("E3_205", "Ιδιοπαραγωγή παγίων - Αυτοπαραδόσεις - Καταστροφές αποθεμάτων/Πρώτες ύλες και λοιπά υλικά",							true);
	public static readonly ClassificationType E3_210 = new ClassificationType("E3_210", "Ιδιοπαραγωγή παγίων - Αυτοπαραδόσεις - Καταστροφές αποθεμάτων/Προϊόντα και παραγωγή σε εξέλιξη",					true);
	public static readonly ClassificationType E3_305 = new ClassificationType("E3_305", "Ιδιοπαραγωγή παγίων - Αυτοπαραδόσεις – Καταστροφές αποθεμάτων/Πρώτες ύλες και λοιπά υλικά",						true);
	public static readonly ClassificationType E3_310 = new ClassificationType("E3_310", "Ιδιοπαραγωγή παγίων - Αυτοπαραδόσεις - Καταστροφές αποθεμάτων/Προϊόντα και παραγωγή σε εξέλιξη",					true);
	public static readonly ClassificationType E3_318 = new ClassificationType("E3_318", "Ιδιοπαραγωγή παγίων - Αυτοπαραδόσεις - Καταστροφές αποθεμάτων/Έξοδα παραγωγής",										true);
	/// <summary>
	/// The _001 to _007 suffixes are separate codes in their own right, so each one needs its own
	/// instance and its own slot in the classificationTypes array to be found by GetByCode.
	/// </summary>
	public static readonly ClassificationType E3_561_001 = new ClassificationType("E3_561_001", "Πωλήσεις αγαθών και υπηρεσιών Χονδρικές - Επιτηδευματιών",											true);
	public static readonly ClassificationType E3_561_002 = new ClassificationType("E3_561_002", "Πωλήσεις αγαθών και υπηρεσιών Χονδρικές βάσει άρθρου 39α παρ 5 του Κώδικα Φ.Π.Α. (Ν.2859/2000)",					true);
	public static readonly ClassificationType E3_561_003 = new ClassificationType("E3_561_003", "Πωλήσεις αγαθών και υπηρεσιών Λιανικές - Ιδιωτική Πελατεία",											true);
	public static readonly ClassificationType E3_561_004 = new ClassificationType("E3_561_004", "Πωλήσεις αγαθών και υπηρεσιών Λιανικές βάσει άρθρου 39α παρ 5 του Κώδικα Φ.Π.Α. (Ν.2859/2000)",					true);
	public static readonly ClassificationType E3_561_005 = new ClassificationType("E3_561_005", "Πωλήσεις αγαθών και υπηρεσιών Εξωτερικού Ενδοκοινοτικές",												true);
	public static readonly ClassificationType E3_561_006 = new ClassificationType("E3_561_006", "Πωλήσεις αγαθών και υπηρεσιών Εξωτερικού Τρίτες Χώρες",													true);
	public static readonly ClassificationType E3_561_007 = new ClassificationType("E3_561_007", "Πωλήσεις αγαθών και υπηρεσιών Λοιπά",																	true);
	public static readonly ClassificationType E3_562 = new ClassificationType("E3_562", "Λοιπά συνήθη έσοδα",																						true);
	public static readonly ClassificationType E3_563 = new ClassificationType("E3_563", "Πιστωτικοί τόκοι και συναφή έσοδα",																		true);
	public static readonly ClassificationType E3_564 = new ClassificationType("E3_564", "Πιστωτικές συναλλαγματικές διαφορές",																		true);
	public static readonly ClassificationType E3_565 = new ClassificationType("E3_565", "Έσοδα συμμετοχών",																							true);
	public static readonly ClassificationType E3_566 = new ClassificationType("E3_566", "Κέρδη από διάθεση μη κυκλοφορούντων περιουσιακών στοιχείων",												true);
	public static readonly ClassificationType E3_567 = new ClassificationType("E3_567", "Κέρδη από αναστροφή προβλέψεων και απομειώσεων",															true);
	public static readonly ClassificationType E3_568 = new ClassificationType("E3_568", "Κέρδη από επιμέτρηση στην εύλογη αξία",																	true);
	public static readonly ClassificationType E3_570 = new ClassificationType("E3_570", "Ασυνήθη έσοδα και κέρδη",																					true);
	public static readonly ClassificationType E3_595 = new ClassificationType("E3_595", "Έξοδα σε ιδιοπαραγωγή",																						true);
	public static readonly ClassificationType E3_596 = new ClassificationType("E3_596", "Επιδοτήσεις - Επιχορηγήσεις",																					true);
	public static readonly ClassificationType E3_597 = new ClassificationType("E3_597", "Επιδοτήσεις - Επιχορηγήσεις για επενδυτικούς σκοπούς - κάλυψη δαπανών",									true);
	/// <summary>
	/// Fixed-asset sales and sales on behalf of others keep isEsoda true like the sales codes above
	/// them, so IsEsoda alone does not tell asset sales from ordinary sales.
	/// </summary>
	public static readonly ClassificationType E3_880_001 = new ClassificationType("E3_880_001", "Πωλήσεις Παγίων Χονδρικές",																		true);
	public static readonly ClassificationType E3_880_002 = new ClassificationType("E3_880_002", "Πωλήσεις Παγίων Λιανικές",																		true);
	public static readonly ClassificationType E3_880_003 = new ClassificationType("E3_880_003", "Πωλήσεις Παγίων Εξωτερικού Ενδοκοινοτικές",													true);
	public static readonly ClassificationType E3_880_004 = new ClassificationType("E3_880_004", "Πωλήσεις Παγίων Εξωτερικού Τρίτες Χώρες",														true);
	public static readonly ClassificationType E3_881_001 = new ClassificationType("E3_881_001", "Πωλήσεις για λογ/σμο Τρίτων Χονδρικές",														true);
	public static readonly ClassificationType E3_881_002 = new ClassificationType("E3_881_002", "Πωλήσεις για λογ/σμο Τρίτων Λιανικές",															true);
	public static readonly ClassificationType E3_881_003 = new ClassificationType("E3_881_003", "Πωλήσεις για λογ/σμο Τρίτων Εξωτερικού Ενδοκοινοτικές",										true);
	public static readonly ClassificationType E3_881_004 = new ClassificationType("E3_881_004", "Πωλήσεις για λογ/σμο Τρίτων Εξωτερικού Τρίτες Χώρες",											true);
	/// <summary>
	/// From here through E3_883_004 every entry passes false for isEsoda, so these instances report
	/// IsEsoda, IsNullCode and IsVatCode all as false.
	/// </summary>
	public static readonly ClassificationType E3_101 = new ClassificationType("E3_101", "Εμπορεύματα έναρξης",																						false);
	public static readonly ClassificationType E3_102_001 = new ClassificationType("E3_102_001", "Αγορές εμπορευμάτων χρήσης(καθαρό ποσό)/Χονδρικές",											false);
	public static readonly ClassificationType E3_102_002 = new ClassificationType("E3_102_002", "Αγορές εμπορευμάτων χρήσης(καθαρό ποσό)/Λιανικές",												false);
	public static readonly ClassificationType E3_102_003 = new ClassificationType("E3_102_003", "Αγορές εμπορευμάτων χρήσης(καθαρό ποσό)/Αγαθών του άρθρου 39α παρ.5 του Κώδικα Φ.Π.Α. (ν.2859/2000)",				false);
	public static readonly ClassificationType E3_102_004 = new ClassificationType("E3_102_004", "Αγορές εμπορευμάτων χρήσης(καθαρό ποσό)/Εξωτερικού Ενδοκοινοτικές",									false);
	public static readonly ClassificationType E3_102_005 = new ClassificationType("E3_102_005", "Αγορές εμπορευμάτων χρήσης(καθαρό ποσό)/Εξωτερικού Τρίτες Χώρες",										false);
	public static readonly ClassificationType E3_102_006 = new ClassificationType("E3_102_006", "Αγορές εμπορευμάτων χρήσης(καθαρό ποσό)Λοιπά",														false);
	public static readonly ClassificationType E3_104 = new ClassificationType("E3_104", "Εμπορεύματα λήξης",																						false);
	public static readonly ClassificationType E3_201 = new ClassificationType("E3_201", "Πρώτες ύλες και υλικά έναρξης/Παραγωγή",																	false);
	public static readonly ClassificationType E3_202_001 = new ClassificationType("E3_202_001", "Αγορές πρώτων υλών και υλικών χρήσης(καθαρό ποσό)/Χονδρικές",										false);
	public static readonly ClassificationType E3_202_002 = new ClassificationType("E3_202_002", "Αγορές πρώτων υλών και υλικών χρήσης(καθαρό ποσό)/Λιανικές",											false);
	public static readonly ClassificationType E3_202_003 = new ClassificationType("E3_202_003", "Αγορές πρώτων υλών και υλικών χρήσης(καθαρό ποσό)/Εξωτερικού Ενδοκοινοτικές",								false);
	public static readonly ClassificationType E3_202_004 = new ClassificationType("E3_202_004", "Αγορές πρώτων υλών και υλικών χρήσης(καθαρό ποσό)/Εξωτερικού Τρίτες Χώρες",									false);
	public static readonly ClassificationType E3_202_005 = new ClassificationType("E3_202_005", "Αγορές πρώτων υλών και υλικών χρήσης(καθαρό ποσό)/Λοιπά",													false);
	public static readonly ClassificationType E3_204 = new ClassificationType("E3_204", "Αποθέματα λήξης πρώτων υλών και υλικών/Παραγωγή",															false);
	public static readonly ClassificationType E3_207 = new ClassificationType("E3_207", "Προϊόντα και παραγωγή σε εξέλιξη έναρξης/Παραγωγή",														false);
	public static readonly ClassificationType E3_209 = new ClassificationType("E3_209", "Προϊόντα και παραγωγή σε εξέλιξη λήξης/Παραγωγή",															false);
	public static readonly ClassificationType E3_301 = new ClassificationType("E3_301", "Πρώτες ύλες και υλικά έναρξης/Αγροτική",																	false);
	/// <summary>
	/// E3_302_001 to E3_302_005 repeat the descriptions of E3_202_001 to E3_202_005 word for word,
	/// so only the code tells these entries apart; any search by description would hit the 202
	/// entry first.
	/// </summary>
	public static readonly ClassificationType E3_302_001 = new ClassificationType("E3_302_001", "Αγορές πρώτων υλών και υλικών χρήσης(καθαρό ποσό)/Χονδρικές",										false);
	public static readonly ClassificationType E3_302_002 = new ClassificationType("E3_302_002", "Αγορές πρώτων υλών και υλικών χρήσης(καθαρό ποσό)/Λιανικές",											false);
	public static readonly ClassificationType E3_302_003 = new ClassificationType("E3_302_003", "Αγορές πρώτων υλών και υλικών χρήσης(καθαρό ποσό)/Εξωτερικού Ενδοκοινοτικές",								false);
	public static readonly ClassificationType E3_302_004 = new ClassificationType("E3_302_004", "Αγορές πρώτων υλών και υλικών χρήσης(καθαρό ποσό)/Εξωτερικού Τρίτες Χώρες",									false);
	public static readonly ClassificationType E3_302_005 = new ClassificationType("E3_302_005", "Αγορές πρώτων υλών και υλικών χρήσης(καθαρό ποσό)/Λοιπά",													false);
	public static readonly ClassificationType E3_304 = new ClassificationType("E3_304", "Αποθέματα λήξης πρώτων υλών και υλικών/Αγροτική",															false);
	public static readonly ClassificationType E3_307 = new ClassificationType("E3_307", "Προϊόντα και παραγωγή σε εξέλιξη έναρξης/Αγροτική",														false);
	public static readonly ClassificationType E3_309 = new ClassificationType("E3_309", "Προϊόντα και παραγωγή σε εξέλιξη λήξης/Αγροτική",															false);
	public static readonly ClassificationType E3_312 = new ClassificationType("E3_312", "Αποθέματα έναρξης(ζώων - φυτών)",																			false);
	public static readonly ClassificationType E3_313_001 = new ClassificationType("E3_313_001", "Αγορές ζώων - φυτών(καθαρό ποσό)/Χονδρικές",													false);
	public static readonly ClassificationType E3_313_002 = new ClassificationType("E3_313_002", "Αγορές ζώων - φυτών(καθαρό ποσό)/Λιανικές",														false);
	public static readonly ClassificationType E3_313_003 = new ClassificationType("E3_313_003", "Αγορές ζώων - φυτών(καθαρό ποσό)/Εξωτερικού Ενδοκοινοτικές",											false);
	public static readonly ClassificationType E3_313_004 = new ClassificationType("E3_313_004", "Αγορές ζώων - φυτών(καθαρό ποσό)/Εξωτερικού Τρίτες Χώρες",												false);
	public static readonly ClassificationType E3_313_005 = new ClassificationType("E3_313_005", "Αγορές ζώων - φυτών(καθαρό ποσό)/Λοιπά",																false);
	public static readonly ClassificationType E3_315 = new ClassificationType("E3_315", "Αποθέματα τέλους(ζώων - φυτών)/Αγροτική",																		false);
	/// <summary>
	/// Codes with an _NNN suffix sort directly after their shorter prefix sibling, so E3_581_001
	/// sorts after E3_580-like prefixes and before E3_582 in the sorted listings.
	/// </summary>
	public static readonly ClassificationType E3_581_001 = new ClassificationType("E3_581_001", "Παροχές σε εργαζόμενους/Μικτές αποδοχές",														false);
	public static readonly ClassificationType E3_581_002 = new ClassificationType("E3_581_002", "Παροχές σε εργαζόμενους/Εργοδοτικές εισφορές",												false);
	public static readonly ClassificationType E3_581_003 = new ClassificationType("E3_581_003", "Παροχές σε εργαζόμενους/Λοιπές παροχές",															false);
	public static readonly ClassificationType E3_582 = new ClassificationType("E3_582", "Ζημιές επιμέτρησης περιουσιακών στοιχείων",																false);
	public static readonly ClassificationType E3_583 = new ClassificationType("E3_583", "Χρεωστικές συναλλαγματικές διαφορές",																		false);
	public static readonly ClassificationType E3_584 = new ClassificationType("E3_584", "Ζημιές από διάθεση-απόσυρση μη κυκλοφορούντων περιουσιακών στοιχείων",									false);
	public static readonly ClassificationType E3_585_001 = new ClassificationType("E3_585_001", "Προμήθειες διαχείρισης ημεδαπής - αλλοδαπής(management fees)",										false);
	public static readonly ClassificationType E3_585_002 = new ClassificationType("E3_585_002", "Δαπάνες από συνδεδεμένες επιχειρήσεις",																false);
	public static readonly ClassificationType E3_585_003 = new ClassificationType("E3_585_003", "Δαπάνες από μη συνεργαζόμενα κράτη ή από κράτη με προνομιακό φορολογικό καθεστώς",							false);
	public static readonly ClassificationType E3_585_004 = new ClassificationType("E3_585_004", "Δαπάνες για ενημερωτικές ημερίδες",															false);
	public static readonly ClassificationType E3_585_005 = new ClassificationType("E3_585_005", "Έξοδα υποδοχής και φιλοξενίας",																	false);
	public static readonly ClassificationType E3_585_006 = new ClassificationType("E3_585_006", "Έξοδα ταξιδιών",																					false);
	public static readonly ClassificationType E3_585_007 = new ClassificationType("E3_585_007", "Ασφαλιστικές Εισφορές Αυτοαπασχολούμενων",													false);
	public static readonly ClassificationType E3_585_008 = new ClassificationType("E3_585_008", "Έξοδα και προμήθειες παραγγελιοδόχου για λογαριασμό αγροτών",										false);
	public static readonly ClassificationType E3_585_009 = new ClassificationType("E3_585_009", "Λοιπές Αμοιβές για υπηρεσίες ημεδαπής",													false);
	public static readonly ClassificationType E3_585_010 = new ClassificationType("E3_585_010", "Λοιπές Αμοιβές για υπηρεσίες αλλοδαπής",													false);
	public static readonly ClassificationType E3_585_011 = new ClassificationType("E3_585_011", "Ενέργεια",																							false);
	public static readonly ClassificationType E3_585_012 = new ClassificationType("E3_585_012", "Ύδρευση",																							false);
	public static readonly ClassificationType E3_585_013 = new ClassificationType("E3_585_013", "Τηλεπικοινωνίες",																					false);
	public static readonly ClassificationType E3_585_014 = new ClassificationType("E3_585_014", "Ενοίκια",																							false);
	public static readonly ClassificationType E3_585_015 = new ClassificationType("E3_585_015", "Διαφήμιση και προβολή",																				false);
	public static readonly ClassificationType E3_585_016 = new ClassificationType("E3_585_016", "Λοιπά έξοδα",																						false);
	public static readonly ClassificationType E3_586 = new ClassificationType("E3_586", "Χρεωστικοί τόκοι και συναφή έξοδα",																		false);
	public static readonly ClassificationType E3_587 = new ClassificationType("E3_587", "Αποσβέσεις",																								false);
	public static readonly ClassificationType E3_588 = new ClassificationType("E3_588", "Ασυνήθη έξοδα, ζημιές και πρόστιμα",																		false);
	public static readonly ClassificationType E3_589 = new ClassificationType("E3_589", "Προβλέψεις(εκτός από προβλέψεις για το προσωπικό)",														false);
	public static readonly ClassificationType E3_882_001 = new ClassificationType("E3_882_001", "Αγορές ενσώματων παγίων χρήσης/Χονδρικές",														false);
	public static readonly ClassificationType E3_882_002 = new ClassificationType("E3_882_002", "Αγορές ενσώματων παγίων χρήσης/Λιανικές",														false);
	public static readonly ClassificationType E3_882_003 = new ClassificationType("E3_882_003", "Αγορές ενσώματων παγίων χρήσης/Εξωτερικού Ενδοκοινοτικές",											false);
	public static readonly ClassificationType E3_882_004 = new ClassificationType("E3_882_004", "Αγορές ενσώματων παγίων χρήσης/Εξωτερικού Τρίτες Χώρες",												false);
	public static readonly ClassificationType E3_883_001 = new ClassificationType("E3_883_001", "Αγορές μη ενσώματων παγίων χρήσης/Χονδρικές",													false);
	public static readonly ClassificationType E3_883_002 = new ClassificationType("E3_883_002", "Αγορές μη ενσώματων παγίων χρήσης/Λιανικές",														false);
	public static readonly ClassificationType E3_883_003 = new ClassificationType("E3_883_003", "Αγορές μη ενσώματων παγίων χρήσης/Εξωτερικού Ενδοκοινοτικές",											false);
	public static readonly ClassificationType E3_883_004 = new ClassificationType("E3_883_004", "Αγορές μη ενσώματων παγίων χρήσης/Εξωτερικού Τρίτες Χώρες",												false);
	#endregion

	#region ΦΠΑ/Άλλος Φορέας/Τρίτος/Άλλο
	/// <summary>
	/// The six VAT entries are the only ones built with the five-argument constructor and isVatCode
	/// true, so GetVatCodes returns exactly these six codes; all of them also have IsEsoda false.
	/// </summary>
	public static readonly ClassificationType VAT_361 = new ClassificationType("VAT_361", "Αγορές & δαπάνες στο εσωτερικό της χώρας",																false, false, true);
	public static readonly ClassificationType VAT_362 = new ClassificationType("VAT_362", "Αγορές & εισαγωγές επενδ.Αγαθών(πάγια)",														false, false, true);
	public static readonly ClassificationType VAT_363 = new ClassificationType("VAT_363", "Λοιπές εισαγωγές εκτός επενδ.Αγαθών(πάγια)",													false, false, true);
	public static readonly ClassificationType VAT_364 = new ClassificationType("VAT_364", "Ενδοκοινοτικές αποκτήσεις αγαθών",															false, false, true);
	public static readonly ClassificationType VAT_365 = new ClassificationType("VAT_365", "Ενδοκοινοτικές λήψεις υπηρεσιών άρθρ. 14.2.α",												false, false, true);
	public static readonly ClassificationType VAT_366 = new ClassificationType("VAT_366", "Λοιπές πράξεις λήπτη",																			false, false, true);
	#endregion

	#region Επιπλέον Τύποι
	/// <summary>
	/// NULL_E3 goes through the three-argument constructor like the E3 entries, so IsNullCode stays
	/// false, IsEsoda is true, and the Code property returns its stored code "NULL_E3".
	/// </summary>
	public static readonly ClassificationType NULL_E3 = new ClassificationType("NULL_E3", "Χωρίς τύπο Ε3",  true);
	/// <summary>
	/// The remaining entries all pass isEsoda false. E3_203 and E3_303, and likewise E3_208 and
	/// E3_308, share the same description text, so only their codes distinguish them.
	/// </summary>
	public static readonly ClassificationType E3_103 = new ClassificationType("E3_103", "Απομείωση εμπορευμάτων",															false);
	public static readonly ClassificationType E3_203 = new ClassificationType("E3_203", "Απομείωση πρώτων υλών και υλικών",													false);
	public static readonly ClassificationType E3_303 = new ClassificationType("E3_303", "Απομείωση πρώτων υλών και υλικών",													false);
	public static readonly ClassificationType E3_208 = new ClassificationType("E3_208", "Απομείωση προϊόντων και παραγωγής σε εξέλιξη",											false);
	public static readonly ClassificationType E3_308 = new ClassificationType("E3_308", "Απομείωση προϊόντων και παραγωγής σε εξέλιξη",											false);
	public static readonly ClassificationType E3_314 = new ClassificationType("E3_314", "Απομείωση ζώων - φυτών – εμπορευμάτων",													false);
	public static readonly ClassificationType E3_598_002 = new ClassificationType("E3_598_002", "Αγορές αγαθών που υπάγονται σε ΕΦΚ",												false);
	#endregion

	/// <summary>
	/// Gets a ClassificationType instance by its code.
	/// </summary>
	public static ClassificationType GetByCode(string code)
	{
		// The match is an ordinal string equality against the private field, so case must match
		// exactly. With no match, or with a null argument (no stored code is null), FirstOrDefault
		// returns null. If two entries ever shared a code, the one earlier in classificationTypes
		// would win. Each call is a linear scan over the array.
		return classificationTypes.FirstOrDefault(x => x.code == code);
	}

	// Order all classification types alphabetically by code
	private static ClassificationType[] orderedAll = null;
	/// <summary>
	/// The first call builds the array and later calls return that same instance, so a caller that
	/// writes into the returned array changes what every later caller sees.
	/// </summary>
	public static ClassificationType[] GetAll()
	{
		// A null field is the only sign that the cache has not yet been built. Nothing ever resets
		// it, so entries are sorted once per process.
		if (orderedAll == null)
		{
			// OrderBy uses the default culture-aware string comparison on the stored code. For
			// example, "E3_101" comes before "E3_102_001", which comes before "E3_103", and every
			// E3 code comes before "NULL_E3" and the VAT codes.
			orderedAll = classificationTypes.OrderBy(x => x.code).ToArray();
		}
		return orderedAll;
	}

	// Get all valid classification codes
	private static string[] validCodes = null;
	/// <summary>
	/// Same lazy caching as GetAll: the array is built on the first call and the same instance is
	/// handed out on later calls.
	/// </summary>
	public static string[] GetValidCodes()
	{
		if (validCodes == null)
		{
			// The codes are taken from the private field rather than the Code property, so
			// "NULL_E3" is included, and IsNullCode can never place a null in this list; the
			// result runs from "E3_101" to "VAT_366".
			validCodes = classificationTypes.Select(x => x.code).OrderBy(x => x).ToArray();
		}
		return validCodes;
	}

	// Get all valid VAT classification codes
	private static string[] vatCodes = null;
	/// <summary>
	/// Lazily cached in the same way as GetValidCodes, and the shared array instance is returned to
	/// every caller.
	/// </summary>
	public static string[] GetVatCodes()
	{
		if (vatCodes == null)
		{
			// The filter on IsVatCode keeps only VAT_361 to VAT_366, and sorting leaves them in
			// numeric order because they differ only in their final digit.
			vatCodes = classificationTypes.Where(x => x.IsVatCode).Select(x => x.code).OrderBy(x => x).ToArray();
		}
		return vatCodes;
	}

	/// <summary>
	/// Gets the Classification Code value.
	/// </summary>
	public string Code
	{
		// This is the only member that can hide the stored code. GetByCode and the listing methods
		// bypass it and read the field directly.
		get
		{
			// When IsNullCode is set, callers receive null in place of the code, so code that
			// reads Code must handle null rather than rely on the string.
			if (IsNullCode)
			{
				return null;
			}
			// In every other case the stored string is returned unchanged.
			return code;
		}
	}

	/// <summary>
	/// Gets the Classification Description value.
	/// </summary>
	public string Description { get; }

	/// <summary>
	/// Gets whether the type supports ESODA elements.
	/// </summary>
	public bool IsEsoda { get; }

	/// <summary>
	/// Gets whether the type is a null classification code.
	/// </summary>
	public bool IsNullCode { get; }

	/// <summary>
	/// Gets whether the type is a VAT classification code.
	/// </summary>
	public bool IsVatCode { get; }

	#region Constructors
	/// <summary>
	/// Holds the raw code for every instance. GetByCode, GetAll, GetValidCodes and GetVatCodes all
	/// read this field, so it is the identity used for lookup whatever Code returns.
	/// </summary>
	private readonly string code;
	/// <summary>
	/// Static fields initialize in textual order, so this array must stay below every instance it
	/// lists; placed above them it would be filled with nulls. Any new static instance must also be
	/// added here, or GetByCode and the listings will not see it. This array order, not
	/// alphabetical order, decides which entry GetByCode finds first.
	/// </summary>
	private static readonly ClassificationType[] classificationTypes = { E3_101, E3_102_001, E3_102_002, E3_102_003, E3_102_004, E3_102_005, E3_102_006, E3_104, E3_106, E3_201, E3_202_001, E3_202_002, E3_202_003, E3_202_004, E3_202_005, E3_204, E3_205, E3_207, E3_209, E3_210, E3_301, E3_302_001, E3_302_002, E3_302_003, E3_302_004, E3_302_005, E3_304, E3_305, E3_307, E3_309, E3_310, E3_312, E3_313_001, E3_313_002, E3_313_003, E3_313_004, E3_313_005, E3_315, E3_318, E3_561_001, E3_561_002, E3_561_003, E3_561_004, E3_561_005, E3_561_006, E3_561_007, E3_562, E3_563, E3_564, E3_565, E3_566, E3_567, E3_568, E3_570, E3_581_001, E3_581_002, E3_581_003, E3_582, E3_583, E3_584, E3_585_001, E3_585_002, E3_585_003, E3_585_004, E3_585_005, E3_585_006, E3_585_007, E3_585_008, E3_585_009, E3_585_010, E3_585_011, E3_585_012, E3_585_013, E3_585_014, E3_585_015, E3_585_016, E3_586, E3_587, E3_588, E3_589, E3_595, E3_596, E3_597, E3_880_001, E3_880_002, E3_880_003, E3_880_004, E3_881_001, E3_881_002, E3_881_003, E3_881_004, E3_882_001, E3_882_002, E3_882_003, E3_882_004, E3_883_001, E3_883_002, E3_883_003, E3_883_004, VAT_361, VAT_362, VAT_363, VAT_364, VAT_365, VAT_366, NULL_E3, E3_103, E3_203, E3_303, E3_208, E3_308, E3_314, E3_598_002, };

	/// <summary>
	/// The shortest form fills in false for isNullCode and forwards to the four-argument
	/// constructor; every E3 entry and NULL_E3 are created through it.
	/// </summary>
	private ClassificationType(string code, string description, bool isEsoda) : this(code, description, isEsoda, false)
	{ }
	/// <summary>
	/// Adds false for isVatCode and forwards to the full constructor, so both shorter forms end at
	/// the same assignment logic.
	/// </summary>
	private ClassificationType(string code, string description, bool isEsoda, bool isNullCode) : this(code, description, isEsoda, isNullCode, false)
	{ }
	/// <summary>
	/// The single place where state is set. All properties are get-only and the code field is
	/// readonly, so an instance never changes after this runs.
	/// </summary>
	private ClassificationType(string code, string description, bool isEsoda, bool isNullCode, bool isVatCode)
	{
		// The raw code is written to the private field rather than a property, leaving the Code
		// getter free to substitute null for null-code instances.
		this.code = code;
		// The description is stored exactly as given; no trimming or validation takes place, and
		// nothing here checks that it is unique.
		this.Description = description;
		// The three flags are copied verbatim. The constructor does not check them against each
		// other, so combinations such as isEsoda together with isVatCode would be accepted.
		IsEsoda = isEsoda;
		IsNullCode = isNullCode;
		IsVatCode = isVatCode;
	}
	#endregion
}
