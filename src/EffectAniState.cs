/*
 * Plays a scripted sequence of visual effects read from a comma-separated text table, then
 * destroys its own game object. Start runs as a coroutine. It parses the table into five-column
 * rows that end at an END row, sizes an array for spawned objects, and then walks the rows in
 * order. The first column of each row picks a command: spawn an effect prefab, change the camera
 * light, shake the camera, play a sound, wait, or start a full-screen flash. E_Wait rows suspend
 * the coroutine, so later rows run in later frames. The flash state that Start sets is animated by
 * OnGUI until it fades out, and several commands read or write shared values on StaticData.
 */
using System;
using System.Globalization;
using UnityEngine;
using System.Collections;

/// <summary>
/// Component that reads one effect script from EffectArrayData when it starts, plays the script's
/// rows, and then removes itself from the scene.
/// </summary>
[Serializable]
public class EffectAniState : MonoBehaviour
{
    public float EffectWaitSec;
    /// <summary>
    /// When true, most commands are skipped. Only E_CriticalCameraAction (in its own reduced form)
    /// and E_Wait still act, so the waits keep the script's timing the same in both modes.
    /// </summary>
    public bool CriticalEffectStringOnly;
    /// <summary>
    /// Table with five comma-separated fields per row: command, resource id or value, scale or
    /// offset, animation wait, and a fifth field that no case here reads. The table must end with a
    /// row whose first field is END.
    /// </summary>
    public TextAsset EffectArrayData;
    /// <summary>
    /// Index of the END row, which is also the number of playable rows before it; set by the parse
    /// loop in Start.
    /// </summary>
    private int EffectArrayMax;
    /// <summary>
    /// Fields per row. The flat field list is cut into rows at this stride.
    /// </summary>
    private int MaxEffectArrayCount = 5;
    /// <summary>
    /// First field of the row just parsed; the parse loop stops once it equals END.
    /// </summary>
    private string sheetEnd;
    /// <summary>
    /// Whole table text, flattened to a single comma-separated string.
    /// </summary>
    private string EffectArrayDataDummy;
    /// <summary>
    /// Flat list of every field in table order; row r occupies indices 5r to 5r+4.
    /// </summary>
    private string[] EffectArrayDataDummy5;
    /// <summary>
    /// Fixed 100-row scratch buffer used only while searching for the END row.
    /// </summary>
    private string[,] EffectArrayDataDummyArray;
    /// <summary>
    /// Playable rows only, with the END row excluded, indexed [row, column].
    /// </summary>
    private string[,] Insert_EffectArrayData;
    /// <summary>
    /// Row counter for parsing and copying; kept in a field rather than a local.
    /// </summary>
    private int EffectArray_x;
    private int EffectArray_y;
    /// <summary>
    /// Row counter for the playback loop. Because it is a field, it survives the yields inside
    /// Start.
    /// </summary>
    private int EffectArray_i;
    /// <summary>
    /// Holds every object spawned by the script. Slots are filled in order at
    /// E_CreatEffectObjectArrayCount.
    /// </summary>
    private GameObject[] E_CreatEffectObjectArray;
    /// <summary>
    /// Capacity of E_CreatEffectObjectArray, counted from the rows before playback starts.
    /// </summary>
    private int E_CreatEffectObjectArrayMax;
    /// <summary>
    /// Next free slot in E_CreatEffectObjectArray. It is incremented after each spawn.
    /// </summary>
    private int E_CreatEffectObjectArrayCount;
    /// <summary>
    /// EffectPlayAnimation on the object spawned most recently; used to set its wait and start its
    /// animation.
    /// </summary>
    private EffectPlayAnimation E_CreatEffectStateScript;
    /// <summary>
    /// World position for one copy in the eight-way E_CreatEffect+ pattern; this field and the next
    /// are rewritten for each copy.
    /// </summary>
    private float CreatEffectPosition_X;
    private float CreatEffectPosition_Y;
    /// <summary>
    /// Texture chosen by the latest E_Flash row. Drawn full screen by OnGUI and cleared when the
    /// flash ends.
    /// </summary>
    private Texture2D Effect_FlashTexture;
    /// <summary>
    /// True while a flash is running. OnGUI draws only while this is set.
    /// </summary>
    private bool Effect_S_Flash_On;
    /// <summary>
    /// Direction of the flash alpha: +1 while it rises toward 1, -1 while it falls toward 0.
    /// </summary>
    private int Effect_Flash_Revers;
    /// <summary>
    /// Current flash opacity, kept between 0 and 1.
    /// </summary>
    private float Effect_Flash_alpha;
    /// <summary>
    /// Rate at which alpha changes, in alpha units per second, taken from column 2 of the E_Flash
    /// row.
    /// </summary>
    private float Effect_S_Flash_WaitSec;

