/*
 * Holds large quantities as Mantissa times 1000 to the power of Exponent, and the exponent also
 * selects a unit suffix for display. Two forms are used: Normalize keeps the mantissa below 1000
 * by raising the exponent, while NormalizeDownTo1000 lowers the exponent until the mantissa
 * reaches 1000 or the exponent hits 0. Comparisons and arithmetic first put both operands in the
 * lowered form, so they change the argument as well as this instance. Constructors, Set methods
 * and the add and spend methods finish with Normalize, the Copy methods copy fields without
 * normalizing, and most mutators return this for chaining.
 */
using System.Globalization;
using UnityEngine;

public class BigNumber
{
    /// <summary>
    /// The full amount is Mantissa * 1000^Exponent.
    /// </summary>
    public double Mantissa;
    /// <summary>
    /// A positive value n maps to unit index n - 1 in GetUnitSymbol; 0 means no unit.
    /// </summary>
    public int Exponent;

    public BigNumber CopyFrom(BigNumber value)
    {
        this.Mantissa = value.Mantissa;
        this.Exponent = value.Exponent;

        // A threshold of 1 only changes negative exponents, since 0 stays 0.
        if (this.Exponent < 1)
        {
            this.Exponent = 0;
        }

        return this;
    }

    public override string ToString()
    {
        // Normalizing first keeps the mantissa below 1000, so the appended unit matches the
        // printed digits.
        this.Normalize();
        if (this.Exponent == (int)0)
        {
            // Unitless amounts print as rounded whole numbers, e.g. 42.7 gives "43".
            return (this.Mantissa.ToString("#,0", CultureInfo.InvariantCulture));
        }
        else
        {
            string text = this.Mantissa.ToString("#,0.###", CultureInfo.InvariantCulture);
            // E.g. 12.3456 at exponent 2 formats as "12.346" and is cut to "12.3" before the unit
            // is added.
            string result = this.TrimDigits(text);
            return result + (this.GetUnitSymbol());
        }

    }

    public BigNumber SetUnitless(double value)
    {
        this.Mantissa = value;
        this.Exponent = (int)0;
        this.Normalize();
        return this;
    }

    private string FormatDecimals()
    {
        // Fewer decimals as the mantissa grows: 3.456 gives "3.46", 45.67 gives "45.7", 456.7
        // gives "457".
        if (this.Mantissa < 10f)
        {
            return (this.Mantissa.ToString("#,0.00", CultureInfo.InvariantCulture));
        }
        if ((this.Mantissa >= 10f) && (this.Mantissa < 100f))
        {
            return (this.Mantissa.ToString("#,0.0", CultureInfo.InvariantCulture));
        }
        return (this.Mantissa.ToString("#,0", CultureInfo.InvariantCulture));
    }

    public BigNumber CopyTruncated(BigNumber value)
    {

        // The int cast drops the fraction toward zero, so 12.9 becomes 12.
        this.Mantissa = (double)(int)value.Mantissa;
        this.Exponent = value.Exponent;

        if (this.Exponent < (int)0)
        {
            this.Exponent = 0;
        }

        return this;
    }

    public bool IsEqualTruncated(BigNumber other)
    {

        // Expanding both sides lets equal amounts share an exponent; only the integer parts of the
        // mantissas are then compared.
        this.NormalizeDownTo1000();
        other.NormalizeDownTo1000();

        return (this.Exponent == other.Exponent) && ((int)this.Mantissa == (int)other.Mantissa);

    }

    public string GetUnitSymbol()
    {
        string result = string.Empty;

        if (this.Exponent > (int)0)
        {
            // Exponent 1 asks for unit index 0; exponent 0 or less yields an empty string.
            result = Singleton<ApplicationManager>.Instance.GetUnit(this.Exponent - 1);
        }
        return result;
    }

    public bool IsGreaterThanSimple(BigNumber other)
    {

        // After expansion the exponent decides when they differ, otherwise the larger mantissa
        // wins.
        this.NormalizeDownTo1000();
        other.NormalizeDownTo1000();

        if (this.Exponent == other.Exponent)
        {
            return this.Mantissa > other.Mantissa;
        }
        else
        {
            return this.Exponent > other.Exponent;
        }

    }

