/*
 * Defines a fixed set of 31 VAT exemption categories, each pairing a numeric code from 1 to 31
 * with a Greek description. The public static fields hold the instances, and a private array
 * gathers them in code order. The static methods read that array to list every category, to list
 * their codes, or to look one up by code. Because the constructor is private, no further instances
 * can be made outside the class.
 */
using System.Linq;

namespace MyData.Core.AadeModels;

public class VatExemptionCategory
{
    /// <summary>
    /// Each field gets a distinct code, and the number in the field name matches it, so the codes
    /// run from 1 to 31 without gaps.
    /// </summary>
    public static VatExemptionCategory VatExemptionCategory1 = new(1, "Χωρίς ΦΠΑ – άρθρο 2 και 3 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory2 = new(2, "Χωρίς ΦΠΑ – άρθρο 5 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory3 = new(3, "Χωρίς ΦΠΑ – άρθρο 13 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory4 = new(4, "Χωρίς ΦΠΑ – άρθρο 14 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory5 = new(5, "Χωρίς ΦΠΑ – άρθρο 16 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory6 = new(6, "Χωρίς ΦΠΑ – άρθρο 19 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory7 = new(7, "Χωρίς ΦΠΑ – άρθρο 22 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory8 = new(8, "Χωρίς ΦΠΑ – άρθρο 24 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory9 = new(9, "Χωρίς ΦΠΑ – άρθρο 25 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory10 = new(10, "Χωρίς ΦΠΑ – άρθρο 26 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory11 = new(11, "Χωρίς ΦΠΑ – άρθρο 27 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory12 = new(12, "Χωρίς ΦΠΑ – άρθρο 27 - Πλοία Ανοικτής Θαλάσσης του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory13 = new(13, "Χωρίς ΦΠΑ – άρθρο 27.1.γ - Πλοία Ανοικτής Θαλάσσης του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory14 = new(14, "Χωρίς ΦΠΑ – άρθρο 28 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory15 = new(15, "Χωρίς ΦΠΑ – άρθρο 39 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory16 = new(16, "Χωρίς ΦΠΑ – άρθρο 39α του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory17 = new(17, "Χωρίς ΦΠΑ – άρθρο 40 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory18 = new(18, "Χωρίς ΦΠΑ – άρθρο 41 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory19 = new(19, "Χωρίς ΦΠΑ – άρθρο 47 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory20 = new(20, "ΦΠΑ εμπεριεχόμενος - άρθρο 43 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory21 = new(21, "ΦΠΑ εμπεριεχόμενος - άρθρο 44 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory22 = new(22, "ΦΠΑ εμπεριεχόμενος - άρθρο 45 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory23 = new(23, "ΦΠΑ εμπεριεχόμενος - άρθρο 46 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory24 = new(24, "Χωρίς ΦΠΑ - άρθρο 6 του Κώδικα ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory25 = new(25, "Χωρίς ΦΠΑ - ΠΟΛ.1029/1995");
    public static VatExemptionCategory VatExemptionCategory26 = new(26, "Χωρίς ΦΠΑ - ΠΟΛ.1167/2015");
    public static VatExemptionCategory VatExemptionCategory27 = new(27, "Λοιπές Εξαιρέσεις ΦΠΑ");
    public static VatExemptionCategory VatExemptionCategory28 = new(28, "Χωρίς ΦΠΑ – άρθρο 24 περ. β' παρ.1 του Κώδικα ΦΠΑ, (Tax Free)");
    public static VatExemptionCategory VatExemptionCategory29 = new(29, "Χωρίς ΦΠΑ – άρθρο 47β, του Κώδικα ΦΠΑ (OSS μη ενωσιακό καθεστώς)");
    public static VatExemptionCategory VatExemptionCategory30 = new(30, "Χωρίς ΦΠΑ – άρθρο 47γ, του Κώδικα ΦΠΑ (OSS ενωσιακό καθεστώς)");
    public static VatExemptionCategory VatExemptionCategory31 = new(31, "Χωρίς ΦΠΑ – άρθρο 47δ του Κώδικα ΦΠΑ (IOSS)");

    /// <summary>
    /// Because this is private, the set stays limited to the instances declared above, and storing
    /// the code as uint means it can never be negative.
    /// </summary>
    private VatExemptionCategory(uint code, string description)
    {
        Code = code;
        Description = description;
    }

    /// <summary>
    /// Static initialisers run in textual order, so this array must stay below the 31 fields; if it
    /// were declared above them, every element would be null. Its order, codes 1 to 31, is the
    /// order that GetAll and GetValidCodes return.
    /// </summary>
    private static readonly VatExemptionCategory[] vatExemptionCategories = new[]
    {
        VatExemptionCategory1,
        VatExemptionCategory2,
        VatExemptionCategory3,
        VatExemptionCategory4,
        VatExemptionCategory5,
        VatExemptionCategory6,
        VatExemptionCategory7,
        VatExemptionCategory8,
        VatExemptionCategory9,
        VatExemptionCategory10,
        VatExemptionCategory11,
        VatExemptionCategory12,
        VatExemptionCategory13,
        VatExemptionCategory14,
        VatExemptionCategory15,
        VatExemptionCategory16,
        VatExemptionCategory17,
        VatExemptionCategory18,
        VatExemptionCategory19,
        VatExemptionCategory20,
        VatExemptionCategory21,
        VatExemptionCategory22,
        VatExemptionCategory23,
        VatExemptionCategory24,
        VatExemptionCategory25,
        VatExemptionCategory26,
        VatExemptionCategory27,
        VatExemptionCategory28,
        VatExemptionCategory29,
        VatExemptionCategory30,
        VatExemptionCategory31,
    };

    public uint Code { get; }
    public string Description { get; }

    /// <summary>
    /// Returns the class's own array rather than a copy, holding all 31 categories in code order.
    /// </summary>
    public static VatExemptionCategory[] GetAll()
    {
        return vatExemptionCategories;
    }

    /// <summary>
    /// Yields only the code as a decimal string: category 12 gives "12", and the description is
    /// never included.
    /// </summary>
    public override string ToString()
    {
        return Code.ToString();
    }

    /// <summary>
    /// Projects each category to its code and builds a new array on every call, here {1, 2, …, 31}.
    /// </summary>
    public static uint[] GetValidCodes()
    {
        return vatExemptionCategories.Select(x => x.Code).ToArray();
    }

    /// <summary>
    /// The argument is an int while Code is a uint, so both are widened to long for the comparison.
    /// A value of -1 matches nothing and returns null, as do 0 and 32, while 5 returns the category
    /// with code 5. The method scans the 31 entries one by one.
    /// </summary>
    public static VatExemptionCategory GetByCode(int code)
    {
        return vatExemptionCategories.FirstOrDefault(x => x.Code == code);
    }
}
