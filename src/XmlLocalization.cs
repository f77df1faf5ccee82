using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// The game's texts by id, read once from Resources/Localization.xml.
/// </summary>
public class XmlLocalization
{
    private static Dictionary<int, string> _texts;

    public static string GetValue(int id)
    {
        // Filled on the first call only; a repeated or non-numeric id throws while reading.
        if (_texts == null)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(Resources.Load<TextAsset>("Localization").text);
            _texts = new Dictionary<int, string>();
            foreach (XmlElement text in document.SelectNodes("/texts/text"))
            {
                _texts.Add(int.Parse(text.GetAttribute("id")), text.InnerText);
            }
        }
        // An unknown id throws KeyNotFoundException.
        return _texts[id];
    }
}
