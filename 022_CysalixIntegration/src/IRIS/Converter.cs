using System;
using System.Collections.Generic;
using FileHelpers;

namespace Cysalix.Integration.IRIS
{
    /// <summary>
    /// A base class by overrding string comparer. This is to enable change the comparer globally 
    /// </summary>
    public abstract class MyConverterBase : ConverterBase, IComparer<string>
    {
        /// <summary>
        /// Orders raw values by their written form, so two different inputs that convert to the
        /// same output compare as equal. The comparison follows the current culture, so the order
        /// can change with the thread culture.
        /// </summary>
        public int Compare(string x, string y)
        {
            // Identical raw values return 0 at once, without running the conversion.
            if (x.Equals(y))
            {
                return 0;
            }
            else
            {
                // Example: under the carriageway converter, "Left" and "L" both become "L" and so
                // compare as 0.
                return String.Compare(FieldToString(x), FieldToString(y), StringComparison.CurrentCulture);
            }
        }
    }

    /// <summary>
    /// String Converter with assigned max length
    /// </summary>
    public class StringConverter : MyConverterBase
    {
        /// <summary>
        /// Longest text written for the field. Longer values are cut to this length, and shorter
        /// ones are written as they are, never padded.
        /// </summary>
        private readonly int _maxLength;

        /// <summary>
        /// The limit is the number after the type in each FieldConverter attribute, such as 7 for
        /// RoadNo or 80 for NodeDescription.
        /// </summary>
        private StringConverter(int maxLength)
        {
            _maxLength = maxLength;
        }

        /// <summary>
        /// Reading keeps the text as it is. Truncation applies only when writing.
        /// </summary>
        public override object StringToField(string from)
        {
            return from;
        }

        public override string FieldToString(object from)
        {
            // Example: with a limit of 6, "ABCDEFGH" is written as "ABCDEF" and "ABC" is written
            // unchanged.
            if (from.ToString().Length > _maxLength)
            {
                return from.ToString().Substring(0, _maxLength);
            }
            else
            {
                return from.ToString();
            }
        }
    }

    /// <summary>
    /// Converter to convert carriageway type for IRIS format 
    /// </summary>
    public class CarriagewayTypeConverter : MyConverterBase
    {
        /// <summary>
        /// Leave the value unchanged
        /// </summary>
        /// <param name="from">The original value of the field. Only accept type of string</param>
        /// <returns>the same as from</returns>
        public override object StringToField(string from)
        {
            // Reading returns the text untouched. The mapping below applies only on write.
            return from;
        }

        /// <summary>
        /// Mapping from internal field value to IRIS format
        /// </summary>
        /// <param name="from">The internal value of the field. Only accept type of enum ExportCarriagewayType</param>
        /// <returns>Carriageway value in IRIS format</returns>
        public override string FieldToString(object from)
        {
            // Trimming and upper-casing let a code or its full name match in any case and with
            // outer spaces, e.g. " left " maps to "L". Upper-casing uses the current culture.
            string value = from.ToString().Trim().ToUpper();
            switch (value)
            {
                case "S":
                case "SINGLE":
                case "SINGLE CARRIAGEWAY":
                    return "S";
                case "L":
                case "LEFT":
                case "LEFT CARRIAGEWAY":
                    return "L";
                case "R":
                case "RIGHT":
                case "RIGHT CARRIAGEWAY":
                    return "R";
                default:
                    // Any other value, including an empty one, is written as an empty field rather
                    // than failing the export.
                    return "";
            }
        }
    }

    /// <summary>
    /// Converter to convert path type for IRIS format
    /// </summary>
    public class PathTypeConverter : MyConverterBase
    {
        /// <summary>
        /// Leave the value unchanged
        /// </summary>
        /// <param name="from">The original value of the field. Only accept type of string</param>
        /// <returns>the same as from</returns>
        public override object StringToField(string from)
        {
            return from;
        }

