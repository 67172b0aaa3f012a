/*
 * Holds integer sound identifiers as public static fields on a Unity component, read by name
 * elsewhere. The class plays nothing itself, and its Main is empty. Unity does not serialize
 * static fields, so these values come only from the initializers here or from assignments at run
 * time.
 */
using UnityEngine;


[System.Serializable]
public class StaticSoundData : MonoBehaviour
{
    /// <summary>
    /// Normal_Click, SystemButton_ClipSound and MenuListCilck all start at 20, so they are equal
    /// until one of them is reassigned.
    /// </summary>
    static public int Normal_Click = 20;
    static public int SystemButton_ClipSound = 20;
    static public int BookOpen_Click = 2;

    static public int Angry_ClipSound = 5;
    static public int Jump_ClipSound = 6;
    static public int Idea_ClipSound = 7;
    static public int Sweat_ClipSound = 8;
    static public int DoorOpen_ClipSound = 9;
    static public int Heart_ClipSound = 81;
    static public int BookClose_Click = 12;
    static public int Error_Click = 11;
    static public int ItemGet_ClipSound = 13;
    static public int Wrong_ClipSound = 19;
    static public int MenuListCilck = 20;
    static public int Walk_ClipSound =22;
    static public int OptionButton_ClipSound = 24;
    static public int TalkButton_ClipSound = 25;
    static public int EquipChange_ClipSound = 26;
    static public int SelectCharacter = 27;
    static public int VictoryClipSound = 43;
    static public int CasherClipSound = 28;
    static public int CharacterInsertSound = 29;
    /// <summary>
    /// Starts at 6, the same value as Jump_ClipSound.
    /// </summary>
    static public int AssociatedSound = 6;
    static public int  DotDamage = 97;
    static public int Empty = 98;
    static public int SystemPageOpen = 99;

    static public int Help_Click = 103;
    static public int Difficult_Select = 104;
    static public int PlayGame = 105;

    static public int Win_Page = 96;
    static public int Turn_End = 106;
    static public int Defense_End = 1;

    /// <summary>
    /// This field has no initializer, so it reads 0 until something assigns it.
    /// </summary>
    static public int TurnMessage;
    public virtual void  Main (){}
}
