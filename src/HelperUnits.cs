using System;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class HelperUnits
{
	/// <summary>
	/// Runs before the first scene loads on every start. If play begins in any other scene, it
	/// switches to the init scene so startup always goes through it.
	/// </summary>
	[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
	static void LoadScene()
	{
		if (SceneManager.GetActiveScene().name != SceneNames.GetName(SceneNames.CoroutineTag.SceneInit))
		{
			SceneManager.LoadScene(SceneNames.GetName(SceneNames.CoroutineTag.SceneInit));
		}

		DebugLogger.Log("[Helper] Check the status of scene!");
	}

	public static int retryCount = 0;
	/// <summary>
	/// Gives "mm:ss", with an "hh:" prefix only from one hour up. For example, 3725 gives
	/// "01:02:05" and 65 gives "01:05".
	/// </summary>
	public static string FormatTime(int second)
	{
		StrUtils.Clear();
		int second1 = second % 60;
		int hour = second / 3600;
		int minute = (second - (hour * 3600)) / 60;

		StrUtils.Clear();
		if (hour > 0)
		{
			if (hour < 10)
			{
				StrUtils.AppendText("0").AppendInt(hour).AppendText(":");
			}
			else
			{
				StrUtils.AppendInt(hour).AppendText(":");
			}
		}

		if (minute < 10)
		{
			StrUtils.AppendText("0").AppendInt(minute).AppendText(":");
		}
		else
		{
			StrUtils.AppendInt(minute).AppendText(":");
		}

		if (second1 < 10)
		{
			StrUtils.AppendText("0").AppendInt(second1);
		}
		else
		{
			StrUtils.AppendInt(second1);
		}

		return StrUtils.ToString();
	}

	/// <summary>
	/// One buffer is shared by every FormatTime call and cleared at the start of each.
	/// </summary>
	static readonly TextBuilder StrUtils = new TextBuilder(32);

    #region Calculator

    /// <summary>
    /// Make sure that the user's money is at least 3 digits
    /// </summary>
    public static float ScaleUpMantissa(ref float money, ref int exp)
	{
        // An amount is money × 1000^exp. The loop stops at 1000 or at exp 0, so 2.5 at exp 2
        // becomes 2500 at exp 1.
        while(money < 1000)
        {
			if (exp == 0) break;
			exp--;
			money *= 1000;
        }
        return money;
	}

	/// <summary>
    /// Make sure that the user's ccy is at least 3 digits
    /// </summary>
	public static double ScaleUpMantissa(ref double money, ref int exp)
	{
        while(money < 1000d)
        {
			if (exp == 0) break;
			exp--;
			money *= 1000d;
        }
        return money;
	}

	/// <summary>
	/// Pull the exp of money into the allowable range, maximum 3 digits
	/// </summary>
	public static int ScaleDownMantissa(ref double money, ref int exp)
	{
		// Exactly 1000 is left as it is. For example, 2500000 at exp 0 becomes 2.5 at exp 2.
		while (money > 1000d)
		{
			money /= 1000d;
			exp++;
		}

		return exp;
	}

	/// <summary>
	/// plus money
	/// </summary>
	public static void AddScaledWithDecay(ref double money, ref int exp, double plusMoney, int plusExp, double rate)
	{
		// The term with the smaller exp is shifted down by 1000 per step of difference. Rate
		// scales only the added amount. For example, 5 at exp 2 plus 300 at exp 1 gives 5.3 at exp
		// 2.
		if (exp > plusExp)
		{
			// plus
			money += plusMoney * Math.Pow(0.001, exp - plusExp) * rate;
		}
		else
		{
			// exchange
			money = plusMoney * rate + money * Math.Pow(0.001, plusExp - exp);
			exp = plusExp;
		}

		//Pull the exp of money into the allowable range
		ScaleDownMantissa(ref money, ref exp);
	}

	public static void AddScaled(ref double money, ref int exp, double plusMoney, int plusExp)
	{
		if (exp > plusExp)
		{
			// plus
			money += plusMoney * Math.Pow(0.001, exp - plusExp);
		}
		else
		{
			// exchange
			money = plusMoney + money * Math.Pow(0.001, plusExp - exp);
			exp = plusExp;
		}

		//Pull the exp of money into the allowable range
		ScaleDownMantissa(ref money, ref exp);
	}

	/// <summary>
	/// minus money
	/// </summary>
	public static void SubtractScaled(double money, int exp, double minusMoney, int minusExp, out double outMoney, out int outExp)
	{
		// A subtrahend with a larger exp gives 0. If it is more than 5 powers smaller, it is
		// ignored. A negative result becomes 0 at exp 0.
		if (exp < minusExp)
		{
			DebugLogger.Log("[Minus] Error minus.");
			money = 0;
			exp = 0;
		}
		else
		{
			// minus
			if(exp - minusExp <= 5)
			{
				money -= minusMoney * Math.Pow(0.001, exp - minusExp);
			}
		}

		if (money < 0)
		{
			money = 0;
			exp = 0;
		}

		// Renormalises after a drop. For example, 0.2 at exp 2 goes up to 200000 at exp 0, then
		// back down to 200 at exp 1.
		ScaleUpMantissa(ref money, ref exp);
		ScaleDownMantissa(ref money, ref exp);
		outMoney = money;
		outExp = exp;
	}

	public static double MultiplyByCount(double money, int exp)
	{
		// A zero multiplier returns money unchanged, not zero.
		if (exp == 0)
		{
			return money;
		}

		return money * exp;
    }

	public static void MultiplyScaled(out double outMoney, out int outExp, double curValue, int curExp, double mulMultiplier, int mulExp)
	{
		// Mantissas multiply and exps add. For example, 500 at exp 1 times 4 at exp 2 gives 2000
		// at exp 3, which becomes 2 at exp 4.
		outMoney = curValue * mulMultiplier;
		outExp = curExp + mulExp;
		ScaleDownMantissa(ref outMoney, ref outExp);
	}

	public static bool IsGreaterOrEqual(double curValue, int curExp, double preValue, int preExp)
	{
		// The exp decides first and the mantissa only breaks ties, so both values must be in the
		// same normalised form. Equal values return true.
		if (curExp > preExp)
		{
			// be +
			return true;
		}

		if (curExp < preExp)
		{
			// be -
			return false;
		}

		if (curValue > preValue)
		{
			// be +
			return true;
		}

		if (curValue < preValue)
		{
			// be -
			return false;
		}

		// equal
		return true;
	}

	public static bool IsLessThan(double curValue, int curExp, double preValue, int preExp)
	{
		// This comparison is strict, so equal values return false.
		if (curExp > preExp)
		{
			// be -
			return false;
		}

		if (curExp < preExp)
		{
			// be +
			return true;
		}

		if (curValue > preValue)
		{
			// be -
			return false;
		}

		if (curValue < preValue)
		{
			// be +
			return true;
		}

		// equal
		return false;
	}

	/// <summary>
	/// Divide two values
	/// </summary>
	public static void DivideFloor(double curValue, int curExp, double divisibility, int divisor, out double outMoney, out int outExp)
	{
		outExp = curExp - divisor;
		outMoney = curValue / divisibility;
		// Flooring after scaling up drops only fractions of the final unit. For example, 5 at exp
		// 2 divided by 2 at exp 0 gives 2500 at exp 1, not 2 at exp 2.
		ScaleUpMantissa(ref outMoney, ref outExp);
		outMoney = Math.Floor(outMoney);
	}
	#endregion

	#region Date-time
	// Get time UTC
	public static DateTime GetUtcNow()
	{
		return DateTime.UtcNow;
	}

	// Get datetime toString
	public static string GetUtcTimestampInvariant()
	{
		return DateTime.UtcNow.ToString(CultureInfo.InvariantCulture);
	}

	// Get datetime toString, FormatDateTime string (MM/dd/yyyy)
	public static string GetUtcDateString()
	{
		// "/" is the current culture's date separator, so it may not be a slash.
		return DateTime.UtcNow.ToString("MM/dd/yyyy");
	}

	// Get datetime toString and convert datetime to string
	public static string FormatDateInvariant(DateTime dateTime)
	{
		return dateTime.ToString(CultureInfo.InvariantCulture);
	}

	// Default date string (MM/dd/yyyy)
	public static string GetDefaultDateString()
	{
		return "01/01/2000";
	}

	// Parse the default date string to dateTime
	public static DateTime GetDefaultDate()
	{
		return DateTime.Parse("01/01/2000");
	}

	// Sentinel date, used when no time could be obtained
	public static DateTime GetSentinelDate()
	{
		// Server replies always give years from 1999 on, so year 1000 marks a failed fetch.
		return new DateTime(1000, 1, 1);
	}

    /// <summary>
    /// Blocks the caller. It makes up to five attempts on random servers at daytime port 13. Any
    /// exception only moves on to the next attempt. With no network it returns the device's UTC
    /// clock at once.
    /// </summary>
    public static DateTime GetNistTime()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			return DateTime.UtcNow;
		}
		System.Random rnd = new System.Random(DateTime.Now.Millisecond);

		//initiate requirement variables
		DateTime dtResponse = GetSentinelDate();
		string responseText = string.Empty;

		//initiate a list of NIST
		string[] serverName = new string[6]
		{
			"nist1-ny.ustiming.org"
			,"time-a.nist.gov"
			,"nist1-chi.ustiming.org"
			,"time.nist.gov"
			,"ntp-nist.ldsbc.edu"
			,"nist1-la.ustiming.org"
		};

		//initiate 5 connection attempt
		for (int i = 0; i < 5; i++)
		{
            try
			{
				//Connect to the server (at port 13) and get the response
				TcpClient client = new TcpClient();

				//connect to any random serverName
				client.Connect(serverName[rnd.Next(0, serverName.Length)], 13);
				StreamReader objSreader = new StreamReader(client.GetStream());

				//response is read and stored
				responseText = objSreader.ReadToEnd();
				objSreader.Close();

				//normalize the response if the connection is success
				if (responseText.Length > 47 && responseText.Substring(38, 9).Equals("UTC(NIST)"))
				{
					//Decipher response to obtain desire results and assigned them 
					int jdDay = int.Parse(responseText.Substring(1, 5));
					int year = int.Parse(responseText.Substring(7, 2));
					int month = int.Parse(responseText.Substring(10, 2));
					int day = int.Parse(responseText.Substring(13, 2));
					int hour = int.Parse(responseText.Substring(16, 2));
					int minute = int.Parse(responseText.Substring(19, 2));
					int second = int.Parse(responseText.Substring(22, 2));

					//JD 51544 = 1/1/2000  --new year's day 2000
					//and assigned the additional number for conversion
					if (jdDay > 51544)
					{
						year = year + 2000;
					}
					else
					{
						year = year + 1999;
					}

					//assign to value in dateTime variable
					dtResponse = new DateTime(year, month, day, hour, minute, second);
					break;
				}
			}
			catch (Exception)
			{
			}
		}

        // if can't get time from net
		if (dtResponse == GetSentinelDate() && retryCount < 5)
		{
            retryCount++;
            DebugLogger.Log("get web time error! + count=" + retryCount);
            // Retries nest up to five deep through the shared retryCount, which is reset once they
            // unwind.
            dtResponse = GetNistTime();
        }
        retryCount = 0;

        // date-kind = utc
        DateTime UTCTime = DateTime.SpecifyKind(dtResponse, DateTimeKind.Utc);
        DebugLogger.Log("ut:" + UTCTime.ToString());
        return UTCTime;
    }

	// Convert seconds to time string Standard English
	public static string FormatDuration(int seconds, int type)
	{
		// Type 0 keeps seconds in the day and hour ranges, and any other type drops them. For
		// example, 90061 with type 0 gives "1d1h1min1s", and 45 gives "45s".
		string str = string.Empty;

		//for days
		if (seconds >= 86400)
		{
			int ResultDay = Convert.ToInt16((seconds / 86400));
			int ResultHour = Convert.ToInt16((seconds % 86400 / 3600));
			int ResultMinute = Convert.ToInt16((seconds % 86400 % 3600 / 60));
			int ResultSecond = Convert.ToInt16((seconds % 86400 % 3600 % 60));

			//to decide upto which the texts will be like d h  m  s   h m;   d h m ; 
			if (type == 0)
			{
				str = ResultDay + "d" + ResultHour + "h" + ResultMinute + "min" + ResultSecond + "s";
			}
			else
			{
				str = ResultDay + "d" + ResultHour + "h" + ResultMinute + "min";
			}
		}
		else if (seconds >= 3600)
		{
			int ResultHour = Convert.ToInt16((seconds / 3600));
			int ResultMinute = Convert.ToInt16((seconds % 3600 / 60));
			int ResultSecond = Convert.ToInt16((seconds % 3600 % 60));

			if (type == 0)
			{
				str = ResultHour + "h" + ResultMinute + "min" + ResultSecond + "s";
			}
			else
			{
				str = ResultHour + "h" + ResultMinute + "min";
			}
		}
		else if (seconds >= 60)
		{
			int ResultMinute = Convert.ToInt16((seconds / 60));
			int ResultSecond = Convert.ToInt16((seconds % 60));

			str = ResultMinute + "min" + ResultSecond + "s";
		}
		else
		{
			int ResultSecond = Convert.ToInt16((seconds));

			str = ResultSecond + "s";
		}
		return str;
	}
    #endregion
}
