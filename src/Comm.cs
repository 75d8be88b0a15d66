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
    /// Only the file's existence matters; it is written empty.
    /// </summary>
    public static void SetGuideData()
    {
        StreamWriter r = new StreamWriter(GuidePath);
        r.Write("");
        r.Flush();
        r.Close();
    }
    public static void WriteDebugLog(string str)
    {
        using (StreamWriter r = new StreamWriter(DebugLog, true))
        {
            string strDebugLog;
            // Each line is stamped with local time and the message in brackets.
            strDebugLog = DateTime.Now.ToLocalTime().ToString() + " [ " + str + " ]\r\n";
            r.Write(strDebugLog);
            r.Flush();
            r.Close();
        }
    }
   
    /// <summary>
    /// Searches only direct children of objParent; returns null if none has that name.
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
	/// <summary>
	/// Abbreviates by the digit count of the number's default string, for example 1234567 has 7
	/// digits, giving 1.235m.
	/// </summary>
	public static string ConvertToUnit(double Number)
	{
		string unit = "";
		// The length counts every character of the text, so a decimal point or minus sign pushes a
		// value into a larger unit.
		int length = Number.ToString().Length;
		double temp = 0;
        int iDecimal = 1; // 保留小数
        if (length > 18)
		{
			temp = Number / 1000000000000000000; unit = "A";
			iDecimal = 3;
		}
		else if (length > 15)
		{
			temp = Number / 1000000000000000; unit = "q";
			iDecimal = 3;
		}
		else if (length > 12)
		{
			temp = Number / 1000000000000; unit = "t";
			iDecimal = 3;
		}
		else if (length > 9)
		{
			temp = Number / 1000000000; unit = "b";
			iDecimal = 3;
		}
		else if (length > 6)
		{
			temp = Number / 1000000; unit = "m";
			iDecimal = 3;
		}
		else if (length > 3)
		{
			temp = Number / 1000; unit = "k";
			// k keeps 2 decimals, larger units 3: 1500 becomes 1.5k.
			iDecimal = 2;
		}
		else
		{
			temp = Number;
		}

		temp = Math.Round(temp, iDecimal);
		string strResult = temp + unit;
		return strResult;
	}
    #endregion
}
