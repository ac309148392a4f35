/*
 * Provides a fixed set of twelve special invoice categories, each a numeric code paired with a
 * Greek description. They are static instances built through a private constructor, so outside
 * code cannot create others. A private array lists them in code order, and GetAll and
 * GetValidCodes both read from it. ToString joins the code and the description.
 */
using System.Linq;

namespace MyData.Core.AadeModels
{
	public class SpecialInvoiceCategory
	{
		public int Code { get; }
		public string Description { get; }

		/// <summary>
		/// Private, so the only instances that exist are the static fields declared below.
		/// </summary>
		private SpecialInvoiceCategory(int code, string description)
		{
			Code = code;
			Description = description;
		}

		/*
 ΚΩΔ,ΠΕΔΙΟ
    1,Επιδοτήσεις – Επιχορηγήσεις
    2,Έσοδα Λιανικής Ξενοδοχείων
    3,Λογιστική Εγγραφή
    4,Τax Free
    5,Σύνθετες συναλλαγές ημεδαπής – αλλοδαπής
    6,"Δικαιούχοι του άρθρου 3 της υπό στοιχεία 139818 ΕΞ2022/28.09.2022 (Β’5083) κοινής υπουργικής  απόφασης"
    7,Αγορά αγροτικών αγαθών υπηρεσιών Άρθρο 41 του Κώδικα ΦΠΑ
    8,Έσοδα Λιανικών ΦΗΜ ΑΑΔΕ_1
    9,Έσοδα Λιανικών ΦΗΜ ΑΑΔΕ_2
    10,Έσοδα Λιανικών ΦΗΜ Επιχείρησης Απόκλιση
    11,Επίδομα Θέρμανσης
    12,Συναλλαγές εστίασης
  */

		public static SpecialInvoiceCategory Epidotiseis_Epixorigiseis_1 = new SpecialInvoiceCategory(1, "Επιδοτήσεις – Επιχορηγήσεις");
		public static SpecialInvoiceCategory EsodaLianikisKsenodoxion_2 = new SpecialInvoiceCategory(2, "Έσοδα Λιανικής Ξενοδοχείων");
		public static SpecialInvoiceCategory LogistikiEggrafi_3 = new SpecialInvoiceCategory(3, "Λογιστική Εγγραφή");
		public static SpecialInvoiceCategory TaxFree_4 = new SpecialInvoiceCategory(4, "Tax Free");
		public static SpecialInvoiceCategory SynthetesSynallages_Imedapis_Allodapis_5 = new SpecialInvoiceCategory(5, "Σύνθετες συναλλαγές ημεδαπής – αλλοδαπής");
		public static SpecialInvoiceCategory DikaiouxoiArthrou3_139818_6 = new SpecialInvoiceCategory(6, "Δικαιούχοι του άρθρου 3 της υπό στοιχεία 139818 ΕΞ2022/28.09.2022 (Β’5083) κοινής υπουργικής απόφασης");
		public static SpecialInvoiceCategory AgoraAgrotikonAgathonYpiresion_7 = new SpecialInvoiceCategory(7, "Αγορά αγροτικών αγαθών υπηρεσιών Άρθρο 41 του Κώδικα ΦΠΑ");
		public static SpecialInvoiceCategory EsodaLianikon_FHM_AADE_1_8 = new SpecialInvoiceCategory(8, "Έσοδα Λιανικών ΦΗΜ ΑΑΔΕ_1");
		public static SpecialInvoiceCategory EsodaLianikon_FHM_AADE_2_9 = new SpecialInvoiceCategory(9, "Έσοδα Λιανικών ΦΗΜ ΑΑΔΕ_2");
		public static SpecialInvoiceCategory EsodaLianikon_FHM_Epixirisis_Apoklisi_10 = new SpecialInvoiceCategory(10, "Έσοδα Λιανικών ΦΗΜ Επιχείρησης Απόκλιση");
		public static SpecialInvoiceCategory EpidomaThermansis_11 = new SpecialInvoiceCategory(11, "Επίδομα Θέρμανσης");
		public static SpecialInvoiceCategory SynallagesEstiasis_12 = new SpecialInvoiceCategory(12, "Συναλλαγές εστίασης");

		/// <summary>
		/// C# runs static field initializers in textual order. Because this array is declared after
		/// the public fields, it receives the twelve instances; moved above them, it would be
		/// filled with nulls.
		/// </summary>
		private static readonly SpecialInvoiceCategory[] specialInvoiceCategories = new[]
		{
			Epidotiseis_Epixorigiseis_1,
			EsodaLianikisKsenodoxion_2,
			LogistikiEggrafi_3,
			TaxFree_4,
			SynthetesSynallages_Imedapis_Allodapis_5,
			DikaiouxoiArthrou3_139818_6,
			AgoraAgrotikonAgathonYpiresion_7,
			EsodaLianikon_FHM_AADE_1_8,
			EsodaLianikon_FHM_AADE_2_9,
			EsodaLianikon_FHM_Epixirisis_Apoklisi_10,
			EpidomaThermansis_11,
			SynallagesEstiasis_12,
		};

		/// <summary>
		/// Returns the shared array itself rather than a copy, so writing into the result changes
		/// what later GetAll and GetValidCodes calls see.
		/// </summary>
		public static SpecialInvoiceCategory[] GetAll() => specialInvoiceCategories;
		/// <summary>
		/// Builds a new array on each call, here 1 through 12 in array order.
		/// </summary>
		public static int[] GetValidCodes() => specialInvoiceCategories.Select(x => x.Code).ToArray();

		/// <summary>
		/// For example, TaxFree_4 gives "4 - Tax Free".
		/// </summary>
		public override string ToString()
		{
			return Code.ToString() + " - " + Description;
		}
	}
}
