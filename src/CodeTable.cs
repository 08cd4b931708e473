using System;
using System.Resources;

internal sealed class CodeTable
{
    // Data Content is first value, then Resources string for that value, then BCDEdit string for that value
    private static readonly string[,] wellKnownObjects = { { "{All}", "lpSettings_BCDEDIT_1", "{all}" },
                                                                              { "{5189B25C-5558-4BF2-BCA4-289B11BD29E2}", "lpSettings_BCDEDIT_2", "{badmemory}" },
                                                                              { "{Badmemorylist}", "lpSettings_BCDEDIT_3", "{badmemorylist}" },
                                                                              { "{6EFB52BF-1766-41DB-A6B3-0EE5EFF72BD7}", "lpSettings_BCDEDIT_4", "{bootloadersettings}" },
                                                                              { "{9DEA862C-5CDD-4E70-ACC1-F32B344D4795}", "lpSettings_BCDEDIT_5", "{bootmgr}" },
                                                                              { "{Bootstat}", "lpSettings_BCDEDIT_6", "{bootlaunchdefaults}" },
                                                                              { "{FA926493-6F1C-4193-A414-58F0B2456D1E}", "lpSettings_BCDEDIT_7", "{current}" },
                                                                              { "{4636856E-540F-4170-A130-A84776F4C654}", "lpSettings_BCDEDIT_8", "{dbgsettings}" },
                                                                              { "{0CE4991B-E6B3-4B16-B23C-5E0D9250E5D9}", "lpSettings_BCDEDIT_9", "{emssettings}" },
                                                                              { "{7EA2E1AC-2E61-4728-AAA3-896D9D0A9F0E}", "lpSettings_BCDEDIT_10", "{globalsettings}" },
                                                                              { "{B2721D73-1DB4-4C62-BF78-C548A880142D}", "lpSettings_BCDEDIT_11", "{memdiag}" },
                                                                              { "{A5A30FA2-3D06-4E9F-B5F4-A01DF9D1FCBA}", "lpSettings_BCDEDIT_12", "{fwbootmgr}" },                                                                             
                                                                              { "{466F5A88-0AF2-4F76-9038-095B170DC21C}", "lpSettings_BCDEDIT_13", "{ntldr}" },
                                                                              { "{Olddbgsettings}", "lpSettings_BCDEDIT_14", "{olddbgsettings}" },
                                                                              { "{AE5534E0-A924-466C-B836-758539A3EE3A}", "lpSettings_BCDEDIT_15", "{ramdiskoptions}" },
                                                                              { "{1AFA9C49-16AB-4A5C-901B-212802DA9460}", "lpSettings_BCDEDIT_16", "{resumeloadersettings}" },  
                                                                              { "{Resumelooksettings}", "lpSettings_BCDEDIT_17", "{resumelooksettings}" },
                                                                              { "{Typelist}", "lpSettings_BCDEDIT_18", "{typelist}" } };


    public static  string FindNameByCode(string value)
    {
        string returnVal = string.Empty;
        for (int I = 0; I < wellKnownObjects.GetLength(0); I++)
        {
            if (value.Equals(wellKnownObjects[I, 2]))
            {
                returnVal = wellKnownObjects[I, 0];
                break;
            }
        }
        return returnVal;
    }
    
    public static  string FindCodeByName(string value)
    {
        string returnVal = string.Empty;
        value = value.ToUpper();
        for (int I = 0; I < wellKnownObjects.GetLength(0); I++)
        {
            if (value.Equals(wellKnownObjects[I, 0]))
            {
                returnVal = wellKnownObjects[I, 2];
                break;
            }
        }
        return returnVal;
    }

    public static bool ContainsName(string value)
    {
        bool returnVal = false;
        value = value.ToUpper();
        for (int I = 0; I < wellKnownObjects.GetLength(0); I++)
        {
            if (value.Equals(wellKnownObjects[I, 0]))
            {
                returnVal = true;
                break;
            }
        }
        return returnVal;
    }
}
