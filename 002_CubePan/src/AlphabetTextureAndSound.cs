/*
 * Reads two columns of a database TextAsset as lists of web addresses, downloads one texture and
 * one audio clip per row, then shows them one at a time with Next and previous buttons. Start
 * resolves the column names, fills the address arrays through WwwSearchOperations, sizes the WWW
 * arrays from the audio list and starts the Download coroutine. Download fills arrayOfTextures and
 * arrayOfAudioClips and then raises both finished flags. OnGUI draws nothing until both flags are
 * set. After that, currentIndex is the cursor that OnGUI moves with the buttons and pulls back
 * into range.
 */
using System;
using System.Collections;
using UnityEngine;

/*
This scripts is a tutorial the allows you to populate an array of textures and
audio clips using an ddatabase file.
*/
[Serializable]
public class AlphabetTextureAndSound : MonoBehaviour
{
    /*DDATABASE FILE*/
    public TextAsset ddatabase;

    /*COLUMN ON THE SELECTED COLLUMN OF THE DATABASE TABLE*/
    public int columnNumberOne;

    public string columnWwwAudio;

    /*ARRAY OF AUDIOCLIP OR SOUND WWW ADDRESSES*/
    public string[] arrayOfWwwAudioAddress;

    public int columnNumberTwo;

    public string columnWwwTexture;

    /*ARRAY OF TEXTURE OR IMAGE WWW ADDRESSES*/
    public string[] arrayOfWwwTextureAddress;

    /*SELECT THE OPERATION YOU WANT*/
    public TypeOfOperation searchOperation;

    /*AUDIO WEBPLAYER*/
    public WWW[] wwwAudio;

    /*TEXTURE WEBPLAYER*/
    public WWW[] wwwTexture;

    /*ASSET BUNDLE VARIABLE - IT IS NOT IN USE NOW*/
    public AssetBundle[] assetBundle;

    public bool finishedTextureDownload;

    public bool finishedAudioClipDownload;

    public Texture2D[] arrayOfTextures;

    public AudioClip[] arrayOfAudioClips;

    /*ANCHORS FOR TEXT*/
    private Rect textureRect;

    private Rect textureNumberRect;

    private Rect textureNameRect;

    private Rect nextButtonRect;

    private Rect totalNamesRect;

    private Rect AudioClipNameRect;

    private Rect previousButtonRect;

    private int currentIndex;

    private GameObject currentGameObject;

