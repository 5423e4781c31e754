/// <summary>
/// Builds text in a growable char array, appending strings, object text, integers and rounded
/// floating-point numbers, with the numbers written digit by digit. ToString turns the used part of
/// the buffer into a string and caches it, and every append, replace or Clear drops that cache. The
/// ResetAndAppend methods clear first and then append, so they replace the content. SetIntIfChanged
/// and SetObjectIfChanged keep a last-seen value apart from the buffer, so callers can skip a
/// rebuild when the input has not changed.
/// </summary>
public class TextBuilder
{
	/// <summary>
	/// While true, cachedString equals the first length chars of buffer.
	/// </summary>
	private bool isStringCached;

	private char[] buffer;

	private int length;

	private int capacity;

	/// <summary>
	/// This scratch list is reused by every ReplaceFromOne call and emptied at the end of each one.
	/// </summary>
	private System.Collections.Generic.List<char> replaceBuffer;

	private object lastObjectValue;

	private string cachedString = string.Empty;

	/// <summary>
	/// Because it starts at int.MinValue, the first SetIntIfChanged call reports a change for any
	/// other value.
	/// </summary>
	private int lastIntValue = int.MinValue;

	public TextBuilder(int initialCapacity = 32)
	{
		buffer = new char[capacity = initialCapacity];
	}

	public TextBuilder AppendText(string value)
	{
		// The buffer grows before any char is written, so length + i stays inside it.
		EnsureCapacity(value.Length);
		int textLength = value.Length;
		for (int i = 0; i < textLength; i++)
		{
			buffer[length + i] = value[i];
		}
		length += textLength;
		isStringCached = false;
		return this;
	}

	public bool SetObjectIfChanged(object value)
	{
		bool changed = !value.Equals(lastObjectValue);
		if (changed)
		{
			lastObjectValue = value;
		}
		return changed;
	}

	public override string ToString()
	{
		if (!isStringCached)
		{
			cachedString = new string(buffer, 0, length);
			isStringCached = true;
		}
		return cachedString;
	}

	public void ResetAndAppendThree<T1, T2, T3>(T1 first, T2 second, T3 third)
	{
		Clear();
		AppendObjectText(first);
		AppendObjectText(second);
		AppendObjectText(third);
	}

	public bool IsEmpty()
	{
		return isStringCached ? string.IsNullOrEmpty(cachedString) : (length == 0);
	}

	public TextBuilder ReplaceFromOne(string oldValue, string newValue)
	{
		if (length == 0)
		{
			return this;
		}
		if ((object)replaceBuffer == null)
		{
			replaceBuffer = new System.Collections.Generic.List<char>();
		}
		// Matches are found left to right and do not overlap: replacing "aa" with "b" in "aaa"
		// gives "ba".
		for (int i = 0; i < length; i++)
		{
			bool found = false;
			if (buffer[i] == oldValue[0])
			{
				int j = 1;
				while (j < oldValue.Length && i + j < length && buffer[i + j] == oldValue[j])
				{
					j++;
				}
				// A partial match cut off by the end of the text leaves j short, so it does not
				// count as a match.
				found = j >= oldValue.Length;
			}
			if (found)
			{
				// This skips the rest of the match; the loop's i++ steps past its last char.
				i += oldValue.Length - 1;
				// A null newValue removes each match.
				if (newValue != null)
				{
					for (int k = 0; k < newValue.Length; k++)
					{
						replaceBuffer.Add(newValue[k]);
					}
				}
			}
			else
			{
				replaceBuffer.Add(buffer[i]);
			}
		}
		// Growth only happens when the result is longer, because a negative extra never passes the
		// capacity check.
		EnsureCapacity(replaceBuffer.Count - length);
		for (int index = 0; index < replaceBuffer.Count; index++)
		{
			buffer[index] = replaceBuffer[index];
		}
		length = replaceBuffer.Count;
		replaceBuffer.Clear();
		isStringCached = false;
		return this;
	}

	public TextBuilder AppendObjectText(object value)
	{
		AppendText(value.ToString());
		return this;
	}

	private void EnsureCapacity(int extraLength)
	{
		if (length + extraLength > capacity)
		{
			// Capacity at least doubles: capacity 32, length 30 and extra 40 give max(72, 64) =
			// 72.
			capacity = System.Math.Max(capacity + extraLength, capacity * 2);
			char[] array = new char[capacity];
			buffer.CopyTo(array, 0);
			buffer = array;
		}
	}

	public TextBuilder Clear()
	{
		// The array and capacity are kept, and later appends overwrite the old chars.
		length = 0;
		isStringCached = false;
		return this;
	}