        /// <summary>
        /// Mapping from internal field value to IRIS format
        /// </summary>
        /// <param name="from">The internal value of the field. Only accept type of enum ExportPathType</param>
        /// <returns>Path Type value in IRIS format</returns>
        public override string FieldToString(object from)
        {
            // Same normalisation as the other code converters: trim, then upper-case, so "Gravel "
            // maps to "GR".
            string value = from.ToString().Trim().ToUpper();
            switch (value)
            {
                case "UN":
                case "UNKNOWN":
                    return "UN";
                case "BT":
                case "BITUMEN":
                case "BITUMINOUS SEAL":
                    return "BT";
                case "AP":
                case "ASPHALT":
                    return "AP";
                case "CS":
                case "CEMENT SLABS":
                    return "CS";
                case "CC":
                case "CEMENT CONCRETE":
                    return "CC";
                case "BP":
                case "BRICK PAVING":
                    return "BP";
                case "GR":
                case "GRAVEL":
                    return "GR";
                case "GK":
                case "GREY SLABS THICK":
                    return "GK";
                case "GN":
                case "GREY SLABS THIN":
                    return "GN";
                case "CK":
                case "COLOURED SLABS THICK":
                    return "CK";
                case "CN":
                case "COLOURED SLABS THIN":
                    return "CN";
                case "SP":
                case "SPECIAL":
                    return "SP";
                case "IC":
                case "INSITU CONCRETE":
                    return "IC";
                case "MO":
                case "MORTAR":
                    return "MO";
                case "BA":
                case "BLACK ASPHALT":
                // Red asphalt shares the BA code with black asphalt, so the output cannot tell
                // them apart.
                case "RED ASPHALT":
                    return "BA";
                case "LM":
                case "LIMESTONE":
                    return "LM";
                case "ST":
                case "STONE":
                    return "ST";
                case "SA":
                case "SAND":
                    return "SA";
                case "TM":
                case "TIMBER":
                    return "TM";
                default:
                    // Unlike most converters here, an unmatched value falls back to UN rather than
                    // an empty field, so this column is never empty.
                    return "UN";
            }
        }
    }

    /// <summary>
    /// Converter to convert cross section type for IRIS format
    /// </summary>
    public class CrossSectionTypeConverter : MyConverterBase
    {
        /// <summary>
        /// Leave the value unchanged
        /// </summary>
        /// <param name="from">The original value of the field. Only accept type of string</param>
        /// <returns>the same as from</returns>
        public override object StringToField(string from)
        {
            return from;
        }

        /// <summary>
        /// Mapping from internal field value to IRIS format
        /// </summary>
        /// <param name="from">The internal value of the field. Only accept type of enum ExportCrossSectionType</param>
        /// <returns>Cross Section Type value in IRIS format</returns>
        public override string FieldToString(object from)
        {
            // Digit codes are matched as text. "3" matches, but "03" or "3.0" do not and give an
            // empty field.
            string value = from.ToString().Trim().ToUpper();
            switch (value)
            {
                case "0":
                case "UNBUILT":
                     return "0";
                case "1":
                case "UNFORMED":
                    return "1";
                case "2":
                case "FORMED":
                    return "2";
                case "3":
                case "PAVED":
                    return "3";
                case "4":
                case "SEALED WITH NO KERBING":
                    return "4";
                case "5":
                case "SEALED WITH KERBING ONE SIDE":
                    return "5";
                case "6":
                case "SEALED WITH KERBING BOTH SIDES":
                    return "6";
                default:
                    // An unmatched cross-section value is written as an empty field.
                    return "";
            }
        }
    }

    /// <summary>
    /// Converter to convert surface type for IRIS format
    /// </summary>
    public class SurfaceTypeConverter : MyConverterBase
    {
        /// <summary>
        /// Leave the value unchanged
        /// </summary>
        /// <param name="from">The original value of the field. Only accept type of string</param>
        /// <returns>the same as from</returns>
        public override object StringToField(string from)
        {
            return from;
        }