    /// <summary>
    /// Unity runs Start as a coroutine because it returns IEnumerator. Parsing and sizing happen in
    /// the first frame, and each yield in the playback loop delays the rows after it.
    /// </summary>
    public IEnumerator Start()
    {
        EffectArrayDataDummy = EffectArrayData.text;
        // Turns line breaks into commas, so rows are found by counting five fields rather than by
        // lines. For example, "E_Wait,0.5,,,\nEND,,,," becomes "E_Wait,0.5,,,,END,,,,", which
        // gives row 0 = E_Wait and row 1 = END. A line with more or fewer than five fields shifts
        // every row after it.
        EffectArrayDataDummy = EffectArrayDataDummy.Replace("\n", ",");
        // Removes spaces throughout the text, including inside values, so resource names in the
        // table cannot contain spaces.
        EffectArrayDataDummy = EffectArrayDataDummy.Replace(" ", string.Empty);
        EffectArrayDataDummy = EffectArrayDataDummy.Replace("\t", string.Empty);

        // ","[0] is the comma character, used here as the only separator.
        EffectArrayDataDummy5 = EffectArrayDataDummy.Split(new char[] { ","[0] });

        EffectArray_x = 0;

        // The table may hold at most 100 rows up to and including END. A later END, or no END at
        // all, makes the loop index past this buffer or past the field list and throw.
        EffectArrayDataDummyArray = new string[100, MaxEffectArrayCount];

        sheetEnd = null;

        // The END row is copied as well. EffectArrayMax ends up at its index, which equals the
        // count of rows before it.
        while(sheetEnd != "END")
        {
            for (int i = 0; i < MaxEffectArrayCount; i++)
                EffectArrayDataDummyArray[EffectArray_x, i] = EffectArrayDataDummy5[i + MaxEffectArrayCount * EffectArray_x];

            sheetEnd = EffectArrayDataDummyArray[EffectArray_x, 0];

            EffectArrayMax = EffectArray_x;

            EffectArray_x++;
        }

        // Keeps only the rows before END, so the playback loop never sees the END row.
        Insert_EffectArrayData = new string[EffectArrayMax, MaxEffectArrayCount];

        for (EffectArray_x = 0; EffectArray_x < EffectArrayMax; EffectArray_x++)
        {
            for (int i = 0; i < MaxEffectArrayCount; i++)
            {
                Insert_EffectArrayData[EffectArray_x, i] = EffectArrayDataDummyArray[EffectArray_x, i];

                // This check sits inside the column loop, so it runs five times per row. Each
                // matching create row adds 5 slots, and each E_CreatEffect+ row adds 5 × 8 = 40.
                // For example, two E_CreatEffect rows and one E_CreatEffect+ row give 10 + 40 =
                // 50.
                if (Insert_EffectArrayData[EffectArray_x, 0] == "E_CreatEffect" ||
                    Insert_EffectArrayData[EffectArray_x, 0] == "E_CreatOneEffect" ||
                    Insert_EffectArrayData[EffectArray_x, 0] == "E_CreatBackEffect" ||
                    Insert_EffectArrayData[EffectArray_x, 0] == "E_CreatOneBackEffect" ||
                    Insert_EffectArrayData[EffectArray_x, 0] == "E_CreatInsertEffect")
                    E_CreatEffectObjectArrayMax++;

                if (Insert_EffectArrayData[EffectArray_x, 0] == "E_CreatEffect+")
                    E_CreatEffectObjectArrayMax += 8;
            }
        }

        // Adds one slot not tied to any row type. E_CriticalCameraAction rows, which the count
        // above skips, can spawn into this slot or into the surplus left by per-column counting.
        E_CreatEffectObjectArrayMax++;

        E_CreatEffectObjectArray = new GameObject[E_CreatEffectObjectArrayMax];
        // Replaces the 100-row scratch buffer with an empty array once its rows have been copied.
        EffectArrayDataDummyArray = new string[0, 0];

        // Rows run strictly in table order. Inside the switch, continue moves on to the next row,
        // and a row whose command matches no case is skipped.
        for (EffectArray_i = 0; EffectArray_i < EffectArrayMax; EffectArray_i++)
        {
            switch (Insert_EffectArrayData[EffectArray_i, 0])
            {
                // Column 1 is either Return or a new intensity for the Light on the main camera.
                case "S_ChangeLight":
                    if (!CriticalEffectStringOnly)
                    {
                        // Return restores the intensity saved by the last non-Return
                        // S_ChangeLight. It does not save anything itself.
                        if (Insert_EffectArrayData[EffectArray_i, 1] == "Return")
                        {
                            Camera.main.GetComponent<Light>().intensity = StaticData.BackUpEffectChangeLight;
                            continue;
                        }
                        else
                        {
                            // Saves the current intensity before overwriting it. Two set rows with
                            // no Return between them leave the first set value as the backup.
                            StaticData.BackUpEffectChangeLight = Camera.main.GetComponent<Light>().intensity;
                            Camera.main.GetComponent<Light>().intensity = float.Parse(Insert_EffectArrayData[EffectArray_i, 1], CultureInfo.InvariantCulture);
                            continue;
                        }
                    }
                    else
                        continue;

                // Behaviour depends on StaticData.CriticalEffect_On and on the mode flag. Only
                // Critical, HeadShot, Scene_Critical and Scope_Critical ever produce an effect.
                case "E_CriticalCameraAction":
                    // In the reduced mode, only Scope_Critical spawns the overlay, and the camera
                    // is not shaken.
                    if (CriticalEffectStringOnly)
                    {
                        if (StaticData.CriticalEffect_On == "Scope_Critical")
                        {
                            // Overlay uses the OneEffectObject prefab at 4× scale, texture 63 and
                            // a 0.4 wait. Its depth is 0.01 below StaticData.EffectAniDepth, which
                            // separates it from ordinary effects at that depth.
                            E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount] =
                                Instantiate(Resources.Load("EffectAnimation/EffectObject/OneEffectObject", typeof(GameObject)),
                                    new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, StaticData.EffectAniDepth - 0.01f),
                                    Quaternion.Euler(0, -180, 0))
                                as GameObject;

                            E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.localScale = new Vector3(4, 4, 1);

                            StaticData.StaticEffectArrayTexture_Path = "EffectAnimation/EffectTexture/EffectTexture_" + 63;

                            E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.GetComponent<Renderer>().material.mainTexture =
                                Resources.Load(StaticData.StaticEffectArrayTexture_Path, typeof(Texture2D))
                                as Texture2D;

                            E_CreatEffectStateScript =
                                E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.gameObject.GetComponent("EffectPlayAnimation") as EffectPlayAnimation;

                            E_CreatEffectStateScript.Aniamtion_Wait = 0.4f;

                            E_CreatEffectStateScript.Animation_On = true;

                            E_CreatEffectObjectArrayCount++;
                        }

                        continue;
                    }

                    // In full mode, any other CriticalEffect_On value skips the row entirely.
                    // Scene_Critical and Scope_Critical pass this check but get only the shake
                    // below.
                    if (StaticData.CriticalEffect_On != "Critical" && StaticData.CriticalEffect_On != "HeadShot" && StaticData.CriticalEffect_On != "Scene_Critical" && StaticData.CriticalEffect_On != "Scope_Critical")
                        continue;

                    // Critical gets texture 63 and HeadShot gets texture 64. Otherwise this
                    // overlay matches the one built in the reduced mode.
                    if (StaticData.CriticalEffect_On == "Critical" || StaticData.CriticalEffect_On == "HeadShot")
                    {
                        E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount] =
                                Instantiate(Resources.Load("EffectAnimation/EffectObject/OneEffectObject", typeof(GameObject)),
                                    new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, StaticData.EffectAniDepth - 0.01f),
                                    Quaternion.Euler(0, -180, 0))
                                as GameObject;

