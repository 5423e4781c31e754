/*
 * Gives buy buttons a currency's icon by a linear scan of a serialized array of currency-icon
 * pairs; every named lookup below hands on to GetSprite, so a change to the search changes them
 * all.
 */
using System;
using UnityEngine;

/// <summary>
/// Data asset mapping each currency to the icon shown on buy buttons. Every lookup returns the
/// icon of the first entry for the currency, or null when it has none.
/// </summary>
public class CurrencyImage : ScriptableObject
{
    /// <summary>
    /// Filled in the asset; when a currency is listed twice, only its earlier entry is ever read.
    /// </summary>
    [SerializeField]
    [Header("Data")]
    private CurrencyProperty[] _CurrencyProperties;

    public Sprite GetSprite(CurrencyCatalog.CurrencyKind currency)
    {
        // Array order decides the match: entries {Coca, Cash, Coca} give the first Coca's icon.
        for (int i = 0; i < _CurrencyProperties.Length; i++)
        {
            if (_CurrencyProperties[i].Currency == currency)
            {
                return _CurrencyProperties[i].Icon;
            }
        }
        // Reached on an empty array or an unlisted currency, such as Lock, so callers must handle
        // a null icon.
        return null;
    }

    public Sprite LookupSprite(CurrencyCatalog.CurrencyKind currency)
    {
        return GetSprite(currency);
    }

    public Sprite FindSprite(CurrencyCatalog.CurrencyKind currency)
    {
        return GetSprite(currency);
    }

    public Sprite SpriteFor(CurrencyCatalog.CurrencyKind currency)
    {
        return GetSprite(currency);
    }

    public Sprite ResolveSprite(CurrencyCatalog.CurrencyKind currency)
    {
        return GetSprite(currency);
    }

    public Sprite FetchSprite(CurrencyCatalog.CurrencyKind currency)
    {
        return GetSprite(currency);
    }

    public Sprite PickSprite(CurrencyCatalog.CurrencyKind currency)
    {
        return GetSprite(currency);
    }

    public Sprite SelectSprite(CurrencyCatalog.CurrencyKind currency)
    {
        return GetSprite(currency);
    }

    public Sprite LoadSprite(CurrencyCatalog.CurrencyKind currency)
    {
        return GetSprite(currency);
    }

    public Sprite ReadSprite(CurrencyCatalog.CurrencyKind currency)
    {
        return GetSprite(currency);
    }

    /// <summary>
    /// Serializable so each pair can be edited inside the asset's array.
    /// </summary>
    [Serializable]
    public struct CurrencyProperty
    {
        public CurrencyCatalog.CurrencyKind Currency;

        public Sprite Icon;
    }
}
