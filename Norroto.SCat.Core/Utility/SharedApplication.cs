/*
 * Static helpers that return the entry assembly's version string and the path of the local
 * application data folder.
 */
using System;
using System.Reflection;

namespace Norroto.SCat.Core.Utility
{
public static class SharedApplication
{
    //パブリックメソッド-----------------
    public static string GetVersionForAssembly()
    {
        return Assembly.GetEntryAssembly().GetName().Version.ToString();
    }

    public static string GetSpFolderLocalApplicationData()
    {
        return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
    }
}

}