                        E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.localScale = new Vector3(4, 4, 1);

                        if (StaticData.CriticalEffect_On == "Critical")
                            StaticData.StaticEffectArrayTexture_Path = "EffectAnimation/EffectTexture/EffectTexture_" + 63;

                        else if (StaticData.CriticalEffect_On == "HeadShot")
                            StaticData.StaticEffectArrayTexture_Path = "EffectAnimation/EffectTexture/EffectTexture_" + 64;

                        E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.GetComponent<Renderer>().material.mainTexture =
                            Resources.Load(StaticData.StaticEffectArrayTexture_Path, typeof(Texture2D))
                            as Texture2D;

                        E_CreatEffectStateScript =
                            E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.gameObject.GetComponent("EffectPlayAnimation") as EffectPlayAnimation;

                        E_CreatEffectStateScript.Aniamtion_Wait = 0.4f;

                        E_CreatEffectStateScript.Animation_On = true;

                        E_CreatEffectObjectArrayCount++;
                    }

                    // Shake pattern named by column 1. Each pattern moves the camera by -d, +2d,
                    // then -d along its axes, so the net move is zero. For LWH the path is
                    // (-0.2,-0.2), then (+0.4,+0.4), then (-0.2,-0.2), and the whole shake lasts
                    // 0.16 s. An unknown name gives no shake.
                    switch (Insert_EffectArrayData[EffectArray_i, 1])
                    {
                        // LWH shakes along the diagonal where x and y move together.
                        case "LWH":
                            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x - 0.2f, Camera.main.transform.position.y - 0.2f, Camera.main.transform.position.z);
                            // This wait suspends the entire script, not only the shake, so later
                            // rows are delayed by 0.16 s in total.
                            yield return new WaitForSeconds(0.08f);
                            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x + 0.4f, Camera.main.transform.position.y + 0.4f, Camera.main.transform.position.z);
                            yield return new WaitForSeconds(0.08f);
                            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x - 0.2f, Camera.main.transform.position.y - 0.2f, Camera.main.transform.position.z);
                            break;
                        // RWH shakes along the other diagonal, where x and y move in opposite
                        // directions.
                        case "RWH":
                            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x + 0.2f, Camera.main.transform.position.y - 0.2f, Camera.main.transform.position.z);
                            yield return new WaitForSeconds(0.08f);
                            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x - 0.4f, Camera.main.transform.position.y + 0.4f, Camera.main.transform.position.z);
                            yield return new WaitForSeconds(0.08f);
                            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x + 0.2f, Camera.main.transform.position.y - 0.2f, Camera.main.transform.position.z);
                            break;
                        // W shakes along x only.
                        case "W":
                            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x + 0.2f, Camera.main.transform.position.y, Camera.main.transform.position.z);
                            yield return new WaitForSeconds(0.08f);
                            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x - 0.4f, Camera.main.transform.position.y, Camera.main.transform.position.z);
                            yield return new WaitForSeconds(0.08f);
                            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x + 0.2f, Camera.main.transform.position.y, Camera.main.transform.position.z);
                            break;
                        // H shakes along y only.
                        case "H":
                            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y - 0.2f, Camera.main.transform.position.z);
                            yield return new WaitForSeconds(0.08f);
                            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y + 0.4f, Camera.main.transform.position.z);
                            yield return new WaitForSeconds(0.08f);
                            Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y - 0.2f, Camera.main.transform.position.z);
                            break;
                    }
                    continue;

                // Spawns the prefab named in column 1 from EffectAnimation/0_JmoEffect. It sets no
                // texture and no EffectPlayAnimation fields.
                case "E_CreatInsertEffect":
                    if (!CriticalEffectStringOnly)
                    {
                        E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount] =
                                Instantiate(Resources.Load("EffectAnimation/0_JmoEffect/" + Insert_EffectArrayData[EffectArray_i, 1], typeof(GameObject)),
                                    new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, StaticData.EffectAniDepth),
                                    Quaternion.Euler(0, -180, 0))
                                as GameObject;

                        // Column 2 gives a uniform x/y scale, and z stays 1. float.Parse with the
                        // invariant culture means the decimal separator must be a dot in every
                        // locale.
                        E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.localScale =
                            new Vector3(float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture),
                                        float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture),
                                        1);

                        E_CreatEffectObjectArrayCount++;
                    }
                    continue;

                // OneEffectObject prefab at the foreground depth. Column 1 picks the texture
                // number, column 2 the scale, and column 3 the animation wait.
                case "E_CreatOneEffect":
                    if (!CriticalEffectStringOnly)
                    {
                        E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount] =
                                Instantiate(Resources.Load("EffectAnimation/EffectObject/OneEffectObject", typeof(GameObject)),
                                    new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, StaticData.EffectAniDepth),
                                    Quaternion.Euler(0, -180, 0))
                                as GameObject;

                        E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.localScale =
                            new Vector3(float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture),
                                        float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture),
                                        1);

                        // The path is stored in StaticData before loading, so that shared field
                        // holds the last effect texture path used.
                        StaticData.StaticEffectArrayTexture_Path = "EffectAnimation/EffectTexture/EffectTexture_" + Insert_EffectArrayData[EffectArray_i, 1];

                        E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.GetComponent<Renderer>().material.mainTexture =
                            Resources.Load(StaticData.StaticEffectArrayTexture_Path, typeof(Texture2D))
                            as Texture2D;

                        E_CreatEffectStateScript =
                            E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.gameObject.GetComponent("EffectPlayAnimation") as EffectPlayAnimation;

                        // The wait must be set before Animation_On so that the animation starts
                        // with the row's value.
                        E_CreatEffectStateScript.Aniamtion_Wait = float.Parse(Insert_EffectArrayData[EffectArray_i, 3], CultureInfo.InvariantCulture);

                        E_CreatEffectStateScript.Animation_On = true;

                        E_CreatEffectObjectArrayCount++;
                    }
                    continue;

                // Same as E_CreatOneEffect, but placed at StaticData.BGEffectAniDepth.
                case "E_CreatOneBackEffect":
                    if (!CriticalEffectStringOnly)
                    {
                        E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount] =
                                Instantiate(Resources.Load("EffectAnimation/EffectObject/OneEffectObject", typeof(GameObject)),
                                    new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, StaticData.BGEffectAniDepth),
                                    Quaternion.Euler(0, -180, 0))
                                as GameObject;

                        E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.localScale =
                            new Vector3(float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture),
                                        float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture),
                                        1);

                        StaticData.StaticEffectArrayTexture_Path = "EffectAnimation/EffectTexture/EffectTexture_" + Insert_EffectArrayData[EffectArray_i, 1];

                        E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.GetComponent<Renderer>().material.mainTexture =
                            Resources.Load(StaticData.StaticEffectArrayTexture_Path, typeof(Texture2D))
                            as Texture2D;

                        E_CreatEffectStateScript =
                            E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.gameObject.GetComponent("EffectPlayAnimation") as EffectPlayAnimation;

                        E_CreatEffectStateScript.Aniamtion_Wait = float.Parse(Insert_EffectArrayData[EffectArray_i, 3], CultureInfo.InvariantCulture);

                        E_CreatEffectStateScript.Animation_On = true;

                        E_CreatEffectObjectArrayCount++;
                    }
                    continue;

                // Same columns as E_CreatOneEffect, but it uses the EffectAnimationObject prefab
                // at the background depth.
                case "E_CreatBackEffect":
                    if (!CriticalEffectStringOnly)
                    {
                        E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount] =
                                Instantiate(Resources.Load("EffectAnimation/EffectObject/EffectAnimationObject", typeof(GameObject)),
                                    new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, StaticData.BGEffectAniDepth),
                                    Quaternion.Euler(0, -180, 0))
                                as GameObject;

                        E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.localScale =
                            new Vector3(float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture),
                                        float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture),
                                        1);

                        StaticData.StaticEffectArrayTexture_Path = "EffectAnimation/EffectTexture/EffectTexture_" + Insert_EffectArrayData[EffectArray_i, 1];

                        E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.GetComponent<Renderer>().material.mainTexture =
                            Resources.Load(StaticData.StaticEffectArrayTexture_Path, typeof(Texture2D))
                            as Texture2D;

                        E_CreatEffectStateScript =
                            E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.gameObject.GetComponent("EffectPlayAnimation") as EffectPlayAnimation;

                        E_CreatEffectStateScript.Aniamtion_Wait = float.Parse(Insert_EffectArrayData[EffectArray_i, 3], CultureInfo.InvariantCulture);

                        E_CreatEffectStateScript.Animation_On = true;

                        E_CreatEffectObjectArrayCount++;
                    }
                    continue;

                // EffectAnimationObject prefab at the foreground depth, with the usual column 1 to
                // 3 meanings.
                case "E_CreatEffect":
                    if (!CriticalEffectStringOnly)
                    {
                        E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount] =
                                Instantiate(Resources.Load("EffectAnimation/EffectObject/EffectAnimationObject", typeof(GameObject)),
                                    new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, StaticData.EffectAniDepth),
                                    Quaternion.Euler(0, -180, 0))
                                as GameObject;

                        E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.localScale =
                            new Vector3(float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture),
                                        float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture),
                                        1);

                        StaticData.StaticEffectArrayTexture_Path = "EffectAnimation/EffectTexture/EffectTexture_" + Insert_EffectArrayData[EffectArray_i, 1];

                        E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.GetComponent<Renderer>().material.mainTexture =
                            Resources.Load(StaticData.StaticEffectArrayTexture_Path, typeof(Texture2D))
                            as Texture2D;

                        E_CreatEffectStateScript =
                            E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.gameObject.GetComponent("EffectPlayAnimation") as EffectPlayAnimation;

                        E_CreatEffectStateScript.Aniamtion_Wait = float.Parse(Insert_EffectArrayData[EffectArray_i, 3], CultureInfo.InvariantCulture);

                        E_CreatEffectStateScript.Animation_On = true;

                        E_CreatEffectObjectArrayCount++;
                    }
                    continue;

                // Spawns eight copies around this object. Column 2 serves both as the offset
                // distance and as the scale. The row reserves 40 slots in the count above but
                // fills only 8.
                case "E_CreatEffect+":
                    for (int i = 0; i < 8; i++)
                    {
                        // The mode flag is checked on each pass, so in the reduced mode all eight
                        // passes do nothing.
                        if (!CriticalEffectStringOnly)
                        {
                            switch (i)
                            {
                                case 0:
                                    // Passes 0 to 3 place copies on the axes: +x, -x, +y, -y.
                                    CreatEffectPosition_X = gameObject.transform.position.x + float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture);
                                    CreatEffectPosition_Y = gameObject.transform.position.y;
                                    break;
                                case 1:
                                    CreatEffectPosition_X = gameObject.transform.position.x - float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture);
                                    CreatEffectPosition_Y = gameObject.transform.position.y;
                                    break;
                                case 2:
                                    CreatEffectPosition_X = gameObject.transform.position.x;
                                    CreatEffectPosition_Y = gameObject.transform.position.y + float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture);
                                    break;
                                case 3:
                                    CreatEffectPosition_X = gameObject.transform.position.x;
                                    CreatEffectPosition_Y = gameObject.transform.position.y - float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture);
                                    break;
                                case 4:
                                    // Passes 4 to 7 place copies on the diagonals, using the full
                                    // offset on both axes. With offset 0.5 at the origin, the
                                    // copies land at (±0.5, ±0.5), about 0.71 from the centre,
                                    // while the axis copies land at 0.5.
                                    CreatEffectPosition_X = gameObject.transform.position.x + float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture);
                                    CreatEffectPosition_Y = gameObject.transform.position.y + float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture);
                                    break;
                                case 5:
                                    CreatEffectPosition_X = gameObject.transform.position.x + float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture);
                                    CreatEffectPosition_Y = gameObject.transform.position.y - float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture);
                                    break;
                                case 6:
                                    CreatEffectPosition_X = gameObject.transform.position.x - float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture);
                                    CreatEffectPosition_Y = gameObject.transform.position.y + float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture);
                                    break;
                                case 7:
                                    CreatEffectPosition_X = gameObject.transform.position.x - float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture);
                                    CreatEffectPosition_Y = gameObject.transform.position.y - float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture);
                                    break;
                            }

                            // Each copy has its own position but shares the same prefab, texture,
                            // scale and wait.
                            E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount] =
                                Instantiate(Resources.Load("EffectAnimation/EffectObject/EffectAnimationObject", typeof(GameObject)),
                                    new Vector3(CreatEffectPosition_X, CreatEffectPosition_Y, StaticData.EffectAniDepth),
                                    Quaternion.Euler(0, -180, 0))
                                as GameObject;

                            E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.localScale =
                                new Vector3(float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture),
                                            float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture),
                                            1);

                            StaticData.StaticEffectArrayTexture_Path = "EffectAnimation/EffectTexture/EffectTexture_" + Insert_EffectArrayData[EffectArray_i, 1];

                            E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.GetComponent<Renderer>().material.mainTexture =
                                Resources.Load(StaticData.StaticEffectArrayTexture_Path, typeof(Texture2D))
                                as Texture2D;

                            E_CreatEffectStateScript =
                                E_CreatEffectObjectArray[E_CreatEffectObjectArrayCount].transform.gameObject.GetComponent("EffectPlayAnimation") as EffectPlayAnimation;

                            E_CreatEffectStateScript.Aniamtion_Wait = float.Parse(Insert_EffectArrayData[EffectArray_i, 3], CultureInfo.InvariantCulture);

                            E_CreatEffectStateScript.Animation_On = true;

                            E_CreatEffectObjectArrayCount++;
                        }
                    }
                    continue;

                // Column 1 is parsed as an integer with the current culture and passed to
                // StaticFunction.ButtonClickSound.
                case "E_SoundClip":
                    if (!CriticalEffectStringOnly)
                        StaticFunction.ButtonClickSound(int.Parse(Insert_EffectArrayData[EffectArray_i, 1]));
                    continue;

                // Runs in both modes. It suspends the script for the number of seconds in column
                // 1, which delays every row after it.
                case "E_Wait":
                    yield return new WaitForSeconds(float.Parse(Insert_EffectArrayData[EffectArray_i, 1], CultureInfo.InvariantCulture));
                    continue;

                // Starts a full-screen flash that OnGUI animates. Column 1 names the colour and
                // column 2 sets the rate.
                case "E_Flash":
                    if (!CriticalEffectStringOnly)
                    {
                        // A colour name not listed here leaves Effect_FlashTexture as it was,
                        // which is null unless an earlier flash is still running.
                        switch (Insert_EffectArrayData[EffectArray_i, 1])
                        {
                            case "Green":
                                Effect_FlashTexture =
                                    Resources.Load("Texture/A4_Flash/Flash_Green", typeof(Texture2D)) as Texture2D;
                                break;
                            case "Blue":
                                Effect_FlashTexture =
                                    Resources.Load("Texture/A4_Flash/Flash_Blue", typeof(Texture2D)) as Texture2D;
                                break;
                            case "Red":
                                Effect_FlashTexture =
                                    Resources.Load("Texture/A4_Flash/Flash_Red", typeof(Texture2D)) as Texture2D;
                                break;
                            case "White":
                                Effect_FlashTexture =
                                    Resources.Load("Texture/A4_Flash/Flash_White", typeof(Texture2D)) as Texture2D;
                                break;
                            case "Yellow":
                                Effect_FlashTexture =
                                    Resources.Load("Texture/A4_Flash/Flash_Yellow", typeof(Texture2D)) as Texture2D;
                                break;
                            case "Orange":
                                Effect_FlashTexture =
                                    Resources.Load("Texture/A4_Flash/Flash_Orange", typeof(Texture2D)) as Texture2D;
                                break;
                        }

                        // Rate in alpha per second. A value of 4 reaches full opacity in about
                        // 0.25 s and fades back in about the same time.
                        Effect_S_Flash_WaitSec = float.Parse(Insert_EffectArrayData[EffectArray_i, 2], CultureInfo.InvariantCulture);
                        // A new flash restarts from alpha 0 and rising, even if an earlier flash
                        // was still fading.
                        Effect_Flash_Revers = 1;
                        Effect_Flash_alpha = 0;
                        Effect_S_Flash_On = true;
                    }
                    continue;
            }
        }

        // Destroys this object together with this component, which ends OnGUI and any flash still
        // on screen. Spawned effects were instantiated without a parent and are not part of this
        // object. A script needs an E_Wait after E_Flash long enough for the flash to finish.
        DestroyImmediate(gameObject);

        yield return null;
    }

    /// <summary>
    /// Animates the flash started by E_Flash. Each call moves alpha by rate × deltaTime. With rate
    /// 4 and deltaTime 0.02, each call moves alpha by 0.08.
    /// </summary>
    public void OnGUI()
    {
        if (Effect_S_Flash_On == true)
        {
            // With a rate of zero or below, alpha stays clamped at 0 on the first call, so the
            // flash is drawn once and then ends.
            Effect_Flash_alpha += Effect_Flash_Revers * Effect_S_Flash_WaitSec * Time.deltaTime;
            Effect_Flash_alpha = Mathf.Clamp01(Effect_Flash_alpha);

            // The alpha is written into GUI.color only while falling. During the rising phase it
            // only counts up toward 1.
            if (Effect_Flash_Revers < 0)
            {
                Color flashColor = GUI.color;
                flashColor.a = Effect_Flash_alpha;
                GUI.color = flashColor;
            }

            // Draws over the rectangle held by RectNGUISkin.FullScreenRect.
            GUI.DrawTexture(RectNGUISkin.FullScreenRect, Effect_FlashTexture);

            // Reaching 1 reverses the direction, so the next calls fade the flash out.
            if (Effect_Flash_alpha >= 1)
                Effect_Flash_Revers = -1;

            // While rising, alpha is above 0 after the first call with a positive rate, so this
            // branch ends the flash only after the fade-out.
            if (Effect_Flash_alpha <= 0)
            {
                Effect_Flash_Revers = 1;
                Effect_S_Flash_On = false;
                // Clearing the texture resets the flash, so a later E_Flash with an unknown colour
                // draws nothing rather than the old colour.
                Effect_FlashTexture = null;
            }
        }
    }

    public void Update()
    {
    }

    public void LateUpdate()
    {
    }

    public void Main()
    {
    }
}
