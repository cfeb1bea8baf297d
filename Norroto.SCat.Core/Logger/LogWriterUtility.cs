/*
 * Builds tab-separated log lines from a level, a message and optional key=value pairs collected
 * with LogAdd. LogClean deletes log files that are older than the keep period.
 */
using System;
using System.Collections;
using System.IO;

namespace Norroto.Scat.Logger
{
/// <summary>
/// Appends one line a call to the daily file Log\yyyyMMdd.log beside the executable; a failure throws.
/// </summary>
public static class LogWriterUtility
{
    //クラス内定数-----------------------
    private const int KEEP_DAYS = 30;

    //パブリックメソッド-----------------
    public static Hashtable LogAdd(string name, object value, Hashtable hashParam)
    {
        // A null table starts a new one, so calls can be chained: LogAdd("b", 2, LogAdd("a", 1,
        // null)) gives one table with both keys. A repeated key overwrites the earlier value.
        Hashtable result = hashParam ?? new Hashtable();
        result[name] = value;
        return result;
    }

    public static void LogInfo(string message, Hashtable hashParam)
    {
        Write("INFO", message, hashParam);
    }

    public static void LogWarn(string message)
    {
        Write("WARN", message, null);
    }

    public static void LogClean()
    {
        // GetFiles throws when the Log folder does not exist yet, for example before any line has
        // been written.
        foreach(FileInfo file in new DirectoryInfo(GetLogDir()).GetFiles("*.log")){
            // The age comes from the last write time, not from the date in the file name. With
            // KEEP_DAYS at 30, a file written 31 days ago is deleted and one written 29 days ago
            // is kept.
            if(file.LastWriteTime < DateTime.Now.AddDays(-KEEP_DAYS)){
                file.Delete();
            }
        }
    }

    //プライベートメソッド---------------
    private static string GetLogDir()
    {
        return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
    }

    private static void Write(string level, string message, Hashtable hashParam)
    {
        string line = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\t" + level + "\t" + message;
        if(hashParam != null){
            // A Hashtable's enumeration order is not defined, so the pairs may appear in any
            // order.
            foreach(DictionaryEntry entry in hashParam){
                line += "\t" + entry.Key + "=" + entry.Value;
            }
        }
        // CreateDirectory also returns a folder that already exists, so this works on the first
        // call and on every later one.
        string dir = Directory.CreateDirectory(GetLogDir()).FullName;
        File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + ".log"), line + Environment.NewLine);
    }
}

}
