/*
 * Keeps one static table of localized strings keyed "culture.id" and resolves ids against the
 * thread's UI culture. LoadFromNsiFile adds a culture prefix to each id, while
 * LoadFromEmbeddedResource stores keys exactly as written, so resource lines must carry the prefix
 * themselves, as in en.Title=Setup. GetString falls back from the full culture name to its
 * language, then en-US, then en, and Localize swaps each [id] in a text for its lookup.
 */
using System;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
using System.Collections;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Text;

public class ResourceCulture
{
    private const String DefaultCultureName = "en-US";
    private const String DefaultNeutralCultureName = "en";
    
    /// <summary>
    /// StringDictionary keys ignore case, and each two-letter language appears once, so
    /// GetNsiLangCodeFromCulture finds at most one match.
    /// </summary>
    private static readonly StringDictionary _langCodes = new StringDictionary() {
		// "nsi": "culture"
        { "eng", DefaultCultureName },
        { "rus", "ru-RU" },
        { "fre", "fr-FR" },
        { "spa", "es-ES" },
        { "chi", "zh-CN" },
        { "per", "fa-IR" },
        { "ara", "ar-SA" },
        { "vie", "vi-VN" },
        { "ger", "de-DE" },
        { "jpn", "ja-JP" },
        { "tur", "tr-TR" },
        { "ind", "id-ID" },
        { "kor", "ko-KR" },
        { "por", "pt-BR" }
     };
    
    private static StringDictionary _text = new StringDictionary();
    
    public static CultureInfo GetCultureFromNsiLangCode(String nsiLangCode)
    {
        return CultureInfo.GetCultureInfo(_langCodes.ContainsKey(nsiLangCode) ? _langCodes[nsiLangCode] : DefaultCultureName);
    }
    
    public static String GetNsiLangCodeFromCulture(CultureInfo culture)
    {
        foreach (DictionaryEntry entry in _langCodes) {
            // Matches on language only: de-AT gives ger, and a language not listed gives eng.
            if (CultureInfo.GetCultureInfo(entry.Value.ToString()).TwoLetterISOLanguageName == culture.TwoLetterISOLanguageName)
                return entry.Key.ToString();
        }
        return "eng"; // default to English
    }

    public static CultureInfo Current
    {
        get
        { 
            return Thread.CurrentThread.CurrentUICulture;
        }

        set
        {
            Thread.CurrentThread.CurrentUICulture = value;
        }
    }

    public static void LoadFromEmbeddedResource(string resourceName)
    {
        ResourceCulture.LoadFromEmbeddedResource(resourceName, Assembly.GetExecutingAssembly());   
    }
    
    public static void LoadFromEmbeddedResource(string resourceName, Assembly assembly)
    {
        using (Stream stream = assembly.GetManifestResourceStream(resourceName))
        using (StreamReader reader = new StreamReader(stream))
        {
            // Splits at the first '=', so a value may hold '='; lines without one are skipped and
            // later keys overwrite earlier ones.
            while (reader.Peek() >= 0) {
                String line = reader.ReadLine();
                int idx = line.IndexOf('=');
                if (idx != -1)
                    _text[line.Substring(0, idx)] = line.Substring(idx + 1);
            }
        }
    }

    public static void LoadFromNsiFile(String path, String cultureName)
    {
        foreach (String line in File.ReadAllLines(path)) {
            String[] items = line.Split('\t');
            if (items.Length == 4) {
                // Needs exactly four tab fields: the id is field 1, and field 3 loses its first
                // and last characters before $\", $\r and $\n unescape, so "A$\nB" becomes A,
                // newline, B; a field 3 shorter than two characters makes Substring throw.
                StringBuilder s = new StringBuilder(items[3].Substring(1, items[3].Length - 2));
                s.Replace("$\\\"", "\"");
                s.Replace("$\\r", "\r");
                s.Replace("$\\n", "\n");
                _text[cultureName + "." + items[1]] = s.ToString();
            }
        }
    }
    
    public static String Localize( string text )
    {
        // Each replacement is localized again, so nested [ids] expand; an id found nowhere becomes
        // an empty string, and "Press [OK]" gives "Press " when OK is missing.
        return Regex.Replace(text, @"\[(.*?)\]", delegate(Match m)
            {
                return Localize(GetString(m.Groups[1].Value));
            }
        );
    }
    
    public static String GetString( String id )
    {
        // For UI culture fr-CA the keys tried are fr-CA.id, fr.id, en-US.id and en.id; empty
        // values count as missing, and the result is "" if all four are.
        String s = GetString(Thread.CurrentThread.CurrentUICulture.Name, id);
        if (!String.IsNullOrEmpty(s)) return s;
        
        s = GetString(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName, id);
        if (!String.IsNullOrEmpty(s)) return s;

        s = GetString(DefaultCultureName, id);
        if (!String.IsNullOrEmpty(s)) return s;
        
        s = GetString(DefaultNeutralCultureName, id);
        if (!String.IsNullOrEmpty(s)) return s;
        
        return s;
    }
    
    public static String GetString( String cultureName, String id )
    {
        String text = "";
        try {
            String key = cultureName + "." + id;
            if (_text.ContainsKey(key)) {
                text = _text[key];
            }
        }
        catch { }
        return text;
    }
    
    public static void SetString( String id, String text )
    {
        // Stored under the full culture name, the first key GetString tries.
        _text[Thread.CurrentThread.CurrentUICulture.Name + "." + id] = text;
    }
    
    public static Boolean IsRightToLeft()
    {
        return CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft;
    }
}