    public BigNumber CopyClampZero(BigNumber value)
    {
        this.Mantissa = value.Mantissa;
        this.Exponent = value.Exponent;

        if (this.Exponent < 0)
        {
            this.Exponent = 0;
        }

        return this;
    }

    public BigNumber AddBigNumberSmall(BigNumber other)
    {

        this.NormalizeDownTo1000();
        other.NormalizeDownTo1000();


        // E.g. this 2000 at exponent 2 and other 3000 at exponent 1 give gap 1, so 3 is added:
        // 2003 at exponent 2, normalized to 2.003 at exponent 3.
        int exponentGap = System.Math.Abs((this.Exponent - other.Exponent));
        if (this.Exponent > other.Exponent)
        {
            this.Mantissa += other.Mantissa * System.Math.Pow(0.001, exponentGap);
        }
        else
        {
            // The sum is built on other's mantissa and takes its larger or equal exponent.
            double sum = other.Mantissa;
            sum += this.Mantissa * System.Math.Pow(0.001, exponentGap);
            this.Mantissa = sum;
            this.Exponent = other.Exponent;
        }
        this.Normalize();
        return this;
    }

    public BigNumber(long value)
    {
        this.Exponent = 0;
        // Values of a million or more are divided once by 1000 with integer division, dropping the
        // remainder: 1,234,567 becomes 1234 at exponent 1, then 1.234 at exponent 2 after
        // Normalize.
        if (value >= 1000000)
        {
            value /= 1000;
            this.Exponent += 1;
        }
        this.Mantissa = value;

        this.Normalize();
    }

    public BigNumber CopyTruncatedClampZero(BigNumber value)
    {
        // Truncates the mantissa to its integer part, as in CopyTruncated.
        this.Mantissa = (double)(int)value.Mantissa;
        this.Exponent = value.Exponent;

        if (this.Exponent < (int)0)
        {
            this.Exponent = 0;
        }

        return this;
    }

    public bool IsGreaterThanDualNorm(BigNumber other)
    {
        this.NormalizeDownTo1000();
        other.NormalizeDownTo1000();

        if (this.Exponent == other.Exponent)
        {
            return this.Mantissa > other.Mantissa;
        }
        else
        {
            return this.Exponent > other.Exponent;
        }

    }

    public BigNumber SetValueExponentNormalized(double value, int exponent)
    {

        this.Mantissa = value;
        this.Exponent = exponent;

        if (this.Exponent < 0)
        {
            this.Exponent = 0;
        }

        this.Normalize();
        return this;
    }

    public BigNumber CopyFromClampZero(BigNumber value)
    {
        this.Mantissa = value.Mantissa;
        this.Exponent = value.Exponent;

        if (this.Exponent < 0)
        {
            this.Exponent = 0;
        }
        return this;
    }

    public BigNumber AddWithFactor0001(double value)
    {
        if (this.Exponent != (int)0)
        {
            // The value is in unitless terms and is scaled to this exponent, e.g. at exponent 2
            // adding 5000 adds 0.005 to the mantissa.
            value *= System.Math.Pow(0.001, (double)this.Exponent);
        }
        this.Mantissa += value;

        this.Normalize();
        return this;
    }

    public double NormalizeDownTo1000()
    {

        // E.g. 2.5 at exponent 2 becomes 2500 at exponent 1; a zero mantissa falls all the way to
        // exponent 0.
        while (this.Mantissa < (double)1000)
        {
            if (this.Exponent <= 0)
            {
                break;
            }

            this.Exponent -= 0x1;
            this.Mantissa *= (double)1000;

        }
        return this.Mantissa;

    }

    public bool IsGreaterOrEqualApprox(BigNumber other)
    {
        this.NormalizeDownTo1000();
        other.NormalizeDownTo1000();
        if (this.Exponent == other.Exponent)
        {
            // Mantissas within 0.01 of each other count as equal.
            return ((this.Mantissa - other.Mantissa) > 0f) || (System.Math.Abs(this.Mantissa - other.Mantissa) < 0.01);
        }
        else
        {
            return this.Exponent >= other.Exponent;
        }

    }

