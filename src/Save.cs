using System.Collections.Generic;

/// <summary>
/// The save file's root, written and read through LitJson. Money is a string because LitJson
/// does not keep ulong.
/// </summary>
public class Save
{
    public string strTotalMoney;
    /// <summary>
    /// UTC seconds since 1970 when the save was written.
    /// </summary>
    public double dOfflineTimestamp;
    public bool bMuteMusic;
    public bool bMuteSound;
    public int iAdCountdown;
    public int iGuide;
    /// <summary>
    /// Set once every city has been written; false marks an unfinished save.
    /// </summary>
    public bool bSaveFinish;
    public List<ArchiveCity> listCity = new List<ArchiveCity>();
}

/// <summary>
/// One city: its three chefs, chairs, belt plates, customers and belt speed.
/// </summary>
public class ArchiveCity
{
    public string strCityName;
    public bool bUnlocked;
    public double dSpeed;
    public int iSpeedIndex;
    public ArchiveChef chefBlack;
    public ArchiveChef chefWhite;
    public ArchiveChef chefRed;
    public List<ArchiveChair> listChair = new List<ArchiveChair>();
    public List<ArchiveFinishPoint> listFinishPoint = new List<ArchiveFinishPoint>();
    public List<ArchiveCustomer> listCustomer = new List<ArchiveCustomer>();
}

/// <summary>
/// A chef's hire state, cooking time and levels.
/// </summary>
public class ArchiveChef
{
    public bool bUnlocked;
    public double dNeedTime;
    public int iChefId;
    public int iLevelFood1;
    public int iLevelFood2;
    public int iLevelFood3;
    public int iLevelFood4;
    public int iLevelColor;
    public int iLevelFlavor;
    public int iLevelTaste;
}

/// <summary>
/// A chair, by its index under "chairs".
/// </summary>
public class ArchiveChair
{
    public bool bSeated;
    public bool bUnlocked;
}

/// <summary>
/// A finish point on the belt, by index, and the food ids of the plate standing on it.
/// </summary>
public class ArchiveFinishPoint
{
    public bool bEmpty;
    public bool bHasCustomer;
    public string strPlateName;
    public string strChef;
    public int iFoodId1;
    public int iFoodId2;
    public int iFoodId3;
    public int iFoodId4;
}

/// <summary>
/// A customer part-way through its visit: where it stands, its BevState step and its plate.
/// </summary>
public class ArchiveCustomer
{
    public double dX;
    public double dY;
    public double dRotationZ;
    public double dSpeed;
    public int iPrefabsIndex;
    public int iChairIndex;
    public int iStandIndex;
    public int iCurrentBev;
    public bool bCanPlay_ANI_ZOULU;
    public bool bCanPlay_ANI_ZUOXIA;
    public bool bCanPlay_ANI_QISHEN;
    public bool bCanPlay_ANI_NAPANZI;
    public bool bCanPlay_ANI_NAPANZIZOU;
    public bool bCanPlay_ANI_CHIFAN;
    public bool bHasPlate;
    public string strPlateName;
    public string strChef;
    public int iFood1Id;
    public int iFood2Id;
    public int iFood3Id;
    public int iFood4Id;
}
