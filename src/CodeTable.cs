using System;
using System.Resources;

internal sealed class CodeTable
{
    // Data Content is first value, then Resources string for that value, then BCDEdit string for that value
    private static readonly string[,] aot = { { "{All}", "lpSettings_BCDEDIT_1", "{all}" },
                                                                              { "{Badmemory}", "lpSettings_BCDEDIT_2", "{badmemory}" },
                                                                              { "{Badmemorylist}", "lpSettings_BCDEDIT_3", "{badmemorylist}" },
                                                                              { "{Bootloaderlist}", "lpSettings_BCDEDIT_4", "{bootloadersettings}" },
                                                                              { "{Bootmgrlist}", "lpSettings_BCDEDIT_5", "{bootmgr}" },
                                                                              { "{Bootstat}", "lpSettings_BCDEDIT_6", "{bootlaunchdefaults}" },
                                                                              { "{Current}", "lpSettings_BCDEDIT_7", "{current}" },
                                                                              { "{DbgSettings}", "lpSettings_BCDEDIT_8", "{dbgsettings}" },
                                                                              { "{EmsSettings}", "lpSettings_BCDEDIT_9", "{emssettings}" },
                                                                              { "{Globalsettings}", "lpSettings_BCDEDIT_10", "{globalsettings}" },
                                                                              { "{MemDiag}", "lpSettings_BCDEDIT_11", "{memdiag}" },
                                                                              { "{Fwbootmgr}", "lpSettings_BCDEDIT_12", "{fwbootmgr}" },                                                                             
                                                                              { "{Ntldr}", "lpSettings_BCDEDIT_13", "{ntldr}" },
                                                                              { "{Olddbgsettings}", "lpSettings_BCDEDIT_14", "{olddbgsettings}" },
                                                                              { "{Ramdiskoptions}", "lpSettings_BCDEDIT_15", "{ramdiskoptions}" },
                                                                              { "{Resumeloadersettings}", "lpSettings_BCDEDIT_16", "{resumeloadersettings}" },  
                                                                              { "{Resumelooksettings}", "lpSettings_BCDEDIT_17", "{resumelooksettings}" },
                                                                              { "{Typelist}", "lpSettings_BCDEDIT_18", "{typelist}" } };


    public static  string FindNameByCode(string value)
    {
        string returnVal = string.Empty;
        for (int I = 0; I < aot.GetLength(0); I++)
        {
            if (value.Equals(aot[I, 2]))
            {
                returnVal = aot[I, 0];
                break;
            }
        }
        return returnVal;
    }
    
    public static  string FindCodeByName(string value)
    {
        string returnVal = string.Empty;
        value = value.ToUpper();
        for (int I = 0; I < aot.GetLength(0); I++)
        {
            if (value.Equals(aot[I, 0]))
            {
                returnVal = aot[I, 2];
                break;
            }
        }
        return returnVal;
    }

    public static bool ContainsName(string value)
    {
        bool returnVal = false;
        value = value.ToUpper();
        for (int I = 0; I < aot.GetLength(0); I++)
        {
            if (value.Equals(aot[I, 0]))
            {
                returnVal = true;
                break;
            }
        }
        return returnVal;
    }
}