	public void ResetAndAppendObject(object value)
	{
		// ResetAndAppendText stores this string as the cache, so ToString returns it without
		// copying.
		ResetAndAppendText(value.ToString());
	}

	public void ResetAndAppendTwo<T1, T2>(T1 first, T2 second)
	{
		Clear();
		AppendObjectText(first);
		AppendObjectText(second);
	}

	public TextBuilder AppendDouble(double value)
	{
		double num = value;
		isStringCached = false;
		// Reserving 32 chars up front covers the sign and every digit of the rounded value.
		EnsureCapacity(32);
		if (num == 0.0)
		{
			buffer[length++] = '0';
			return this;
		}
		if (num < 0.0)
		{
			num = 0.0 - num;
			buffer[length++] = '-';
		}
		int decimals = 0;
		while (num < 1000000.0)
		{
			if (decimals == 0)
			{
				break;
			}
			num *= 10.0;
			decimals++;
		}
		long digits = (long)System.Math.Round(num);
		int written = 0;
		bool skipZeros = true;
		// Digits come out lowest first. For example, 120.4 rounds to 120, and the loop writes '0',
		// '2', '1'.
		while (digits != 0L || decimals >= 0)
		{
			if (digits % 10 != 0L || decimals <= 0)
			{
				skipZeros = false;
			}
			if (!skipZeros)
			{
				buffer[length + written++] = (char)(48 + digits % 10);
			}
			decimals--;
			digits /= 10L;
		}
		length += written;
		// Swaps the written run in place, so "021" becomes "120".
		for (int index = written / 2 - 1; index >= 0; index--)
		{
			char c = buffer[length - index - 1];
			buffer[length - index - 1] = buffer[length - written + index];
			buffer[length - written + index] = c;
		}
		return this;
	}

	public bool SetIntIfChanged(int value)
	{
		bool changed = !(value == lastIntValue);
		if (changed)
		{
			lastIntValue = value;
		}
		return changed;
	}

	public void ResetAndAppendText(string value)
	{
		Clear();
		AppendText(value);
		// The given string is used as the cache, so ToString does not build a new one.
		cachedString = value;
		isStringCached = true;
	}

	public void ResetAndAppendFour<T1, T2, T3, T4>(T1 first, T2 second, T3 third, T4 fourth)
	{
		Clear();
		AppendObjectText(first);
		AppendObjectText(second);
		AppendObjectText(third);
		AppendObjectText(fourth);
	}

	public TextBuilder AppendInt(int value)
	{
		// Sixteen chars cover a sign plus the ten digits an int can have.
		EnsureCapacity(16);
		int num;
		if (value < 0)
		{
			value = -value;
			char[] obj = buffer;
			int num2 = length;
			length = num2 + 1;
			obj[num2] = '-';
		}
		int digitCount = 0;
		// The do-while writes a single '0' for zero.
		do
		{
			char[] obj2 = buffer;
			num = length;
			length = num + 1;
			obj2[num] = (char)(48 + value % 10);
			value /= 10;
			digitCount++;
		}
		while (value != 0);
		// Reverses the digits, which were written lowest first.
		int index = digitCount / 2 - 1;
		while (index >= 0)
		{
			char c = buffer[length - index - 1];
			buffer[length - index - 1] = buffer[length - digitCount + index];
			buffer[length - digitCount + index] = c;
			index--;
		}
		isStringCached = false;
		return this;
	}

	public void ResetAndAppendAll(params object[] values)
	{
		Clear();
		for (int i = 0; i < values.Length; i++)
		{
			AppendObjectText(values[i]);
		}
	}

	public TextBuilder AppendFloat(float value)
	{
		// The float is widened to double and then written the same way as in AppendDouble.
		double num = value;
		isStringCached = false;
		EnsureCapacity(32);
		if (num == 0.0)
		{
			buffer[length++] = '0';
			return this;
		}
		if (num < 0.0)
		{
			num = 0.0 - num;
			buffer[length++] = '-';
		}
		int decimals = 0;
		while (num < 1000000.0)
		{
			if (decimals == 0)
			{
				break;
			}
			num *= 10.0;
			decimals++;
		}
		long digits = (long)System.Math.Round(num);
		int written = 0;
		bool skipZeros = true;
		while (digits != 0L || decimals >= 0)
		{
			if (digits % 10 != 0L || decimals <= 0)
			{
				skipZeros = false;
			}
			if (!skipZeros)
			{
				buffer[length + written++] = (char)(48 + digits % 10);
			}
			decimals--;
			digits /= 10L;
		}
		length += written;
		for (int index = written / 2 - 1; index >= 0; index--)
		{
			char c = buffer[length - index - 1];
			buffer[length - index - 1] = buffer[length - written + index];
			buffer[length - written + index] = c;
		}
		return this;
	}
}
