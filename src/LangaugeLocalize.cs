/*
 * Localizes the Text on its own GameObject by looking up WY_key in LocalizationText's shared
 * dictionary.
 */
using UnityEngine;
using UnityEngine.UI;
public class LangaugeLocalize : MonoBehaviour {
    public string WY_key;

    /// <summary>
    /// Filling the dictionary in Awake makes it ready before any label's Start runs its lookup.
    /// </summary>
    void Awake() {
        LocalizationText.InitText();
    }
    // Use this for initialization
    void Start()
    {
        // The text set in the editor becomes the fallback, so a label whose key is missing or null
        // keeps its authored text.
        string defValue = transform.GetComponent<Text>().text;
        transform.GetComponent<Text>().text = LocalizationText.GetLocalizeTextByKey(WY_key, defValue);
    }

}
