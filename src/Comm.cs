/*
 * Static helpers shared across the game. It defines file paths under
 * Application.persistentDataPath, a marker file that records the guide as shown, and an appending
 * debug log. It also looks up a direct child by name and formats large numbers with short unit
 * suffixes.
 */
using System;
using System.IO;
using UnityEngine;

public class Comm
{
    #region Data
    public static string SavePath = Application.persistentDataPath + "/saveFile.json";
	public static string SavePath2 = Application.persistentDataPath + "/saveFile2.json";
    public static string DebugLog = Application.persistentDataPath + "/debugLog.txt";
    #endregion

    #region Methods

    public static string GuidePath = Application.persistentDataPath + "/hasGuide.data";
    public static bool HasGuide()
    {
        return File.Exists(GuidePath);
    }
    /// <summary>
    /// The file is written empty; only its existence, checked by HasGuide, carries meaning.
    /// </summary>
    public static void SetGuideData()
    {
        StreamWriter writer = new StreamWriter(GuidePath);
        writer.Write("");
        writer.Flush();
        writer.Close();
    }
    public static void WriteDebugLog(string str)
    {
        using (StreamWriter writer = new StreamWriter(DebugLog, true))
        {
            string strDebugLog = DateTime.Now.ToLocalTime().ToString() + " [ " + str + " ]\r\n";
            writer.Write(strDebugLog);
            writer.Flush();
            writer.Close();
        }
    }
   
    /// <summary>
    /// Searches only the direct children of objParent and returns the first child with that name,
    /// or null when none matches.
    /// </summary>
    public static Transform GetBrother(Transform objParent, string strBrotherName)
    {
        foreach(Transform child in objParent)
        {
            if (child.name == strBrotherName)
				return child;
        }
        return null;
	}
	public static string ConvertToUnit(double dNumber)
	{
		string unit = "";
		// The unit is chosen from the length of the number's default string, so a decimal point
		// counts too. For example, 1234567 has length 7, becomes 1.234567 and rounds to "1.235m".
		// 999.5 has length 5, giving 0.9995, which rounds to 1 and returns "1k".
		int length = dNumber.ToString().Length;
		double dValue = 0;
        int iDecimal = 1; // 保留小数
        if (length > 18)
		{
			dValue = dNumber / 1000000000000000000; unit = "A";
			iDecimal = 3;
		}
		else if (length > 15)
		{
			dValue = dNumber / 1000000000000000; unit = "q";
			iDecimal = 3;
		}
		else if (length > 12)
		{
			dValue = dNumber / 1000000000000; unit = "t";
			iDecimal = 3;
		}
		else if (length > 9)
		{
			dValue = dNumber / 1000000000; unit = "b";
			iDecimal = 3;
		}
		else if (length > 6)
		{
			dValue = dNumber / 1000000; unit = "m";
			iDecimal = 3;
		}
		else if (length > 3)
		{
			dValue = dNumber / 1000; unit = "k";
			iDecimal = 2;
		}
		else
		{
			dValue = dNumber;
		}

		dValue = Math.Round(dValue, iDecimal);
		return dValue + unit;
	}
    #endregion
}