    public void Start()
    {
        // The column numbers only pick header names. The address lists are then looked up by those
        // names.
        this.columnWwwAudio = UniDDatabaseCs.GetColumnName(this.ddatabase,columnNumberOne);
        this.columnWwwTexture = UniDDatabaseCs.GetColumnName(this.ddatabase,columnNumberTwo);
        this.arrayOfTextures = null;
        this.arrayOfAudioClips = null;
        WwwSearchOperations();
        // Both WWW arrays take the audio list's length, so the texture list needs at least as many
        // entries. If searchOperation is not All, both address arrays keep the values set in the
        // Inspector.
        var sizeOfDownload = this.arrayOfWwwAudioAddress.Length;
        wwwAudio = new WWW[sizeOfDownload];
        this.wwwTexture = new WWW[sizeOfDownload];
        this.currentGameObject = this.gameObject;
        StartCoroutine(Download());
        textureRect = new Rect(150,0,Screen.width,Screen.height);
        textureNumberRect = new Rect(700,70,200,100);
        textureNameRect = new Rect(700,100,200,100);
        AudioClipNameRect = new Rect(700,130,200,100);
        previousButtonRect = new Rect(10,10,100,50);
        nextButtonRect = new Rect(700,10,100,50);
    }
    /*DOWNLOADS EVERY ADDRESS, THEN RAISES BOTH FLAGS*/
    public IEnumerator Download()
    {
        // The result arrays take the WWW arrays' lengths, so index i holds the texture and clip
        // from row i.
        this.arrayOfTextures = new Texture2D[wwwTexture.Length];
        this.arrayOfAudioClips = new AudioClip[wwwAudio.Length];
        // Every request is started before any is awaited, so the downloads run side by side rather
        // than one after another.
        for(var i = 0; i < wwwTexture.Length; i++)
        {
            wwwTexture[i] = new WWW(this.arrayOfWwwTextureAddress[i]);
            wwwAudio[i] = new WWW(this.arrayOfWwwAudioAddress[i]);
        }
        for(var i = 0; i < wwwTexture.Length; i++)
        {
            // Waits one frame at a time until both requests of row i are done. Rows are stored in
            // order, so a slow row holds back the storing of later rows that have already
            // finished.
            while(!wwwTexture[i].isDone || !wwwAudio[i].isDone)
            {
                yield return null;
            }
            this.arrayOfTextures[i] = wwwTexture[i].texture;
            // Passing false requests a clip that is not positioned in 3D space.
            this.arrayOfAudioClips[i] = wwwAudio[i].GetAudioClip(false);
        }
        // Both flags are raised together, and only after every row has been stored.
        this.finishedTextureDownload = true;
        this.finishedAudioClipDownload = true;
    }
    /*OPERATIONS THAT WE WANT*/
    public void WwwSearchOperations()
    {
        // Compares the enum's name as text. Any operation other than All leaves the address arrays
        // unchanged.
        if(this.searchOperation.ToString() == "All")
        {
            this.arrayOfWwwAudioAddress = UniDDatabaseCs.GetArrayOfWwwAddressInColumn(this.ddatabase,this.columnWwwAudio);
            this.arrayOfWwwTextureAddress = UniDDatabaseCs.GetArrayOfWwwAddressInColumn(this.ddatabase,this.columnWwwTexture);
        }
    }
    /*ASPECT OF ON SECREEN USER INTERFACES*/
    public void OnGUI()
    {
        if(this.finishedTextureDownload && this.finishedAudioClipDownload)
        {
            // Because of the else-if, a single OnGUI pass moves the index once at most. Example
            // with 5 textures at index 4: Next makes it 5, no clip plays, and the else branch
            // below sets it back to 4.
            if(GUI.Button(nextButtonRect,"Next"))
            {
                currentIndex++;
                if(this.currentIndex < this.arrayOfTextures.Length)
                {
                    // Uses the AudioSource on this GameObject. A clip plays only when the new
                    // index is in range.
                    this.GetComponent<AudioSource>().clip = this.arrayOfAudioClips[currentIndex];
                    this.GetComponent<AudioSource>().Play();
                }
            }
            else if(GUI.Button(previousButtonRect,"previous"))
            {
                // Example at index 0: previous makes it -1, nothing plays, and the else branch
                // below sets it back to 0.
                currentIndex--;
                if(this.currentIndex >= 0)
                {
                    this.GetComponent<AudioSource>().clip = this.arrayOfAudioClips[currentIndex];
                    this.GetComponent<AudioSource>().Play();
                }
            }
            if(this.currentIndex >= 0 && this.currentIndex < this.arrayOfTextures.Length)
            {
                GUI.Label(textureRect, this.arrayOfTextures[currentIndex]);
                // Shows the index against the last valid index, for example 2/4 with five
                // textures.
                GUI.Label(textureNumberRect, this.currentIndex.ToString() + "/" + (this.arrayOfTextures.Length-1));
                var nameOfAudioClip = this.arrayOfAudioClips[currentIndex].name;
                GUI.Label(AudioClipNameRect,"AudioClip Name="+nameOfAudioClip);
            }
            else
            {
                // Any index at or past the last slot snaps to the last slot. Anything else, which
                // here means -1, snaps to 0.
                if(this.currentIndex >= this.arrayOfTextures.Length-1)
                {
                    this.currentIndex = this.arrayOfTextures.Length-1;
                }
                else
                {
                    this.currentIndex=0;
                }
            }
        }
    }
    public void Main()
    {
    }
}
