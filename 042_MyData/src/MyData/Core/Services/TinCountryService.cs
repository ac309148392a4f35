using FenraRo.Core.Statics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Core.Services;

/// <summary>
/// Country lookups keyed by ISO alpha-2 code and by VAT prefix code.
/// </summary>
public static class TinCountryService
{
    /// <summary>
    /// Δίνει τις χώρες
    /// </summary>
    /// <returns></returns>
    public static IList<Country> GetAllCountries()
    {
        return DefaultCountries.GetCountries();
    }

    /// <summary>
    /// Δίνει τις χώρες με τον κωδικό ΙΣΟ2 ως κλειδί
    /// </summary>
    /// <returns></returns>
    public static IDictionary<string, Country> GetAllCountryCodes()
    {
        // The dictionary maps both codes to the same country. Dictionary.Add throws if a VAT code
        // matches some other country's alpha-2 code.
        var countries = GetAllCountries();
        var dict = new Dictionary<string, Country>();
        foreach (var country in countries)
        {
            dict.Add(country.Alpha2Code, country);
            if (country.VatCode != country.Alpha2Code)
                dict.Add(country.VatCode, country);
        }
        return dict;
    }

    /// <summary>
    /// Ελέγχει αν ο δοσμένος κωδικός (ομόλογος VAT) είναι EU
    /// </summary>
    /// <param name="countryCode"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentException"></exception>
    public static bool IsEUCountry(string countryCode)
    {
        // A missing country code counts as EU, so an empty code is treated as domestic.
        if (String.IsNullOrEmpty(countryCode)) 
            return true;

        countryCode = countryCode.ToUpperInvariant();
        // Both the alpha-2 code and the VAT prefix for Greece return true before the list lookup.
        if (countryCode.Equals("GR")) return true;
        if (countryCode.Equals("EL")) return true;

        // The comparison is exact after upper-casing, and an unknown code throws instead of
        // returning false.
        if (!GetAllCountries().Any(x => x.Alpha2Code == countryCode || x.VatCode == countryCode))
            throw new ArgumentException($"Ο κωδικός {countryCode} δεν υπάρχει στους γνωστούς κωδικούς χωρών");
        // Membership is checked against the EU code list for the given code, which may be an
        // alpha-2 code or a VAT code.
        return DefaultCountries.EUCountryCodes().Contains(countryCode);
    }

    /// <summary>
    /// Αν η χώρα είναι εκτός ΕΕ
    /// </summary>
    /// <param name="countryCode"></param>
    /// <returns></returns>
    public static bool IsCountryOutsideOfEU(string countryCode)
    {
        return !IsEUCountry(countryCode);
    }
}