    private string TrimDigits(string text)
    {
        string result = text;

        // Mantissas under 100 with a decimal point keep four characters, such as "1.23" or "12.3";
        // others keep three, so "123.4" becomes "123".
        if ((text.Contains(".")) && (double.Parse(text, CultureInfo.InvariantCulture)) < (double)100)
        {
            if (text.Length >= 4)
            {
                result = text.Substring(0, 4);
            }
        }
        else
        {
            if (text.Length >= 3)
            {
                result = text.Substring(0, 3);
            }
        }

        return result;
    }

    public BigNumber CopyTruncatedClampZeroB(BigNumber value)
    {
        this.Mantissa = (double)(int)value.Mantissa;
        this.Exponent = value.Exponent;

        if (this.Exponent < 1)
        {
            this.Exponent = 0;
        }

        return this;
    }

    public BigNumber(double value, int exponent)
    {

        this.Mantissa = value;
        this.Exponent = exponent;

        if (this.Exponent < 0)
        {
            this.Exponent = 0;
        }

        this.Normalize();
    }

    public BigNumber CopyClampZeroTrunc(BigNumber value)
    {
        this.Mantissa = value.Mantissa;
        this.Exponent = value.Exponent;

        if (this.Exponent < 1)
        {
            this.Exponent = 0;
        }

        return this;
    }

    public double NormalizeAt1000()
    {
        // Uses strictly greater than, so a mantissa of exactly 1000 is left as is, unlike
        // Normalize.
        while (this.Mantissa > (double)1000)
        {
            this.Mantissa /= (double)1000;

            this.Exponent += 1;
        }
        return this.Mantissa;
    }

    public BigNumber CopyTruncatedZero(BigNumber value)
    {
        this.Mantissa = (double)(int)value.Mantissa;
        this.Exponent = value.Exponent;

        if (this.Exponent < 1)
        {
            this.Exponent = 0;
        }

        return this;
    }

    private void Normalize()
    {
        // Only raises the exponent; mantissas below 1000, including zero and negatives, are
        // unchanged.
        while (this.Mantissa >= (double)1000)
        {
            this.Mantissa /= (double)1000;

            this.Exponent += 1;
        }
    }

    public BigNumber SpendClampZero(BigNumber amount)
    {
        this.NormalizeDownTo1000();
        amount.NormalizeDownTo1000();

        if (this.Exponent >= amount.Exponent)
        {
            int exponentGap = this.Exponent - amount.Exponent;

            // When the amount is more than five exponent steps smaller it is not subtracted at
            // all; e.g. gap 2 subtracts amount mantissa * 0.000001.
            if (exponentGap <= 5)
            {
                this.Mantissa -= amount.Mantissa * System.Math.Pow(0.001, exponentGap);
            }
        }
        else
        {
            // An amount with a larger exponent is not subtracted; only a log message is written.
            UnityEngine.Debug.Log("Minus Error");
        }

        // A negative result is clamped to zero at exponent 0.
        if (this.Mantissa < 0f)
        {
            this.Mantissa = 0f;
            this.Exponent = 0;
        }
        this.Normalize();
        return this;
    }

    public string FormatUnitWithZero()
    {
        // Exponent 0 prints without a unit; higher exponents append the unit symbol.
        if (this.Exponent < 1)
        {
            return (this.FormatDecimals());
        }
        return (this.FormatDecimals()) + (this.GetUnitSymbol());
    }

    public BigNumber SetUnitlessNormalized(double value)
    {
        this.Mantissa = value;
        this.Exponent = 0;

        this.Normalize();
        return this;
    }

    /// <summary>
    /// Starts at zero, i.e. mantissa 0 at exponent 0.
    /// </summary>
    public BigNumber()
    {

        this.Mantissa = 0;
        this.Exponent = 0;
    }

    public BigNumber CopyTruncatedClampZeroC(BigNumber value)
    {
        this.Mantissa = (double)(int)value.Mantissa;
        this.Exponent = value.Exponent;

        if (this.Exponent < (int)0)
        {
            this.Exponent = 0;
        }

        return this;
    }

}
