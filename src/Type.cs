/*
 * Shows a timed caption for the object the player taps. Update picks the next description line of
 * that object, or a random rejection line when an inventory item is used on it. OnGUI draws the
 * caption on a scaled 800 by 480 layout, and the Timer coroutine clears it after a few seconds.
 * State is shared through PointGo2's static hit and typekon, the Inventory and TouchPauseMenu
 * components on this object, and the index i that steps through the description list. A new
 * caption starts only after a click, a raised typekon and an empty currentWord, so Timer or a
 * pause must clear each caption before the next one can start.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class Type : MonoBehaviour
{
    public Texture2D ContinueSign;
    public float btnX;
    public float btnY;
    float letterPause = 0.01f;
    string word;
    private string currentWord = string.Empty;
    /// <summary>
    /// Farsi, English and Chinese label styles; OnGUI picks one by the lang preference.
    /// </summary>
    public GUIStyle MySkin;	
    public GUIStyle MySkinEng;
    public GUIStyle MySkinCh;	
    string Select;
    bool ItsObject;
    /// <summary>
    /// Index of the description last shown; -1 means none yet, so the next advance lands on entry
    /// 0.
    /// </summary>
    int i;
    /// <summary>
    /// Alpha of the caption; Timer resets it to 0 and Update raises it, so the text fades in.
    /// </summary>
    float textAlpha;

    /// <summary>
    /// Set when the tapped object's Need matches Inventory.NeedName; a selected item then shows no
    /// rejection line. Timer and a pause clear it.
    /// </summary>
    bool NeedChek;
    public bool Selected;
    /// <summary>
    /// Starts true so the first tap after load can show a caption; after that each caption needs a
    /// fresh mouse press.
    /// </summary>
    public bool Clicked = true;
    /// <summary>
    /// Caption box in 800 by 480 reference units, scaled to the real screen in OnGUI.
    /// </summary>
    public float xx;
    public float yy;
    public float ww;
    public float hh;
    public GameObject Player;
    public bool ShowText = true;
    public string Language ;

    /// <summary>
    /// True while the last entry of the description list is shown; OnGUI then hides ContinueSign.
    /// </summary>
    public bool Finished;
     
     public void Awake()
    {

        i = -1;


        // Maps the stored lang code to the name that selects rejection lines; without the key,
        // Language keeps its inspector value. Descriptions and drawing read the preference
        // directly instead.
        if (PlayerPrefs.HasKey("lang"))
        {

            if (PlayerPrefs.GetString("lang") == "fa") Language = "Farsi";
            if (PlayerPrefs.GetString("lang") == "eng") Language = "English";
            if (PlayerPrefs.GetString("lang") == "ch") Language = "Chinese";

        }
    }

    public void Update()
    {

        // While paused, any text is dropped with its Timer and the index is reset, so the next
        // click starts again at the first description.
        if (((TouchPauseMenu)GetComponent(typeof(TouchPauseMenu))).isPaused == true)
        {
            StopAllCoroutines();
            currentWord = string.Empty;
            NeedChek = false;
            i = -1;
            textAlpha = 0;
        }
        // Marks that the selected inventory item is the one the tapped Objects needs; an empty
        // Need never matches.
        if (PointGo2.hit.collider && GameObject.Find(PointGo2.hit.collider.name) && (Objects)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(Objects)) && ((Objects)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(Objects))).Need != string.Empty && ((Objects)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(Objects))).Need == ((Inventory)GetComponent(typeof(Inventory))).NeedName) NeedChek = true;
        // A chek value of 1 restarts the description sequence from the first entry.
        if (((PointGo2)Player.GetComponent(typeof(PointGo2))).chek == 1) i = -1;
        if (Input.GetMouseButtonDown(0)) Clicked = true;
        // At 1.2 per second the alpha reaches 1 about 0.83 s after Timer resets it, and it stops
        // rising once it is at 1.1 or more.
        if (!(textAlpha >= 1.1f)) textAlpha += 1.2f * Time.deltaTime;
        // A caption starts only when PointGo2 requests one, a click has arrived since the last
        // caption, and no caption is on screen.
        if (PointGo2.typekon == true && Clicked == true && currentWord == string.Empty)
        {


                    if ((Objects)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(Objects)))
                    {
                        // Steps i through itemDescription, wrapping to 0, and sets Finished when
                        // the step lands on the last entry. With 3 entries: -1 goes to 0 (not
                        // finished), 0 to 1, 1 to 2 (finished), and 2 wraps to 0. With 1 entry
                        // every step gives 0 and Finished true; with 0 entries i becomes 0 and the
                        // Count check below skips indexing.
                        if (i < ((Objects)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(Objects))).itemDescription.Count - 1) { if (i == ((Objects)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(Objects))).itemDescription.Count - 2) Finished = true; else Finished = false; i++; } else { i = 0; Finished = ((Objects)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(Objects))).itemDescription.Count == 1; }
                        // Using a selected item on the object shows a rejection line instead of a
                        // description, unless the item is needed here or the object is pickable.
                        if (((Inventory)GetComponent(typeof(Inventory))).selected == true)
                        {
                            if (!NeedChek && !((Objects)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(Objects))).Pickable) {

                                string[] Useless = { "این وسیله مناسب اینجا نیست", "استفاده از این وسیله در اینجا بی فایده ست. . .", "نمیشه اینجا استفاده اش کرد،  باید به فکر راه دیگه ای باشم. . .", "فکر خوبی به نظر نمیاد. . .", "نه!  فایده نداره!  بهتره بیشتر فکر کنم. . .", "اینجا قابل استفاده نیست. . .", "نه...  باید به فکر راه بهتری باشم. . .", "این مناسب نیست ولی شاید بهتره از وسیله دیگه ای استفاده کنم", "فایده نداره!  باید وسیله دیگه ای رو امتحان کنم. . .", "نمیشه اینجا ازش استفاده کرد", "استفاده کردنش روی اینجا احمقانه ست!" };
								string[] UselessEng = { "This doesn't fit here...", "Using this here is useless...", "I can't use it here, I'd better find another way...", "Not a good idea...", "No! It's useless! I should think more...", "It can't be used here...", "No... I should think of a better way...", "This doesn't fit, but maybe something else would work here...", "Useless! I should try something else...", "I can't use this here..." };
                                string[] UselessCh = { "这东西不适合这里...", "在这里使用这个是没用的...", "我不能在这里使用它，最好找到另一种解决方案...", "这不是个好主意", "没有！ 没用的！ 我应该多想想...", "它不能用在这里...", "没有...找到另一种方式更好...", "这不适合，但也许在这里使用别的东西更好...", "没用的！ 我应该用别的东西...", "我在这里不能用这个..." };

								// Random.Range with int bounds excludes the upper bound, so every
								// index of the array can be drawn. The item is then deselected, so
								// the next tap shows normal descriptions.
								if (Language == "Farsi") word = Useless[Random.Range(0, Useless.Length)];
								if (Language == "English") word = UselessEng[Random.Range(0, UselessEng.Length)];
								if (Language == "Chinese") word = UselessCh[Random.Range(0, UselessCh.Length)];
                                ((Inventory)GetComponent(typeof(Inventory))).selected = false;

                            }
                            // A matching item or a pickable object shows nothing. An empty word
                            // leaves currentWord empty, and Timer returns at once.
                            else word = string.Empty;


                        }
                        else if (((Objects)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(Objects))).itemDescription.Count > 0) { 
                            

                            // The text for entry i is chosen by the stored lang code; any other
                            // code leaves word as it was.
                            if (PlayerPrefs.GetString("lang") == "fa") word = ((Objects)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(Objects))).itemDescription[i].itemDesc;
                            if (PlayerPrefs.GetString("lang") == "eng") word = ((Objects)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(Objects))).itemDescription[i].itemDescEng;
                            if (PlayerPrefs.GetString("lang") == "ch") word = ((Objects)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(Objects))).itemDescription[i].itemDescCh;
                        
                        } else word = string.Empty;



                            // typekon and Clicked are cleared so this caption starts only once;
                            // Timer then holds it on screen and clears it.
                            TypeText(word);
                            PointGo2.typekon = false;
                            Clicked = false;
                            StartCoroutine(Timer());
                        }


                        // The same steps for ObjectSimple, whose objectDescription list advances
                        // the same way; here any selected item gets a rejection line, with no need
                        // or pickable check.
                        if ((ObjectSimple)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(ObjectSimple)))
                        {
                            if (i < ((ObjectSimple)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(ObjectSimple))).objectDescription.Count - 1) { if (i == ((ObjectSimple)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(ObjectSimple))).objectDescription.Count - 2) Finished = true; else Finished = false; i++; }
                            else { i = 0; Finished = ((ObjectSimple)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(ObjectSimple))).objectDescription.Count == 1; }

                        // The word is chosen only when a main camera exists; TypeText and Timer
                        // below run either way.
                        if (Camera.main)
                                if (((Inventory) GetComponent(typeof (Inventory))).selected == true)
                                {


                                    string[] Useless = { "دچار فراموشی شدم ولی هنوز عقلم رو از دست ندادم!", "استفاده از این وسیله در اینجا بی فایده ست. . .", "حتما راه های بهتری هم برای استفاده ازش هست. . .", "نه!  فایده نداره. . .", "نه!  فایده نداره!  بهتره بیشتر فکر کنم. . .", "فکر میکردم مناسب اینجا باشه!  ولی نیست!", "ظاهرا مناسب اینجا نیست. . .", "واقعا درباره این وسیله چی فکر کردم؟!", "فکر کنم بهتره بیخیال اینجا بشم. . .", "بی فایده ست!  بعید می دونم هیچ کاری بشه اینجا کرد. . .", "واقعا چطور باید این وسیله رو اینجا استفاده کنم؟!", "استفاده کردنش روی اینجا احمقانه ست!" };
									string[] UselessEng = { "I lost my memory, but not my mind...", "Using this here is useless...", "I'm sure I can use this somewhere better...", "No! It's useless...", "No! It's useless! I'd better think more...", "I thought it would fit here, but it doesn't...", "It doesn't seem to fit here...", "How could I use this here?!", "Using it here is stupid!" };
                                    string[] UselessCh = { "我失去了记忆，但是我没有迷失", "在这里使用这个是没用的...", "我相信我可以在更好的地方使用这个", "不！ 没用的...", "没有！ 没用的！ 最好多想想...", "我认为这里适合，但不是...", "看来这里不适合...", "我怎么能在这里使用这个？", "在这里使用它是愚蠢的！" };

									if (Language == "Farsi") word = Useless[Random.Range(0, Useless.Length)];
									if (Language == "English") word = UselessEng[Random.Range(0, UselessEng.Length)];
									if (Language == "Chinese") word = UselessCh[Random.Range(0, UselessCh.Length)];
                                    ((Inventory) GetComponent(typeof (Inventory))).selected = false;
                                }
                                else
                                {
                                    if (PlayerPrefs.GetString("lang") == "fa") word = ((ObjectSimple)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(ObjectSimple))).objectDescription[i].itemDesc;
                                    if (PlayerPrefs.GetString("lang") == "eng") word = ((ObjectSimple)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(ObjectSimple))).objectDescription[i].itemDescEng;
                                    if (PlayerPrefs.GetString("lang") == "ch") word = ((ObjectSimple)GameObject.Find(PointGo2.hit.collider.name).GetComponent(typeof(ObjectSimple))).objectDescription[i].itemDescCh;
                                }
                        
                            TypeText(word);
                            PointGo2.typekon = false;
                            Clicked = false;
                            StartCoroutine(Timer());
                        }
        }
     

    }

    /// <summary>
    /// Copies word into currentWord within a single call, so the whole text is present as soon as
    /// it returns; the loop stops early only if word differs from compareWord, and Update passes
    /// word itself. A null or empty word leaves currentWord empty, which keeps OnGUI from drawing
    /// and lets the next caption start.
    /// </summary>
    void TypeText(string compareWord)
    {
        currentWord = string.Empty;
        if (!string.IsNullOrEmpty(word))
        {
            for (int i = 0, len = word.Length; i < len; i++)
            {
                if (word != compareWord) return;
                currentWord += word[i];
				
            }
        }
    }


    public void OnGUI()
    {


        if (currentWord != string.Empty)
        {
            // Lower depth draws in front, so the caption sits above Vinteg at -500.
            GUI.depth = -1000;
            // Scales the 800 by 480 layout to the screen, so xx, yy, ww, hh and the offsets below
            // are in reference units.
            GUIUtility.ScaleAroundPivot(new Vector2(Screen.width / 800f, Screen.height / 480f), Vector2.zero);
            Color color = GUI.color;
            // Applies the fade alpha from textAlpha to everything drawn after it.
            color.a = textAlpha;
            GUI.color = color;
            if (!string.IsNullOrEmpty(word) && ShowText){


                if (PlayerPrefs.GetString("lang") == "fa") { 


                    // The layout is chosen by the full word length: 38 or more uses the whole box,
                    // 19 to 37 a shorter box shifted down, and 18 or less a narrower box near the
                    // center. Fix gets a line width of 38, or 19 for the narrow box.
                    if (word.Length >= 38)
                    {

                        GUI.Label(new Rect(xx, yy, ww, hh), PersianFix.Persian.Fix(currentWord, 38), MySkin);
                        // ContinueSign shows while more descriptions remain in the list.
                        if (!Finished) GUI.DrawTexture(new Rect(xx + 5, yy + 38, ContinueSign.width, ContinueSign.height), ContinueSign, ScaleMode.ScaleToFit, true, 1.0F);
                    }

                    if (word.Length < 38 && word.Length > 18 )
                    {

                        GUI.Label(new Rect(xx - 12, yy + (hh / 2) - 15, ww, hh / 1.5f), PersianFix.Persian.Fix(currentWord, 38), MySkin);
                        if (!Finished) GUI.DrawTexture(new Rect(xx - 12 + 5, yy + (hh / 2) - 15 + 15, ContinueSign.width, ContinueSign.height), ContinueSign, ScaleMode.ScaleToFit, true, 1.0F);
                    }
                    if (word.Length <= 18)
                    {

                        GUI.Label(new Rect(xx + ww / 2 - 25, yy + (hh / 2) - 14, ww / 1.9f, hh / 1.5f), PersianFix.Persian.Fix(currentWord, 19), MySkin);
                        if (!Finished) GUI.DrawTexture(new Rect(xx + ww / 2 - 25 + 5, yy + (hh / 2) - 14 + 15, ContinueSign.width, ContinueSign.height), ContinueSign, ScaleMode.ScaleToFit, true, 1.0F);
                    }
                }

                if (PlayerPrefs.GetString("lang") == "eng") {
                    if (word.Length >= 38)
                    {

                        GUI.Label(new Rect(xx, yy, ww, hh), currentWord, MySkinEng);
						// For English the sign sits 317 units right of the box's left edge, or 155
						// in the narrow box; a 25-character line, for example, puts it at xx +
						// 305.
						if (!Finished) GUI.DrawTexture(new Rect (xx + 317, yy + 38, ContinueSign.width, ContinueSign.height), ContinueSign, ScaleMode.ScaleToFit, true, 1.0F);
                    }

					if (word.Length < 38 && word.Length > 18 )
					{
						
						GUI.Label(new Rect(xx - 12, yy + (hh / 2) - 15, ww, hh / 1.5f), currentWord, MySkinEng);
						if (!Finished) GUI.DrawTexture(new Rect (xx - 12 + 317, yy + (hh / 2) - 15 + 15, ContinueSign.width, ContinueSign.height), ContinueSign, ScaleMode.ScaleToFit, true, 1.0F);
					}
					if (word.Length <= 18)
					{
						
						GUI.Label(new Rect(xx + ww / 2 - 25, yy + (hh / 2) - 14, ww / 1.9f, hh / 1.5f), currentWord, MySkinEng);
						if (!Finished) GUI.DrawTexture(new Rect (xx + ww / 2 - 25 + 155, yy + (hh / 2) - 14 + 15, ContinueSign.width, ContinueSign.height), ContinueSign, ScaleMode.ScaleToFit, true, 1.0F);
					}
                
                } 
                
                if (PlayerPrefs.GetString("lang") == "ch") {

					// Chinese text uses the same three boxes but never draws ContinueSign.
					if (word.Length >= 38)
					{
						
						GUI.Label(new Rect(xx, yy, ww, hh), currentWord, MySkinCh);

					}
					
					if (word.Length < 38 && word.Length > 18 )
					{
						
						GUI.Label(new Rect(xx - 12, yy + (hh / 2) - 15, ww, hh / 1.5f), currentWord, MySkinCh);
					}
					if (word.Length <= 18)
					{
						
						GUI.Label(new Rect(xx + ww / 2 - 25, yy + (hh / 2) - 14, ww / 1.9f, hh / 1.5f), currentWord, MySkinCh);
					}
                
                } }
        }
    }



    public IEnumerator Timer()
    {
        // Restarting the fade here makes each caption fade in from transparent.
        textAlpha = 0;
        // Text of 38 or more characters stays 3.7 s and shorter text 2.5 s; an empty word skips
        // the wait and clears at once.
        if (!string.IsNullOrEmpty(word))
        {
            if (word.Length >= 38)
            {
                letterPause = 0;
                yield return new WaitForSeconds(3.7f);
            }
            if (word.Length < 38)
            {
                letterPause = 0.010f;
                yield return new WaitForSeconds(2.5f);
            }
        }
        // Clearing currentWord hides the caption and reopens the gate in Update for the next one.
        currentWord = string.Empty;
        NeedChek = false;
    }

}
