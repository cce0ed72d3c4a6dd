/*
 * Looks up translated UI strings in a language resource picked from the system language. The first
 * call to GetLang, GetText or GetInstance creates a GameObject carrying this component. Its
 * constructor maps the system language to a code and a file name, and the Instance getter then
 * loads that file into a static key-to-text table. GetText returns the key itself when nothing is
 * loaded or found.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

public class TextManager : MonoBehaviour  
{
	private static TextManager instance;

    public string lang = "en";
    private TextManager()
	{
        // English and any language without a case get en, and the file name becomes string- plus
        // the code, for example string-ja.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.English:
                lang = "en";
                break;
            case SystemLanguage.French:
                lang = "fr";
                break;
            case SystemLanguage.Spanish:
                lang = "es";
                break;
            case SystemLanguage.Japanese:
                lang = "ja";
                break;
            case SystemLanguage.Chinese:
                lang = "zhcn";
                break;
            case SystemLanguage.Korean:
                lang = "ko";
                break;
            case SystemLanguage.Portuguese:
                lang = "ptbr";
                break;
            case SystemLanguage.Lithuanian:
                lang = "lt";
                break;
            case SystemLanguage.Italian:
                lang = "it";
                break;
            case SystemLanguage.Czech:
                lang = "cs";
                break;
            case SystemLanguage.German:
                lang = "de";
                break;
            case SystemLanguage.Polish:
                lang = "pl";
                break;
            case SystemLanguage.Norwegian:
                lang = "no";
                break;
            case SystemLanguage.Russian:
                lang = "ru";
                break;
            case SystemLanguage.SerboCroatian:
                lang = "sr";
                break;
            default:
                lang = "en";
                break;
        }
        _filename = "string-" + lang;
	}

	private static Dictionary<string,string> textTable;
	private static string _filename = string.Empty;
    public static string GetLang()
	{
        return Instance.lang;
	}
    private static TextManager Instance
    {
		get
		{
            if (instance == null)
			{
				// init text manager
                GameObject g = new GameObject("Default TextManager");
                // instance is assigned before LoadLanguage runs, so the GetInstance call inside
                // LoadLanguage returns this object instead of creating a second one.
                instance = (TextManager)g.AddComponent(typeof (TextManager));
                
				if(_filename != string.Empty)
				{
                    LoadLanguage(_filename);
				}
                
			}
            return instance;
		}
	}

	/// <summary>
	/// Returns the TextManager instance.
	/// </summary>
	/// <returns>The text manager.</returns>
    public static TextManager GetInstance()
	{
		return Instance;
	}

    public static bool LoadLanguage(string filename)
	{
        _filename = filename;
        GetInstance();

		// A null name clears the table, after which GetText returns every key unchanged.
		if (filename == null)
		{
			textTable = null;
			return false;
		}

		string prefabName = "Languages/" + filename;
		
		TextAsset prefab = (TextAsset) Resources.Load(prefabName, typeof(TextAsset));
		
		// A missing resource returns false before the table is cleared, so the previously loaded
		// language stays in place.
		if (prefab == null)
		{
			// prefab object could not be loaded
			return false;
		}
		
		if (textTable == null)
		{
			textTable = new Dictionary<string, string>();
		}
		
		textTable.Clear();

		StringReader reader = new StringReader(prefab.text);
		string key				= null;
		string value			= null;
		string line;

		while ((line = reader.ReadLine()) != null) 
		{
            System.Diagnostics.Debugger.Log(0, string.Empty, line);
			
			if (line.StartsWith("msgid \""))
			{
				// Strips the 7-character prefix of msgid, space and quote, plus the closing quote:
				// the 13-character line msgid "Share" gives Share.
				key	= line.Substring(7, line.Length-8);
			} else if (line.StartsWith("msgstr \""))
			{
				value = line.Substring(8, line.Length-9);
			} else if (key != null && value != null)
			{
				textTable.Add(key,value);
				value = null;
				key = null;
			}
		}
		// The last pair has no line after it when the file ends on its msgstr.
		if (key != null && value != null)
		{
			textTable.Add(key,value);
		}

		reader.Close();
		
		return true;
	}
	
	/// <summary>
	/// Gets the text message from the language file.
	/// </summary>
	/// <returns>The text.</returns>
	/// <param name="key0">Key0.</param>
    public static string GetText(string key0)
	{
        // The file stores newlines as a backslash followed by n, so the key is converted to that
        // form for the lookup and the result is converted back.
        string key = key0.Replace("\n", "\\n");
        GetInstance();

		if (key != null && textTable != null && textTable.ContainsKey(key))
		{
			string str = textTable[key];
			
			// An empty translation counts as missing, so the original key is returned.
			if (str.Length > 0)
			{
                return str.Replace("\\n", "\n");
			}
		}
        return key0;

	}

}
