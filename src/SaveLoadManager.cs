using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Holds the properties' save data and keeps it in one file between games.
/// </summary>
public class SaveLoadManager : MonoSingleton<SaveLoadManager>
{
    public Dictionary<string, float> propertyData = new Dictionary<string, float>();

    private string FilePath
    {
        get { return Path.Combine(Application.persistentDataPath, "propertyData.txt"); }
    }

    /// <summary>
    /// Writes every entry as a name=value line.
    /// </summary>
    public void Save()
    {
        List<string> lines = new List<string>();

        foreach (KeyValuePair<string, float> entry in propertyData)
        {
            lines.Add(entry.Key + "=" + entry.Value.ToString(CultureInfo.InvariantCulture));
        }

        File.WriteAllLines(FilePath, lines);
    }

    /// <summary>
    /// Reads the file, where one exists, back into propertyData entry by entry.
    /// </summary>
    public void Load()
    {
        if (!File.Exists(FilePath))
        {
            return;
        }

        foreach (string line in File.ReadAllLines(FilePath))
        {
            int split = line.LastIndexOf('=');
            propertyData[line.Substring(0, split)] = float.Parse(line.Substring(split + 1), CultureInfo.InvariantCulture);
        }
    }
}
