/*
 * Defines the fixed set of VAT categories, each a code from 1 to 8 with a label and an optional
 * rate, held in one private array that every lookup searches. Callers find a category by code or
 * by rate, or ask for code 8 directly, since it has no rate and cannot be found by percentage.
 */
using MyData.Core.AadeModels;
using System.Linq;

namespace MyData.Core.AadeModels
{
    public class VatCategory
    {
        public static VatCategory VatCategory24 = new VatCategory(1, "ΦΠΑ συντελεστής 24%", 24);
        public static VatCategory VatCategory13 = new VatCategory(2, "ΦΠΑ συντελεστής 13%", 13);
        public static VatCategory VatCategory6 = new VatCategory(3, "ΦΠΑ συντελεστής 6%", 6);
        public static VatCategory VatCategory17 = new VatCategory(4, "ΦΠΑ συντελεστής 17%", 17);
        public static VatCategory VatCategory9 = new VatCategory(5, "ΦΠΑ συντελεστής 9%", 9);
        public static VatCategory VatCategory4 = new VatCategory(6, "ΦΠΑ συντελεστής 4%", 4);
        public static VatCategory VatCategory0 = new VatCategory(7, "Άνευ Φ.Π.Α.", decimal.Zero);
        public static VatCategory VatCategoryEggrafesXorisFpa_MisthodosiaAposveseisKlp = new VatCategory(8, "Εγγραφές χωρίς ΦΠΑ (πχ Μισθοδοσία, Αποσβέσεις)");

        /// <summary>
        /// Static initializers run in textual order, so this array must follow the fields it lists
        /// or it would contain nulls.
        /// </summary>
        private static readonly VatCategory[] VatCategories = new VatCategory[] {
            VatCategory24,
            VatCategory13,
            VatCategory6,
            VatCategory17,
            VatCategory9,
            VatCategory4,
            VatCategory0,
            VatCategoryEggrafesXorisFpa_MisthodosiaAposveseisKlp
        };

        private readonly decimal? _vatPercentage;

        private VatCategory(uint code, string description, decimal? vatPercentage = null)
        {
            Code = code;
            Description = description;
            _vatPercentage = vatPercentage;
        }
        public uint Code { get; }

        public string Description { get; }

        public decimal? VatPercentage
        {
            get { return _vatPercentage; }
        }

        /// <summary>
        /// Returns the array instance that the lookups search, not a copy.
        /// </summary>
        public static VatCategory[] GetAll()
        {
            return VatCategories;
        }

        /// <summary>
        /// With the flag set, the percentage is ignored and code 8 is returned; otherwise the first
        /// category with an equal rate is returned. For example, 13 gives code 2, and a rate such
        /// as 5 that matches none gives null.
        /// </summary>
        public static VatCategory GetByPercentage(decimal percentage, bool isMistodosiaAposveseisKlp = false)
        {
            if (isMistodosiaAposveseisKlp)
            {
                return VatCategoryEggrafesXorisFpa_MisthodosiaAposveseisKlp;
            }
            return VatCategories.FirstOrDefault(x => x._vatPercentage.HasValue && x._vatPercentage.Value == percentage);
        }

        public static VatCategory GetByCode(uint code)
        {
            return VatCategories.FirstOrDefault(x => x.Code == code);
        }

        public static VatCategory GetVatCategoryForMistodosiesAposveseisKlp()
        {
            return VatCategoryEggrafesXorisFpa_MisthodosiaAposveseisKlp;
        }

        public static uint[] GetValidCodes()
        {
            return VatCategories.Select(x => x.Code).ToArray();
        }

        public static decimal[] GetValidPercentages()
        {
            // Skips code 8, so it returns seven values, 24 through 0, in array order.
            return VatCategories.Where(x => x._vatPercentage.HasValue).Select(x => x._vatPercentage.Value).ToArray();
        }

        public override string ToString()
        {
            return Code.ToString();
        }
    }
}