        /// <summary>
        /// Mapping from internal field value to IRIS format
        /// </summary>
        /// <param name="from">The internal value of the field. Only accept type of enum ExportSurfaceType</param>
        /// <returns>Surface Type value in IRIS format</returns>
        public override string FieldToString(object from)
        {
            // A full name must match exactly after trimming and upper-casing. "Primer  Seal" with
            // two inner spaces gives an empty field.
            string value = from.ToString().Trim().ToUpper();
            switch (value)
            {
                case "UNSL":
                case "UNSURFACED":
                    return "UNSL";
                case "PSEAL":
                case "PRIMER SEAL":
                    return "PSEAL";
                case "1CHIP":
                case "SINGLE SEAL":
                    return "1CHIP";
                case "2CHIP":
                case "DOUBLE SEAL":
                    return "2CHIP";
                case "ASPH":
                case "ASPHALT":
                    return "ASPH";
                case "CONC":
                case "CEMENT CONCRETE":
                    return "CONC";
                case "BRCK":
                case "BRICK PAVING":
                    return "BRCK";
                case "SLRY":
                case "SLURRY SEAL":
                    return "SLRY";
                case "RUBR":
                case "RUBBER RESEAL":
                    return "RUBR";
                case "MCRO":
                case "MICROSURFACING":
                    return "MCRO";
                case "DGAS":
                case "DENSE GRADED ASPHALT":
                    return "DGAS";
                case "SMAS":
                case "STONE MASTIC ASPHALT":
                    return "SMAS";
                case "OGAS":
                case "OPEN GRADED ASPHALT":
                    return "OGAS";
                case "UTAS":
                case "ULTRA THIN ASPHALT":
                    return "UTAS";
                case "FGGA":
                case "FINE GAP GRADED ASPHALT":
                    return "FGGA";
                case "CMIX":
                case "COLD MIX":
                    return "CMIX";
                case "HSSE":
                case "HIGH STRESS SEAL":
                    return "HSSE";
                case "SAME":
                case "STRAIN ALLEVIATING MEMBRANE":
                    return "SAME";
                case "SAMI":
                case "STRAIN ALLEVIATING MEMBRANE INTERLAYER":
                    return "SAMI";
                case "SCOA":
                case "SCATTER COAT":
                    return "SCOA";
                case "FRSE":
                case "FIBRE REINFORCED SEAL":
                    return "FRSE";
                case "GRSE":
                case "GEOTEXTILE REINFORCED SEAL":
                    return "GRSE";
                default:
                    // An unmatched surface value is written as an empty field. The same applies to
                    // LatestResealType, which shares this converter.
                    return "";
            }
        }
    }

    /// <summary>
    /// Converter to convert treatment type for IRIS format
    /// </summary>
    public class TreatmentTypeConverter : MyConverterBase
    {
        /// <summary>
        /// Leave the value unchanged
        /// </summary>
        /// <param name="from">The original value of the field. Only accept type of string</param>
        /// <returns>the same as from</returns>
        public override object StringToField(string from)
        {
            return from;
        }

        /// <summary>
        /// Mapping from internal field value to IRIS format
        /// </summary>
        /// <param name="from">The internal value of the field. Only accept type of enum ExportTreatmentType</param>
        /// <returns>Treatment Type value in IRIS format</returns>
        public override string FieldToString(object from)
        {
            string value = from.ToString().Trim().ToUpper();
            switch (value)
            {
                case "UTR":
                case "UNTREATED":
                    return "UTR";
                case "GRD":
                case "MAINTENANCE GRADE":
                    return "GRD";
                case "RSH":
                case "RESHEET":
                    return "RSH";
                case "ENZ":
                case "ENZYME ADDITIVE":
                    return "ENZ";
                case "ENR":
                case "BITUMEN ENRICHMENT":
                    return "ENR";
                default:
                    // An unmatched treatment value is written as an empty field.
                    return "";
            }
        }
    }

