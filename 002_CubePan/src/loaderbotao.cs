/*
 * Shows a text field with buttons labelled entre and sair around the screen centre. The sair
 * button quits the application. The entre button writes the current text to loader.bio inside
 * Application.dataPath and then compares the text with a fixed list of accepted strings. A match
 * loads the scene at build index 1. A text that matches nothing leaves the screen as it is, apart
 * from the file write.
 */
using UnityEngine;
using System;

[Serializable]
public class loaderbotao : MonoBehaviour
{
    /// <summary>
    /// Holds the typed text between OnGUI passes, because immediate-mode GUI keeps no field state
    /// of its own.
    /// </summary>
    public string stringToEdit = "";

    public void OnGUI() {
        // The returned string has to be stored back, otherwise each pass redraws the old text. The
        // limit of 11 characters matches the accepted form of three 3-digit groups joined by two
        // dashes: 3+1+3+1+3 = 11.
        this.stringToEdit = GUI.TextArea(new Rect(Screen.width / 2 - 60, Screen.height / 2 - 10, 120, 20), this.stringToEdit, 11);
        // Application.Quit has no effect while running inside the editor.
        if (GUI.Button(new Rect(Screen.width / 2 - 30, Screen.height / 2 + 70, 60, 20), "sair")) {
            Application.Quit();
        }
        if (GUI.Button(new Rect(Screen.width / 2 - 30, Screen.height / 2 + 30, 60, 20), "entre")) {
            // The file is overwritten on every press and written before the check, so it always
            // holds the last entry, accepted or not.
            var sr = new System.IO.StreamWriter(Application.dataPath + "/loader.bio");
            sr.WriteLine(this.stringToEdit);
            sr.Flush();
            sr.Close();
            // String == is an exact ordinal comparison: a space or a newline typed into the text
            // area makes every comparison fail. Each branch below repeats this check for one more
            // accepted string.
            if (this.stringToEdit == "158-383-915") {
                // Loads the scene at build index 1. Every accepted string leads to this same
                // scene.
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "385-875-185") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "318-593-993") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "018-734-160") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "816-586-433") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "310-826-949") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "437-619-793") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "033-920-154") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "678-570-403") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "084-327-211") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "159-798-164") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "620-820-968") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "720-675-574") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "426-145-574") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "133-286-741") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "494-407-371") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "511-738-787") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "318-027-650") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "598-086-228") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "706-479-708") {
                Application.LoadLevel(1);
            }
            // Any one matching branch is enough, and no branch leads anywhere else.
            if (this.stringToEdit == "990-592-604") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "966-401-775") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "798-663-639") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "888-575-064") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "195-580-970") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "817-708-950") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "580-348-254") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "709-196-729") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "613-074-622") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "980-854-215") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "508-677-757") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "717-572-030") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "210-937-660") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "103-574-002") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "563-956-702") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "446-665-612") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "011-879-695") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "302-052-361") {
                Application.LoadLevel(1);
            }
            if (this.stringToEdit == "274-270-890") {
                Application.LoadLevel(1);
            }
            // This is the last accepted string. No fallback follows, so a rejected entry gets no
            // message.
            if (this.stringToEdit == "996-826-392") {
                Application.LoadLevel(1);
            }
        }
    }

    public void Main()
    {
    }
}
