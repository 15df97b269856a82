/*
 * Reads processor, disk, baseboard and video controller details through WMI when constructed, then
 * hashes them into an MD5 fingerprint. Each reader sets private fields through property setters,
 * and a value WMI does not return keeps its empty-string default. Getters cap values at a fixed
 * length. UpdateFingerPrint concatenates those capped values in a fixed order, so it must run
 * after the readers, as the constructor does, and again after any property is changed or
 * deserialized. PublicInstancePropertiesEqual counts how many public properties differ between two
 * instances, which lets a caller tolerate small hardware changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Dorvevia.G3.Services.Machine.Helpers;

namespace Dorvevia.G3.Services.Machine.BL;

[Serializable]
public class  MachineHardware
{
    private int _id;
    private string _FingerPrint = string.Empty;
    private string _ProcessorGuid = string.Empty;
    private string _ProcessorID = string.Empty;
    private string _ProcessorName = string.Empty;
    private string _ProcessorManuf = string.Empty;
    private string _DiskModel = string.Empty;
    private string _DiskManuf = string.Empty;
    private string _DiskSignature = string.Empty;
    private string _MotherboardModel = string.Empty;
    private string _MotherboardManuf = string.Empty;
    private string _MotherboardName = string.Empty;
    private string _MotherboardSerial = string.Empty;
    private string _VideoCardName = string.Empty;

    /// <summary>
    /// Order matters: UpdateFingerPrint reads the properties the four readers set, so calling it
    /// earlier would hash empty strings.
    /// </summary>
    public MachineHardware()
    {
        GetProcessor();
        GetDisk();
        GetMotherboard();
        GetVideoCard();
        UpdateFingerPrint();
    }

    /// <summary>
    /// Reads only the first Win32_Processor instance, because the return ends the loop after one
    /// pass; an empty collection leaves all four values empty.
    /// </summary>
    private void GetProcessor()
    {
        var mos = HardwareQueryHelper.GetManagementCollectionByCollectionName("Win32_Processor");
        foreach (var managementObject in mos)
        {
            if (managementObject["UniqueId"] != null) 
                ProcessorGuid = managementObject["UniqueId"].ToString();
            if (managementObject["ProcessorId"] != null) 
                ProcessorID = managementObject["ProcessorId"].ToString();
            if (managementObject["Name"] != null) 
                ProcessorName = managementObject["Name"].ToString();
            if (managementObject["Manufacturer"] != null) 
                ProcessorManuf = managementObject["Manufacturer"].ToString();
            return;
        }
    }

    /// <summary>
    /// Each value is set only when WMI returns it, so a disk without a Signature keeps an empty
    /// DiskSignature, and if no disk is found every disk value stays empty.
    /// </summary>
    private void GetDisk()
    {
        var mo = GetWMIDisk();
        if (mo != null)
        {
            if (mo["Model"] != null) DiskModel = mo["Model"].ToString();
            if (mo["Manufacturer"] != null) DiskManuf = mo["Manufacturer"].ToString();
            if (mo["Signature"] != null) DiskSignature = mo["Signature"].ToString();
        }
    }

    /// <summary>
    /// Prefers the drive holding the Windows system directory and falls back to PHYSICALDRIVE0 only
    /// when that lookup yields null.
    /// </summary>
    private ManagementObject GetWMIDisk()
    {
        ManagementObject result = GetWindowsInstallDisk();
        if (result != null) return result;
        return GetPhysicalDisk0();
    }


    /// <summary>
    /// Walks LogicalDisk to DiskPartition to DiskDrive with two ASSOCIATORS OF queries. For
    /// example, a SystemDirectory of C:\Windows\system32 gives the root C:\, which the trim turns
    /// into C: to match the Win32_LogicalDisk DeviceID form.
    /// </summary>
    private ManagementObject GetWindowsInstallDisk()
    {
        // Without a system directory there is no drive letter to start from, so null sends the
        // caller to the disk-0 fallback.
        if (string.IsNullOrEmpty(Environment.SystemDirectory)) return null;
        // what drive is windows installed on
        string driveRoot = Path.GetPathRoot(Environment.SystemDirectory).TrimEnd('\\');
        // which physical drive is it on
        string partitionQuery = $"ASSOCIATORS OF {{Win32_LogicalDisk.DeviceID='{driveRoot}'}} WHERE ResultClass=Win32_DiskPartition";
        using (var partitionSearcher = new ManagementObjectSearcher(partitionQuery))
        {
            foreach (ManagementObject mo in partitionSearcher.Get())
            {
                // The partition DeviceID keys the second association query; a null here is
                // interpolated as an empty string.
                var deviceId = mo["DeviceID"]?.ToString();

                // Get details about the disk drive
                string driveQuery = $"ASSOCIATORS OF {{Win32_DiskPartition.DeviceID='{deviceId}'}} WHERE ResultClass=Win32_DiskDrive";
                using (var driveSearcher = new ManagementObjectSearcher(driveQuery))
                {
                    foreach (ManagementObject moDrive in driveSearcher.Get())
                    {
                        // The first associated drive is returned from inside both loops, and the
                        // using blocks still dispose both searchers.
                        return moDrive;
                    }
                }
                // Only the first partition is examined: if it has no associated drive, the break
                // makes the method return null instead of trying further partitions.
                break;
            }
        }

        return null;
    }

    /// <summary>
    /// Each backslash is doubled in the C# literal and again for WQL, so the query matches the
    /// DeviceID \\.\PHYSICALDRIVE0; returns null when no such drive exists.
    /// </summary>
    private ManagementObject GetPhysicalDisk0()
    {
        var moCollection = HardwareQueryHelper.QueryManagementObjectCollection("SELECT * FROM " +
                                       "Win32_DiskDrive where DeviceID = '\\\\\\\\.\\\\PHYSICALDRIVE0'").Cast<ManagementObject>();
        return moCollection.FirstOrDefault();
    }

    /// <summary>
    /// Reads only the first Win32_BaseBoard instance. MotherboardName is not filled here, so it
    /// stays empty unless it is set through its setter or by deserialization.
    /// </summary>
    private void GetMotherboard()
    {
        var moc = HardwareQueryHelper.GetManagementCollectionByCollectionName("Win32_BaseBoard");
        foreach (var managementObject in moc)
        {
            if (managementObject["Model"] != null) MotherboardModel = managementObject["Model"].ToString();
            if (managementObject["Manufacturer"] != null) MotherboardManuf = managementObject["Manufacturer"].ToString();
            if (managementObject["SerialNumber"] != null) MotherboardSerial = managementObject["SerialNumber"].ToString();
            return;
        }
    }

    /// <summary>
    /// Looks up only the controller whose DeviceID is VideoController1; on a machine without that
    /// ID, VideoCardName stays empty.
    /// </summary>
    private void GetVideoCard()
    {

        var objCollection = HardwareQueryHelper.QueryManagementObjectCollection("SELECT * FROM " +
                           "Win32_VideoController where DeviceID = 'VideoController1'").Cast<ManagementObject>();
        var obj = objCollection.FirstOrDefault();
        if (obj != null)
        {
            if (obj["Name"] != null) VideoCardName = obj["Name"].ToString();
        }
    }

    /// <summary>
    /// Hashes the truncated property values joined with no separators in a fixed order, so
    /// reordering or adding fields changes every resulting ID. ASCII encoding turns each non-ASCII
    /// character into '?', so two values differing only in such characters hash the same.
    /// </summary>
    public void UpdateFingerPrint()
    {
        var md5 = new MD5CryptoServiceProvider();
        var text = ProcessorGuid + ProcessorID + ProcessorName + ProcessorManuf
                   + DiskModel + DiskManuf + DiskSignature
                   + MotherboardModel + MotherboardManuf + MotherboardName + MotherboardSerial
                   + VideoCardName;
        var ascii = new ASCIIEncoding();
        byte[] textBytes = ascii.GetBytes(text);
        byte[] hashedBytes = md5.ComputeHash(textBytes);
        FingerPrint = GetHexString(hashedBytes);
    }

    /// <summary>
    /// Writes each byte as two uppercase hex digits, high nibble first, where n - 10 + 65 maps 10
    /// to 15 onto A to F. A dash follows every second byte except the last, so a 16-byte MD5 hash
    /// gives 32 digits in eight groups of four, such as AB01-....
    /// </summary>
    private static string GetHexString(byte[] bt)
    {
        var s = string.Empty;
        for (var i = 0; i < bt.Length; i++)
        {
            var b = bt[i];
            int n1 = b & 15;
            int n2 = b >> 4 & 15;

            if (n2 > 9)
                s += ((char)(n2 - 10 + 65)).ToString();
            else
                s += n2.ToString();

            if (n1 > 9)
                s += ((char)(n1 - 10 + 65)).ToString();
            else
                s += n1.ToString();

            if ( i + 1 != bt.Length && (i + 1)%2 == 0)
                s += "-";
        }
        return s;
    }
    public string FingerPrint { get => _FingerPrint; set => _FingerPrint = value; }
    public int id { get => _id; set => _id = value; }

    /// <summary>
    /// Every hardware getter goes through here, so hashing and comparison see at most len
    /// characters while the backing field keeps the full value. It expects a non-null string; the
    /// fields start empty and the readers assign only non-null values.
    /// </summary>
    private string Truncate(string s, int len)
    {
        if(s.Length > len)
        {
            return s.Substring(0, len);
        }
        return s;
    }
    /// <summary>
    /// Each getter caps at 150 characters except DiskManuf, which caps at 2150.
    /// </summary>
    public string ProcessorGuid { get => Truncate(_ProcessorGuid, 150); set => _ProcessorGuid = value; }
    public string ProcessorID { get => Truncate(_ProcessorID,150); set => _ProcessorID = value; }
    public string ProcessorName { get => Truncate(_ProcessorName,150); set => _ProcessorName = value; }
    public string ProcessorManuf { get => Truncate(_ProcessorManuf,150); set => _ProcessorManuf = value; }
    public string DiskModel { get => Truncate(_DiskModel, 150); set => _DiskModel = value; }
    public string DiskManuf { get => Truncate(_DiskManuf, 2150); set => _DiskManuf = value; }
    public string DiskSignature { get => Truncate(_DiskSignature, 150); set => _DiskSignature = value; }
    public string MotherboardModel { get => Truncate(_MotherboardModel, 150); set => _MotherboardModel = value; }
    public string MotherboardManuf { get => Truncate(_MotherboardManuf, 150); set => _MotherboardManuf = value; }
    public string MotherboardName { get => Truncate(_MotherboardName, 150); set => _MotherboardName = value; }
    public string MotherboardSerial { get => Truncate(_MotherboardSerial, 150); set => _MotherboardSerial = value; }
    public string VideoCardName { get => Truncate(_VideoCardName, 150); set => _VideoCardName = value; }
    /// <summary>
    /// Counts the public instance properties of T whose values differ between self and to, skipping
    /// names in ignore. It returns 0 when all compared properties match or when either argument is
    /// null, and it compares self and to rather than this instance.
    /// </summary>
    public int PublicInstancePropertiesEqual<T>(T self, T to, params string[] ignore) where T : class
    {
        var different = 0;
        if (self != null && to != null)
        {
            Type type = typeof(T);
            List<string> ignoreList = new List<string>(ignore);
            foreach (PropertyInfo pi in type.GetProperties(
                            BindingFlags.Public |
                            BindingFlags.Instance))
            {
                if (!ignoreList.Contains(pi.Name))
                {
                    object selfValue = type.GetProperty(pi.Name).GetValue(self, null);
                    object toValue = type.GetProperty(pi.Name).GetValue(to, null);

                    // This compares boxed references, which filters out identical references and
                    // nulls on both sides; Equals decides the rest, so a null on only one side
                    // counts as a difference.
                    if (selfValue != toValue)
                    {
                        if (selfValue == null || !selfValue.Equals(toValue))
                        {
                            different++;
                        }
                    }
                }
            }
        }
        return different;
    }
}