    /// <summary>
    /// Converter to convert drainage type for IRIS format 
    /// </summary>
    public class DrainageTypeConverter : MyConverterBase
    {
        /// <summary>
        /// Leave the value unchanged
        /// </summary>
        /// <param name="from">The original value of the field. Only accept type of string</param>
        /// <returns>the same as from</returns>
        public override object StringToField(string from)
        {
            return from;
        }

        /// <summary>
        /// Mapping from internal field value to IRIS format
        /// </summary>
        /// <param name="from">The internal value of the field. Only accept type of enum ExportDrainageType</param>
        /// <returns>Drainage Type value in IRIS format</returns>
        public override string FieldToString(object from)
        {
            string value = from.ToString().Trim().ToUpper();
            switch (value)
            {
                case "UKN":
                case "UNKNOWN":
                    return "UKN";
                case "ODR":
                case "OPEN DRAIN":
                    return "ODR";
                case "TBD":
                case "TABLE DRAIN":
                    return "TBD";
                case "UGP":
                case "UNDERGROUND PIPE":
                    return "UGP";
                // SWC is matched by the name DEPRESSED, which is its only long form here.
                case "SWC":
                case "DEPRESSED":
                    return "SWC";
                case "DBK":
                case "DRAIN BEHIND KERB":
                    return "DBK";
                case "KBB":
                case "KERB BARRIER":
                    return "KBB";
                case "KMM":
                case "KERB MOUNTABLE":
                    return "KMM";
                case "KSB":
                case "KERB SEMI BARRIER":
                    return "KSB";
                case "KSM":
                case "KERB SEMI MOUNTABLE":
                    return "KSM";
                case "KFE":
                case "KERB FLUSH EDGE":
                    return "KFE";
                default:
                    // An unmatched drainage value is written as an empty field, on either side of
                    // the road.
                    return "";
            }
        }
    }

    /// <summary>
    /// Converter to convert road hierarchy for IRIS format 
    /// </summary>
    public class RoadHierarchyConverter : MyConverterBase
    {
        /// <summary>
        /// Leave the value unchanged
        /// </summary>
        /// <param name="from">The original value of the field. Only accept type of string</param>
        /// <returns>the same as from</returns>
        public override object StringToField(string from)
        {
            return from;
        }

        /// <summary>
        /// Mapping from internal field value to IRIS format
        /// </summary>
        /// <param name="from">The internal value of the field. Only accept type of enum ExportRoadHierarchy</param>
        /// <returns>Road Hierarchy value in IRIS format</returns>
        public override string FieldToString(object from)
        {
            string value = from.ToString().Trim().ToUpper();
            // Only these six codes or names are accepted. Any other wording of a hierarchy name
            // leaves the field empty.
            switch (value)
            {
                case "P":
                case "PRIMARY DISTRIBUTOR":
                    return "P";
                case "DA":
                case "DISTRIBUTOR A":
                    return "DA";
                case "DB":
                case "DISTRIBUTOR B":
                    return "DB";
                case "A":
                case "ACCESS ROAD":
                    return "A";
                case "LD":
                case "LOCAL DISTRIBUTOR":
                    return "LD";
                case "RD":
                case "REGIONAL DISTRIBUTOR":
                    return "RD";
                default:
                    return "";
            }
        }
    }

    /// <summary>
    /// Converter to convert general terrain for IRIS format 
    /// </summary>
    public class GeneralTerrainConverter : MyConverterBase
    {
        /// <summary>
        /// Leave the value unchanged
        /// </summary>
        /// <param name="from">The original value of the field. Only accept type of string</param>
        /// <returns>the same as from</returns>
        public override object StringToField(string from)
        {
            return from;
        }

