/*
 * Wraps WMI lookups and a processor-time performance counter. The static query methods run a WQL
 * query or list all instances of a WMI class, and they rethrow any failure as a MachineException
 * naming the query or class. GetWmiPropertyList and GetProcessorClockSpeed gather values across
 * all returned objects. Each instance keeps one lazily created counter that GetCpuUsage samples
 * and StopGettingCpuUsage closes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using Dorvevia.G3.Services.Machine.BL;

namespace Dorvevia.G3.Services.Machine.Helpers;

public class HardwareQueryHelper
{
    /// <summary>
    /// Created by GetCpuPerformance and released by StopGettingCpuUsage; null means no counter is
    /// open, so the next GetCpuUsage builds a new one.
    /// </summary>
    private PerformanceCounter _cpuPerformance;

    public static ManagementObjectCollection QueryManagementObjectCollection(string query)
    {
        try
        {
            var moSearcher = new ManagementObjectSearcher(query);
            return moSearcher.Get();
        }
        catch (Exception ex)
        {
            throw new MachineException(HardwareHandler.WMI,
                 query,
                 "Unable to get MachineHardware info from the WMI subsystem.",
                 ex);

        }
    }

    public static ManagementObjectCollection GetManagementCollectionByCollectionName(string collectionName)
    {
        try
        {
            var mc = new ManagementClass(collectionName);
            return mc.GetInstances();
        }
        catch (Exception ex)
        {
            throw new MachineException(HardwareHandler.WMI,
                collectionName,
                "Unable to get MachineHardware info from the WMI subsystem.",
                ex);
        }
    }

    /// <summary>
    /// Errors while building or running the query are not wrapped here. A failure reading one
    /// object only skips that object, and values are trimmed with blank ones dropped.
    /// </summary>
    public static List<string> GetWmiPropertyList(string wqlQuery, string propertyName)
    {
        var wmiPropertyValues = new List<string>();
        var moSearcher = new ManagementObjectSearcher(wqlQuery);
        foreach (var mo in moSearcher.Get())
        {
            //returned object doesn't contain the desired property
            try
            {
                if (mo[propertyName] != null)
                {
                    var value = mo[propertyName].ToString();
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        wmiPropertyValues.Add(value.Trim());
                    }
                }
            }
            catch (Exception) { }
        }
        return wmiPropertyValues;
    }

    /// <summary>
    /// Returns the highest MaxClockSpeed, which WMI reports in MHz, across all processors. A value
    /// that fails to parse counts as 0, and 0 is also returned when no processor is listed.
    /// </summary>
    public static int GetProcessorClockSpeed()
    {
        var maxClockSpeed = 0;
        try
        {
            var moSearcher = new ManagementObjectSearcher("SELECT MaxClockSpeed FROM Win32_Processor");
            foreach (var managementObject in moSearcher.Get())
            {
                int.TryParse(managementObject.Properties["MaxClockSpeed"].Value.ToString(), out var currentClockSpeed);
                if (currentClockSpeed > maxClockSpeed)
                {
                    maxClockSpeed = currentClockSpeed;
                }
            }
        }
        catch (Exception ex)
        {
            throw new MachineException(HardwareHandler.WMI,
                 "Win32_Processor",
                 "Unable to get MaxClockSpeed info from the WMI subsystem.",
                 ex);

        }

        return maxClockSpeed;
    }

    /// <summary>
    /// Returns 100 only when no counter exists. Only InvalidOperationException is wrapped, and a
    /// new counter's first NextValue returns 0, so meaningful readings start with the second call.
    /// </summary>
    public float GetCpuUsage()
    {
        try
        {
            GetCpuPerformance();
            float value = 100;
            if (_cpuPerformance != null)
                value = _cpuPerformance.NextValue();
            return value;
        }
        catch (InvalidOperationException ex)
        {
            throw new MachineException(HardwareHandler.PerformanceTimers,
                "% Processor Time",
                "Unable to get Processor info from performance counters",
                ex);
        }
    }

    public void StopGettingCpuUsage()
    {
        if (_cpuPerformance != null)
        {
            _cpuPerformance.Close();
            _cpuPerformance = null;
        }
    }

    private void GetCpuPerformance()
    {
        if (_cpuPerformance == null)
        {
            // The _Total instance combines all processors into one percentage.
            _cpuPerformance = new PerformanceCounter();
            _cpuPerformance.CategoryName = "Processor";
            _cpuPerformance.CounterName = "% Processor Time";
            _cpuPerformance.InstanceName = "_Total";
        }
    }
}