        /// <summary>
        /// Mapping from internal field value to IRIS format
        /// </summary>
        /// <param name="from">The internal value of the field. Only accept type of enum ExportGeneralTerrain</param>
        /// <returns>General Terrain value in IRIS format</returns>
        public override string FieldToString(object from)
        {
            // As with cross-section codes, digits are matched as text, so a numeric value must
            // arrive as "0" to "4".
            string value = from.ToString().Trim().ToUpper();
            switch (value)
            {
                case "0":
                case "UNKNOWN":
                    return "0";
                case "1":
                case "FLAT":
                    return "1";
                case "2":
                case "UNDULATING":
                    return "2";
                case "3":
                case "HILLY":
                    return "3";
                case "4":
                case "MOUNTAINOUS":
                    return "4";
                default:
                    return "";
            }
        }
    }

    /// <summary>
    /// Converter to convert special use for IRIS format 
    /// </summary>
    public class SpecialUseConverter : MyConverterBase
    {
        /// <summary>
        /// Leave the value unchanged
        /// </summary>
        /// <param name="from">The original value of the field. Only accept type of string</param>
        /// <returns>the same as from</returns>
        public override object StringToField(string from)
        {
            return from;
        }

        /// <summary>
        /// Mapping from internal field value to IRIS format
        /// </summary>
        /// <param name="from">The internal value of the field. Only accept type of enum ExportSpecialUseType</param>
        /// <returns>Special Use value in IRIS format</returns>
        public override string FieldToString(object from)
        {
            string value = from.ToString().Trim().ToUpper();
            // "L" and "R" here mean laneway and ramp. The same letters mean left and right only in
            // the carriageway column.
            switch (value)
            {
                case "B":
                case "BUS LANE":
                    return "B";
                case "IA":
                case "INDIGENOUS ACCESS":
                    return "IA";
                case "I":
                case "INDUSTRIAL":
                    return "I";
                case "L":
                case "LANEWAY":
                    return "L";
                case "R":
                case "RAMP":
                    return "R";
                case "RT":
                case "ROTARY":
                    return "RT";
                default:
                    return "";
            }
        }
    }

    /// <summary>
    /// Converter to convert element type for IRIS format 
    /// </summary>
    public class ElementTypeConverter : MyConverterBase
    {
        /// <summary>
        /// Leave the value unchanged
        /// </summary>
        /// <param name="from">The original value of the field. Only accept type of string</param>
        /// <returns>the same as from</returns>
        public override object StringToField(string from)
        {
            return from;
        }

        /// <summary>
        /// Mapping from internal field value to IRIS format
        /// </summary>
        /// <param name="from">The internal value of the field. Only accept type of enum ExportElementType</param>
        /// <returns>Element Type value in IRIS format</returns>
        public override string FieldToString(object from)
        {
            string value = from.ToString().Trim().ToUpper();
            switch (value)
            {
                case "S":
                case "SEGMENT":
                    return "S";
                case "D":
                case "DISTANCE BREAK":
                    return "D";
                default:
                    // An unmatched value, including an empty one, is written as S, so every row
                    // gets an element type.
                    return "S";
            }
        }
    }

    /// <summary>
    /// Converter to convert leg no for IRIS format 
    /// </summary>
    public class LegNoConverter : MyConverterBase
    {
        /// <summary>
        /// Leave the value unchanged
        /// </summary>
        /// <param name="from">The original value of the field. Only accept type of string</param>
        /// <returns>the same as from</returns>
        public override object StringToField(string from)
        {
            return from;
        }

        /// <summary>
        /// Mapping from internal field value to IRIS format
        /// </summary>
        /// <param name="from">The internal value of the field. Only accept type of numeric</param>
        /// <returns>Element Type value in IRIS format</returns>
        public override string FieldToString(object from)
        {
            // Trimmed but not upper-cased, since only digits are accepted.
            string value = from.ToString().Trim();
            // Only the exact strings "1" to "8" pass. "0", "9", "01" or "1.0" all produce an empty
            // field. An int 3 passes because its ToString is "3".
            if (value.Equals("1") || value.Equals("2") || value.Equals("3") || value.Equals("4") || value.Equals("5") || value.Equals("6") || value.Equals("7") || value.Equals("8"))
            {
                return value;
            };
            return string.Empty;
        }
    }
}
