using UnityEngine; 

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Full work happens only for objects tagged Character, guideTile, moveTile or TileArray, and a
    /// Character must carry a CharacterState component. Any other tag only updates the click
    /// coordinates, the camera drag flag and the double-click state before the method returns.
    /// </summary>
    public void ClickEvent(GameObject ClickEvent_Object)
    {

        // The tag alone chooses the route below. The two casts that follow truncate toward zero,
        // so a world x of 3.9 gives column 3 and -0.5 gives column 0; those integers index every
        // cell array used later.
        ClickEvent_Name = ClickEvent_Object.transform.gameObject.transform.tag;
        ClickEvent_X = (int)ClickEvent_Object.transform.gameObject.transform.position.x;
        ClickEvent_Y = (int)ClickEvent_Object.transform.gameObject.transform.position.y;

        // Camera dragging is on only when FirstClik is exactly the string "true"; "SkillPart",
        // "MovePart", null or any other value turns it off.
        if (FirstClik == "true") CameraTouch.Camera_Move = true;
        else CameraTouch.Camera_Move = false;

        // Double-click detection has no time window, only position and a toggle. First tap on
        // (4,5): Double_Click_On becomes 1, position (4,5), event false. Second tap on (4,5):
        // toggle back to 0, event true. Third tap on (4,5): toggle is 0, so it counts as a first
        // tap again. A tap on any other cell always restarts the pair.
        if (Double_Click_On == 1 && DoubleClick_Position == new Vector2(ClickEvent_X, ClickEvent_Y)) { Double_Click_On = 0; Event_DoubleClick_On = true; }
        else { Double_Click_On = 1; DoubleClick_Position = new Vector2(ClickEvent_X, ClickEvent_Y); Event_DoubleClick_On = false; }

        // Everything below, including the asset unload at the end, runs only for these four tags.
        if (ClickEvent_Name == "Character" || ClickEvent_Name == "guideTile" || ClickEvent_Name == "moveTile" || ClickEvent_Name == "TileArray")
        {

           // ClickSelect becomes the character's own Character_Type for a Character, or the tag
           // name otherwise. So the hero, enemy and friend cases below can only be reached through
           // a Character tap, and CharacterStateScript_ClickEvent is always fresh in those cases.
           // For other tags that reference keeps whatever an earlier tap stored.
           if (ClickEvent_Name == "Character") { CharacterStateScript_ClickEvent = (CharacterState)ClickEvent_Object.transform.gameObject.GetComponent("CharacterState"); ClickSelect = CharacterStateScript_ClickEvent.Character_Type; }
           else ClickSelect = ClickEvent_Name;

           // Stores the tapped cell on every processed tap, whatever the mode and whatever was
           // hit.
           FileLoad_TargetCal_X = ClickEvent_X;
           FileLoad_TargetCal_Y = ClickEvent_Y;

            // Only three mode strings are handled. Any other FirstClik value does nothing here
            // apart from the unload at the end.
            switch (FirstClik)
            {
                #region 캐릭터 터치에서의 상황(FirstClik == "true")
                // Selection mode. Only hero, enemy, friend and guideTile have cases, so a moveTile
                // or TileArray tap in this mode leaves the selection untouched.
                case "true":
                    {
                        // Branches on the unit type or tile tag.
                        switch (ClickSelect)
                        {
                            // Player character. A single tap selects it; a second tap on the same
                            // cell opens its stat panel.
                            case "hero":
                                {
                                    // The double-tap branch reads ClickX, ClickY and
                                    // ClickHeroCheckInt from the single tap before it. That
                                    // earlier tap was on the same cell, so those fields already
                                    // point to this hero.
                                    if (Event_DoubleClick_On == true)
                                    {
                                        Event_DoubleClick_On = false;
                                        // Centers on the position stored by the previous single
                                        // tap, not on this tap's coordinates, though both are the
                                        // same cell here.
                                        CameraCenter(ClickX, ClickY);

                                        //주인공의 경우 FirstClick == "true" 일때에 해당 캐릭터의 스텟창이 출력된다
                                        State_Script.State_Character_Num = ClickHeroCheckInt;
                                        // The type string and Character_Num tell the stat panel
                                        // which row of the stage tables to show.
                                        State_Script.State_Character_Type = "hero";
                                        // Heroes and friends pass "Left" and enemies pass "Right",
                                        // matching the side where each one's portrait is drawn
                                        // below.
                                        State_On_Button("Left");
                                    }

                                    else
                                    {
                                        // Selecting a hero turns off both target icon flags, while
                                        // tapping an enemy or friend turns Friend_TargetEnemyIcon
                                        // on.
                                        Friend_TargetEnemyIcon = false;
                                        EnemyTargetIcon = false;

                                        // Plays the selection sound, then clears the move, target
                                        // and scope tile overlays so the TargetCalculation at the
                                        // end of this branch starts from an empty board.
                                        StaticFunction.ButtonClickSound(StaticSoundData.SelectCharacter);
                                        ClearMoveObjectArray();
                                        ClearTargetObjectArray();
                                        ClearScopeObjectArray();

                                        // Remembered for the next tap: the double-tap branch
                                        // centers the camera here, and MovePart compares a move
                                        // target against ClickX/ClickY to allow returning to the
                                        // start tile.
                                        ClickX = ClickEvent_X; ClickY = ClickEvent_Y;
                                        // The hero's index comes from its component, not from the
                                        // tile table.
                                        ClickHeroCheckInt = CharacterStateScript_ClickEvent.Character_Num;

                                        // Tells the tapped character's CharacterState to start its
                                        // HP work.
                                        CharacterStateScript_ClickEvent.HP_Cal_Start = true;
                                        // The current target is also set to the hero, so the
                                        // target index is never left pointing at an earlier unit
                                        // once a hero is selected.
                                        ClickTargetCheckInt = ClickHeroCheckInt;
                                        // Moves the selection cursor onto the hero's cell.
                                        SelectCursorCenter(ClickX, ClickY);

                                        // The inventory, item view, move button and skill bar are
                                        // reset only when the selection moves to another unit
                                        // (different type or index than the stored button owner).
                                        // Tapping the same hero again leaves them as they are.
                                        if (PlayerButtonType != ClickSelect || PlayerButtonInt != ClickHeroCheckInt)
                                        {
                                            //GUI 버튼들을 초기화 시킨다 
                                            Inventory_UI.Inventory_On = false;
                                            Inventory_UI.Static_Inventory_UI.SetActive(false);
                                            // Passes -1,-1 for both the inventory and the stat
                                            // cursor, clearing any highlighted slot.
                                            Inventory_UI.Inven_Cursor("Inventory", -1, -1);
                                            Inventory_UI.Inven_Cursor("State", -1, -1);

                                            // Closes the item view before the move button and
                                            // skill bar are hidden.
                                            Item_View.CloseButton();
                                            // Hides the move button and the skill bar.
                                            Move_Button.SetActive(false);
                                            Skill_Bar.SetActive(false);
                                        }
                                        // Rebuilds the action buttons for this hero after the
                                        // reset above. FirstClik is passed along, which is always
                                        // "true" in this branch.
                                        CreatPlayerButton("hero", ClickHeroCheckInt, FirstClik);

                                        //보조 스킬을 공격, 회복, 지원중 어느쪽을 보여 줄지 체크하는 역활
                                        //Generation을 null로 초기화 하는 이유는 Defense을 중급과 상급 둘다 세팅할경우 이미지 우선순위가 꼬이는 문제점 발생
                                        //그래서 패시브 스킬은 기본 Genration이라는 함수 안에서 작동되게끔 설정돼있기 때문에 
                                        //보조 스킬을 체크하는 "null"를 초기화 하는 방식이 지금으로서는 최선이다( 2014년 9월 14일 - 2014년 9월 28일)
                                        L_Skill_UI_Ckeck = null;
                                        // Both sides are cleared here; the SkillPart branch later
                                        // sets one side to "Defense".
                                        R_Skill_UI_Ckeck = null;

                                        // A hero's portrait is on the left, so the right-hand
                                        // portrait and its buff strip are hidden before the left
                                        // one is drawn for this hero.
                                        Face_Right_Object.SetActive(false);
                                        Face_Right_Buff_Object.SetActive(false);
                                        // Draws the left portrait for this hero, passing false as
                                        // the last argument.
                                        GUI_Draw_LeftFace(ClickSelect, ClickHeroCheckInt, false);

                                        #region 길드 개편 (2014년 01월 8일)
                                        //장비 장착 경고 문구 체크
                                        //미장착 장비, 미이동 등은 데이터가 문제가 되기 때문에 
                                        //예외를 하나 하나 나누는 방식보다는 기존 스텟창 데이터가 출력된 이상태에서 
                                        //바뀐 점이 있으면 데이터 Start를 False로 만들도록 한다

                                        if (NowStateOn == true)
                                            if (State_Script.State_Character_Type == "enemy" || (State_Script.State_Character_Type == "friend" && State_Script.Bakup_Equip_Accessory == StageFriendArray[State_Script.State_Character_Num, 63]) || (State_Script.State_Character_Type == "hero" && State_Script.Bakup_Equip_Headgear == StageHeroArray[State_Script.State_Character_Num, 26] && State_Script.Bakup_Equip_Armor == StageHeroArray[State_Script.State_Character_Num, 27] && State_Script.Bakup_Equip_Accessory == StageHeroArray[State_Script.State_Character_Num, 28] && (Hero_NotAction_Part[State_Script.State_Character_Num] == "Weapon" || (State_Script.Bakup_Equip_L_Weapon == StageHeroArray[State_Script.State_Character_Num, 24] && State_Script.Bakup_Equip_R_Weapon == StageHeroArray[State_Script.State_Character_Num, 25]) || (State_Script.Bakup_Equip_L_Weapon == StageHeroArray[State_Script.State_Character_Num, 25] && State_Script.Bakup_Equip_R_Weapon == StageHeroArray[State_Script.State_Character_Num, 24]))))
                                            {
                                                // This block is reached only while the stat panel is
                                                // open (NowStateOn); otherwise State_Script is not
                                                // touched at all. The test passes if the panel shows
                                                // an enemy, a friend whose saved accessory still
                                                // equals column 63, or a hero whose saved headgear,
                                                // armor and accessory equal columns 26 to 28 and
                                                // whose two saved weapons match columns 24 and 25 in
                                                // either order (or Hero_NotAction_Part is "Weapon").
                                                // For a hero, the stage columns 24 to 28 are then
                                                // written back to the master sheet row given by
                                                // column 0, which must parse as an integer.
                                                if (State_Script.State_Character_Type == "hero")
                                                {
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 24] = StageHeroArray[State_Script.State_Character_Num, 24];
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 25] = StageHeroArray[State_Script.State_Character_Num, 25];
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 26] = StageHeroArray[State_Script.State_Character_Num, 26];
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 27] = StageHeroArray[State_Script.State_Character_Num, 27];
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 28] = StageHeroArray[State_Script.State_Character_Num, 28];
                                                }

                                                // Moves the stat panel onto the new hero and saves
                                                // its current equipment, HP (column 7) and MP
                                                // (column 8). These saved values are what the next
                                                // tap's equality test compares against.
                                                State_Script.State_Character_Num = ClickHeroCheckInt;
                                                State_Script.State_Character_Type = "hero";
                                                // Right weapon is saved from column 24 and left from
                                                // column 25. The test above accepts either pairing,
                                                // so swapping the two hands does not trigger the
                                                // warning.
                                                State_Script.Bakup_Equip_R_Weapon = StageHeroArray[State_Script.State_Character_Num, 24];
                                                State_Script.Bakup_Equip_L_Weapon = StageHeroArray[State_Script.State_Character_Num, 25];
                                                State_Script.Bakup_Equip_Headgear = StageHeroArray[State_Script.State_Character_Num, 26];
                                                State_Script.Bakup_Equip_Armor = StageHeroArray[State_Script.State_Character_Num, 27];
                                                State_Script.Bakup_Equip_Accessory = StageHeroArray[State_Script.State_Character_Num, 28];
                                                State_Script.Bakup_Hp = StageHeroArray[State_Script.State_Character_Num, 7];
                                                State_Script.Bakup_Mp = StageHeroArray[State_Script.State_Character_Num, 8];
                                                // Raised last, after the index, type and saved
                                                // values are all in place.
                                                State_Script.Data_Start = true;
                                            }
                                            else
                                            {
                                                // When the equipment test fails, the stat panel
                                                // stays on the previous character and an
                                                // equipment-change message is created instead. Its
                                                // prefab path has StaticData.Canvas_Screen_Data
                                                // appended, and Equip_MessageType records which kind
                                                // of tap raised it.
                                                StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
                                                Message_Equip.Equip_MessageType = "Hero_Click";
                                                StaticData.Select_Message_Canvas = (GameObject)Instantiate(Resources.Load("Prefab/UI/Game/Equip_Change_Message" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
                                                StaticData.Select_Message_Canvas.SetActive(true);
                                                // Set at the same time as the message is created.
                                                Message_Equip.Button_Count = 2; //양쪽 이상이 둘다 있으면 돌아가기 나가기 버튼을 눌렀을때 2번 스텟 화면이 나오도록 설정
                                            }
                                        #endregion

                                        // Runs after the stat handling and portrait drawing. The
                                        // final argument is true here and in the enemy and friend
                                        // branches, but false in SkillPart.
                                        TargetCalculation(ClickX, ClickY, true);
                                    }
                                    // Leaves the hero case.
                                    break;
                                }

                            // Enemy unit. The flow mirrors the hero case, but the position goes
                            // into TargetPosition and the index into ClickTargetCheckInt, and the
                            // portrait is drawn on the right.
                            case "enemy":
                                {
                                    // A second tap on the same cell centers the camera and opens
                                    // the stat panel; a single tap selects the enemy as the
                                    // target.
                                    if (Event_DoubleClick_On == true)
                                    {
                                        Event_DoubleClick_On = false;
                                        // TargetPositionX/Y were set by the single tap on this
                                        // same cell just before.
                                        CameraCenter(TargetPositionX, TargetPositionY);

                                        //기존에는 FirstClik == "true" 일때에 스텟창이 보이지 않았지만,
                                        //무조건 선택되는 버튼이 아닌 Counter 버튼들을 활성화 시킨뒤에 버튼을 누르게 끔 변경

                                        //적군의 경우 버튼은 FirstClik Type TileArray일대에만 활성화 시키도록 하며, 이 스테이지는 일대에만 보여준다
                                        State_Script.State_Character_Num = ClickTargetCheckInt;
                                        // Uses the index saved by the previous single tap.
                                        State_Script.State_Character_Type = "enemy";
                                        // Enemies open the panel with "Right", matching the side
                                        // of their portrait.
                                        State_On_Button("Right");

                                    }

                                    else
                                    {
                                        // Tapping an enemy or a friend turns
                                        // Friend_TargetEnemyIcon on and EnemyTargetIcon off.
                                        Friend_TargetEnemyIcon = true;
                                        EnemyTargetIcon = false;

                                        // Plays the selection sound and turns off RangeTileGuide
                                        // before the target is recalculated.
                                        StaticFunction.ButtonClickSound(StaticSoundData.SelectCharacter);
                                        RangeTileGuide = false;
                                        // The cursor and TargetCalculation run before
                                        // ClickTargetCheckInt is refreshed from the component a
                                        // few steps later. Any reordering should keep in mind that
                                        // those two calls see the index from before this tap.
                                        TargetPositionX = ClickEvent_X; TargetPositionY = ClickEvent_Y;
                                        SelectCursorCenter(TargetPositionX, TargetPositionY);
                                        TargetCalculation(TargetPositionX, TargetPositionY, true);

                                        // From here on, ClickTargetCheckInt holds the tapped
                                        // enemy's Character_Num.
                                        ClickTargetCheckInt = CharacterStateScript_ClickEvent.Character_Num;
                                        // As in the hero case, starts the tapped character's HP
                                        // work.
                                        CharacterStateScript_ClickEvent.HP_Cal_Start = true;
                                        // Same rule as the hero case: GUI panels reset only when
                                        // the selection moves to another unit.
                                        if (PlayerButtonType != ClickSelect || PlayerButtonInt != ClickTargetCheckInt)
                                        {
                                            //GUI 버튼들을 초기화 시킨다 
                                            Inventory_UI.Inventory_On = false;
                                            Inventory_UI.Static_Inventory_UI.SetActive(false);

                                            // -1,-1 clears both cursors.
                                            Inventory_UI.Inven_Cursor("Inventory", -1, -1);
                                            Inventory_UI.Inven_Cursor("State", -1, -1);

                                            // Closes the item view, then hides the move button and
                                            // skill bar.
                                            Item_View.CloseButton();
                                            Move_Button.SetActive(false);
                                            Skill_Bar.SetActive(false);
                                        }
                                        // Rebuilds the buttons for the enemy, passing
                                        // ClickTargetCheckInt as its index.
                                        CreatPlayerButton("enemy", ClickTargetCheckInt, FirstClik);

                                        #region 적군AI의 몬스터 구도 개편 (도발 상황을 우선 카운터 어택 체크) (2014년 7월 20일)
                                        // Column 43 holds a forced-target string, with null or
                                        // "false" meaning none. FriendMenualTarget_Num takes the
                                        // whole column value, so the int.Parse calls below need it
                                        // to be plain digits, unlike the friend case, which takes
                                        // the part after '_'. Column 44 maps "2" to hero, "3" to
                                        // enemy and "4" to friend. Any other value leaves
                                        // FriendMenualTarget_Type as an earlier tap left it.
                                        if (StageEnemyArray[ClickTargetCheckInt, 43] != null && StageEnemyArray[ClickTargetCheckInt, 43] != "false")
                                        {
                                            //도발 체크 String 체크
                                            FriendMenualTarget_Num_Dummy = StageEnemyArray[ClickTargetCheckInt, 43].Split('_');
                                            FriendMenualTarget_Num = StageEnemyArray[ClickTargetCheckInt, 43];
                                            // Translates the code in column 44 into a unit type.
                                            switch (StageEnemyArray[ClickTargetCheckInt, 44])
                                            { case "2": FriendMenualTarget_Type = "hero"; break; case "3": FriendMenualTarget_Type = "enemy"; break; case "4": FriendMenualTarget_Type = "friend"; break; }

                                            //상대방이 도발의 효과가 있다면 - 도발을 초기화 시킨다
                                            if (StageEnemyArray[ClickTargetCheckInt, 44] == "4" && StageFriendArray[int.Parse(FriendMenualTarget_Num), 35] == "1"
                                                || StageEnemyArray[ClickTargetCheckInt, 44] == "2" && StageHeroArray[int.Parse(FriendMenualTarget_Num), 35] == "1")
                                            {
                                                // Since && binds tighter than ||, the test above
                                                // clears the link only when it points to a friend or
                                                // hero whose column 35 is "1". A link to an enemy
                                                // ("3") is never cleared here. Both columns 43 and
                                                // 44 are reset, whereas the friend case resets only
                                                // column 43.
                                                StageEnemyArray[ClickTargetCheckInt, 43] = "false";
                                                StageEnemyArray[ClickTargetCheckInt, 44] = "false";
                                                // Three empty slots, so readers that index the split
                                                // pieces still find an array.
                                                FriendMenualTarget_Num_Dummy = new string[3];
                                                FriendMenualTarget_Num = null;
                                                FriendMenualTarget_Type = null;
                                            }

                                        }
                                        else
                                        {
                                            // With no forced target, the shared forced-target
                                            // fields are reset the same way as when one is
                                            // cleared.
                                            FriendMenualTarget_Num_Dummy = new string[3];
                                            FriendMenualTarget_Num = null;
                                            FriendMenualTarget_Type = null;
                                        }



                                        // Writes the chosen forced target number and type to the
                                        // Unity console.
                                        print(FriendMenualTarget_Num);
                                        print(FriendMenualTarget_Type);
                                        #endregion

                                        //보조 스킬을 공격, 회복, 지원중 어느쪽을 보여 줄지 체크하는 역활
                                        //Generation을 null로 초기화 하는 이유는 Defense을 중급과 상급 둘다 세팅할경우 이미지 우선순위가 꼬이는 문제점 발생
                                        //그래서 패시브 스킬은 기본 Genration이라는 함수 안에서 작동되게끔 설정돼있기 때문에 
                                        //보조 스킬을 체크하는 "null"를 초기화 하는 방식이 지금으로서는 최선이다( 2014년 9월 14일 - 2014년 9월 28일)
                                        R_Skill_UI_Ckeck = null;
                                        // Both sides are cleared, as in the hero case.
                                        L_Skill_UI_Ckeck = null;

                                        // Enemy portraits go on the right, so the left one and its
                                        // buff strip are hidden before the right one is drawn.
                                        Face_Left_Object.SetActive(false);
                                        Face_Left_Buff_Object.SetActive(false);
                                        // Draws the right portrait for the tapped enemy.
                                        GUI_Draw_RightFace(ClickSelect, ClickTargetCheckInt, false);

                                        // Here the overlays are cleared after TargetCalculation
                                        // has already run, the opposite order from the hero case.
                                        ClearMoveObjectArray();
                                        ClearTargetObjectArray();
                                        ClearScopeObjectArray();

                                        #region 길드 개편 (2014년 01월 8일)
                                        //장비 장착 경고 문구 체크
                                        //미장착 장비, 미이동 등은 데이터가 문제가 되기 때문에 
                                        //예외를 하나 하나 나누는 방식보다는 기존 스텟창 데이터가 출력된 이상태에서 
                                        //바뀐 점이 있으면 데이터 Start를 False로 만들도록 한다

                                        if (NowStateOn == true)
                                            if (State_Script.State_Character_Type == "enemy" || (State_Script.State_Character_Type == "friend" && State_Script.Bakup_Equip_Accessory == StageFriendArray[State_Script.State_Character_Num, 63]) || (State_Script.State_Character_Type == "hero" && State_Script.Bakup_Equip_Headgear == StageHeroArray[State_Script.State_Character_Num, 26] && State_Script.Bakup_Equip_Armor == StageHeroArray[State_Script.State_Character_Num, 27] && State_Script.Bakup_Equip_Accessory == StageHeroArray[State_Script.State_Character_Num, 28] && (Hero_NotAction_Part[State_Script.State_Character_Num] == "Weapon" || (State_Script.Bakup_Equip_L_Weapon == StageHeroArray[State_Script.State_Character_Num, 24] && State_Script.Bakup_Equip_R_Weapon == StageHeroArray[State_Script.State_Character_Num, 25]) || (State_Script.Bakup_Equip_L_Weapon == StageHeroArray[State_Script.State_Character_Num, 25] && State_Script.Bakup_Equip_R_Weapon == StageHeroArray[State_Script.State_Character_Num, 24]))))
                                            {
                                                // Same stat-panel test and hero write-back as in the
                                                // hero case.
                                                if (State_Script.State_Character_Type == "hero")
                                                {
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 24] = StageHeroArray[State_Script.State_Character_Num, 24];
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 25] = StageHeroArray[State_Script.State_Character_Num, 25];
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 26] = StageHeroArray[State_Script.State_Character_Num, 26];
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 27] = StageHeroArray[State_Script.State_Character_Num, 27];
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 28] = StageHeroArray[State_Script.State_Character_Num, 28];
                                                }

                                                // Unlike the hero and friend cases, no equipment, HP
                                                // or MP is saved for an enemy. The test above passes
                                                // for any enemy anyway, so saved fields from an
                                                // earlier hero or friend are left unused.
                                                State_Script.State_Character_Num = ClickTargetCheckInt;
                                                State_Script.State_Character_Type = "enemy";
                                                // Set last, after the index and type.
                                                State_Script.Data_Start = true;
                                            }
                                            else
                                            {
                                                // Same message as in the hero case, tagged
                                                // "Enemy_Click".
                                                StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
                                                Message_Equip.Equip_MessageType = "Enemy_Click";
                                                StaticData.Select_Message_Canvas = (GameObject)Instantiate(Resources.Load("Prefab/UI/Game/Equip_Change_Message" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
                                                StaticData.Select_Message_Canvas.SetActive(true);
                                                // Set when the message is created.
                                                Message_Equip.Button_Count = 2; //양쪽 이상이 둘다 있으면 돌아가기 나가기 버튼을 눌렀을때 2번 스텟 화면이 나오도록 설정
                                            }
                                        #endregion
                                    }
                                    // Leaves the enemy case.
                                    break;
                                }

                            // Allied unit that is not the hero. It is stored as a target like an
                            // enemy, but its portrait is drawn on the left and its stat panel
                            // opens with "Left".
                            case "friend":
                                {
                                    //버튼 활성화에 근거하여, 카운터 버튼을 보정한다
                                    if (StaticFunction.ViewHelpMessage[6] == "false" && StaticData.UseHelpMessage == 0)
                                    {
                                        // The help message at index 6 is shown only while it is
                                        // still marked "false" and UseHelpMessage is 0. It is
                                        // checked before the double-tap test, so it can appear on
                                        // either kind of tap.
                                        StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
                                        StaticFunction.Draw_HelpMessage_On(6, true);
                                    }

                                    if (Event_DoubleClick_On == true)
                                    {
                                        // Clears the double-tap event and centers the camera on
                                        // the stored target cell.
                                        Event_DoubleClick_On = false;
                                        // TargetPositionX/Y come from the single tap just before
                                        // on the same cell.
                                        CameraCenter(TargetPositionX, TargetPositionY);


                                        // Uses the index saved by that earlier single tap.
                                        State_Script.State_Character_Num = ClickTargetCheckInt;
                                        State_Script.State_Character_Type = "friend";
                                        // Opens the stat panel on the left side.
                                        State_On_Button("Left");

                                    }

                                    else
                                    {
                                        // Same icon flags as for an enemy: Friend_TargetEnemyIcon
                                        // on, EnemyTargetIcon off.
                                        Friend_TargetEnemyIcon = true;
                                        EnemyTargetIcon = false;

                                        // Plays the selection sound and turns off RangeTileGuide
                                        // before the target is recalculated.
                                        StaticFunction.ButtonClickSound(StaticSoundData.SelectCharacter);
                                        RangeTileGuide = false;
                                        // As in the enemy case, the cursor and TargetCalculation
                                        // run before ClickTargetCheckInt is refreshed just after.
                                        TargetPositionX = ClickEvent_X; TargetPositionY = ClickEvent_Y;
                                        SelectCursorCenter(TargetPositionX, TargetPositionY);
                                        TargetCalculation(TargetPositionX, TargetPositionY, true);

                                        // From here on, ClickTargetCheckInt holds the tapped
                                        // friend's Character_Num.
                                        ClickTargetCheckInt = CharacterStateScript_ClickEvent.Character_Num;
                                        // Starts the tapped character's HP work.
                                        CharacterStateScript_ClickEvent.HP_Cal_Start = true;
                                        // GUI reset only when the selection moves to another unit,
                                        // as in the other unit cases.
                                        if (PlayerButtonType != ClickSelect || PlayerButtonInt != ClickTargetCheckInt)
                                        {
                                            //GUI 버튼들을 초기화 시킨다 
                                            Inventory_UI.Inventory_On = false;
                                            Inventory_UI.Static_Inventory_UI.SetActive(false);
                                            // -1,-1 clears both cursors.
                                            Inventory_UI.Inven_Cursor("Inventory", -1, -1);
                                            Inventory_UI.Inven_Cursor("State", -1, -1);

                                            // Closes the item view, then hides the move button and
                                            // skill bar.
                                            Item_View.CloseButton();

                                            Move_Button.SetActive(false);
                                            Skill_Bar.SetActive(false);
                                        }
                                        // Rebuilds the buttons for the friend, passing
                                        // ClickTargetCheckInt as its index.
                                        CreatPlayerButton("friend", ClickTargetCheckInt, FirstClik);

                                        #region 적군AI의 몬스터 구도 개편 (도발 상황을 우선 카운터 어택 체크) (2014년 7월 20일)
                                        // The friend's column 43 is split on '_', and the last
                                        // piece becomes the index when there are two or more. For
                                        // example, "2_7" gives ["2","7"] and index "7", while "7"
                                        // alone gives "7".
                                        if (StageFriendArray[ClickTargetCheckInt, 43] != null && StageFriendArray[ClickTargetCheckInt, 43] != "false")
                                        {
                                            //도발 체크 String 체크
                                            FriendMenualTarget_Num_Dummy = StageFriendArray[ClickTargetCheckInt, 43].Split('_');
                                            // Same code-to-type mapping as the enemy case. Codes
                                            // other than 2, 3 and 4 leave the previous type in
                                            // place.
                                            switch (StageFriendArray[ClickTargetCheckInt, 44])
                                            {
                                                // Code "2" means a hero.
                                                case "2": FriendMenualTarget_Type = "hero"; break;
                                                // Code "4" means a friend.
                                                case "4": FriendMenualTarget_Type = "friend"; break;
                                                // Code "3" means an enemy.
                                                case "3": FriendMenualTarget_Type = "enemy"; break;
                                            }
                                            // With no '_' in the value, the whole string is used
                                            // as the index.
                                            if (FriendMenualTarget_Num_Dummy.Length > 1) FriendMenualTarget_Num = FriendMenualTarget_Num_Dummy[1];
                                            else FriendMenualTarget_Num = FriendMenualTarget_Num_Dummy[0];

                                            //상대방이 도발의 효과가 있다면 - 도발을 초기화 시킨다
                                            if ((FriendMenualTarget_Type == "hero" ? StageHeroArray[int.Parse(FriendMenualTarget_Num), 35] : FriendMenualTarget_Type == "friend" ? StageFriendArray[int.Parse(FriendMenualTarget_Num), 35] : StageEnemyArray[int.Parse(FriendMenualTarget_Num), 35]) == "1")
                                            {
                                                // The type picks which table's column 35 is read:
                                                // hero table for "hero", friend table for "friend",
                                                // and enemy table for anything else, including a
                                                // null type. When that cell is "1", only column 43
                                                // is reset to "false"; column 44 keeps its code.
                                                StageFriendArray[ClickTargetCheckInt, 43] = "false";
                                                // Reset to three empty slots, as in the enemy case.
                                                FriendMenualTarget_Num_Dummy = new string[3];
                                                FriendMenualTarget_Num = null;
                                                FriendMenualTarget_Type = null;
                                            }
                                        }
                                        else
                                        {
                                            // No forced target: the shared fields are reset to the
                                            // same empty state.
                                            FriendMenualTarget_Num_Dummy = new string[3];
                                            FriendMenualTarget_Num = null;
                                            FriendMenualTarget_Type = null;
                                        }
                                        #endregion

                                        //보조 스킬을 공격, 회복, 지원중 어느쪽을 보여 줄지 체크하는 역활
                                        //Generation을 null로 초기화 하는 이유는 Defense을 중급과 상급 둘다 세팅할경우 이미지 우선순위가 꼬이는 문제점 발생
                                        //그래서 패시브 스킬은 기본 Genration이라는 함수 안에서 작동되게끔 설정돼있기 때문에 
                                        //보조 스킬을 체크하는 "null"를 초기화 하는 방식이 지금으로서는 최선이다( 2014년 9월 14일 - 2014년 9월 28일)
                                        L_Skill_UI_Ckeck = null;
                                        // Both sides are cleared, as in the hero case.
                                        R_Skill_UI_Ckeck = null;

                                        // Friends share the left portrait with heroes, so the
                                        // right one is hidden.
                                        Face_Right_Object.SetActive(false);
                                        Face_Right_Buff_Object.SetActive(false);
                                        // Draws the left portrait for the tapped friend.
                                        GUI_Draw_LeftFace(ClickSelect, ClickTargetCheckInt, false);

                                        // Clears the move, target and scope overlays after
                                        // TargetCalculation, as in the enemy case.
                                        ClearMoveObjectArray();
                                        ClearTargetObjectArray();
                                        ClearScopeObjectArray();

                                        #region 길드 개편 (2014년 01월 8일)
                                        //장비 장착 경고 문구 체크
                                        //미장착 장비, 미이동 등은 데이터가 문제가 되기 때문에 
                                        //예외를 하나 하나 나누는 방식보다는 기존 스텟창 데이터가 출력된 이상태에서 
                                        //바뀐 점이 있으면 데이터 Start를 False로 만들도록 한다

                                        if (NowStateOn == true)
                                            if (State_Script.State_Character_Type == "enemy" || (State_Script.State_Character_Type == "friend" && State_Script.Bakup_Equip_Accessory == StageFriendArray[State_Script.State_Character_Num, 63]) || (State_Script.State_Character_Type == "hero" && State_Script.Bakup_Equip_Headgear == StageHeroArray[State_Script.State_Character_Num, 26] && State_Script.Bakup_Equip_Armor == StageHeroArray[State_Script.State_Character_Num, 27] && State_Script.Bakup_Equip_Accessory == StageHeroArray[State_Script.State_Character_Num, 28] && (Hero_NotAction_Part[State_Script.State_Character_Num] == "Weapon" || (State_Script.Bakup_Equip_L_Weapon == StageHeroArray[State_Script.State_Character_Num, 24] && State_Script.Bakup_Equip_R_Weapon == StageHeroArray[State_Script.State_Character_Num, 25]) || (State_Script.Bakup_Equip_L_Weapon == StageHeroArray[State_Script.State_Character_Num, 25] && State_Script.Bakup_Equip_R_Weapon == StageHeroArray[State_Script.State_Character_Num, 24]))))
                                            {
                                                // Same stat-panel test and hero write-back as above.
                                                if (State_Script.State_Character_Type == "hero")
                                                {
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 24] = StageHeroArray[State_Script.State_Character_Num, 24];
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 25] = StageHeroArray[State_Script.State_Character_Num, 25];
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 26] = StageHeroArray[State_Script.State_Character_Num, 26];
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 27] = StageHeroArray[State_Script.State_Character_Num, 27];
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 28] = StageHeroArray[State_Script.State_Character_Num, 28];
                                                }

                                                // Moves the panel onto the friend. Only the
                                                // accessory (column 63), HP and MP are saved, which
                                                // is all the friend half of the test compares.
                                                State_Script.State_Character_Num = ClickTargetCheckInt;
                                                State_Script.State_Character_Type = "friend";
                                                State_Script.Bakup_Equip_Accessory = StageFriendArray[State_Script.State_Character_Num, 63];
                                                State_Script.Bakup_Hp = StageFriendArray[State_Script.State_Character_Num, 7];
                                                State_Script.Bakup_Mp = StageFriendArray[State_Script.State_Character_Num, 8];
                                                // Set last, after the index, type and saved values.
                                                State_Script.Data_Start = true;
                                            }
                                            else
                                            {
                                                // Same message as in the hero case, tagged
                                                // "Friend_Click".
                                                StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
                                                Message_Equip.Equip_MessageType = "Friend_Click";
                                                StaticData.Select_Message_Canvas = (GameObject)Instantiate(Resources.Load("Prefab/UI/Game/Equip_Change_Message" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
                                                StaticData.Select_Message_Canvas.SetActive(true);
                                                // Set when the message is created.
                                                Message_Equip.Button_Count = 2; //양쪽 이상이 둘다 있으면 돌아가기 나가기 버튼을 눌렀을때 2번 스텟 화면이 나오도록 설정
                                            }
                                        #endregion
                                    }

                                    // Leaves the friend case.
                                    break;
                                }

                            // Empty guide tile: tapping the ground in selection mode deselects and
                            // restores the turn controls.
                            case "guideTile":
                                {
                                    // Shows help message 14 under the same rule as message 6,
                                    // passing false instead of true.
                                    if (StaticFunction.ViewHelpMessage[14] == "false" && StaticData.UseHelpMessage == 0)
                                    {
                                        // Plays the help sound before the message is drawn.
                                        StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
                                        StaticFunction.Draw_HelpMessage_On(14, false);
                                    }

                                    // A second tap on the same empty tile only resets the camera
                                    // zoom to StaticData.CameraZoomReset and leaves the selection
                                    // as it is.
                                    if (Event_DoubleClick_On == true) { Event_DoubleClick_On = false; Camera.main.orthographicSize = StaticData.CameraZoomReset; }

                                    else
                                    {
                                         #region 길드 개편 (2014년 01월 8일)
                                        //장비 장착 경고 문구 체크
                                        //미장착 장비, 미이동 등은 데이터가 문제가 되기 때문에 
                                        //예외를 하나 하나 나누는 방식보다는 기존 스텟창 데이터가 출력된 이상태에서 
                                        //바뀐 점이 있으면 데이터 Start를 False로 만들도록 한다

                                        if (NowStateOn == true)
                                            if (State_Script.State_Character_Type == "enemy" || (State_Script.State_Character_Type == "friend" && State_Script.Bakup_Equip_Accessory == StageFriendArray[State_Script.State_Character_Num, 63]) || (State_Script.State_Character_Type == "hero" && State_Script.Bakup_Equip_Headgear == StageHeroArray[State_Script.State_Character_Num, 26] && State_Script.Bakup_Equip_Armor == StageHeroArray[State_Script.State_Character_Num, 27] && State_Script.Bakup_Equip_Accessory == StageHeroArray[State_Script.State_Character_Num, 28] && (Hero_NotAction_Part[State_Script.State_Character_Num] == "Weapon" || (State_Script.Bakup_Equip_L_Weapon == StageHeroArray[State_Script.State_Character_Num, 24] && State_Script.Bakup_Equip_R_Weapon == StageHeroArray[State_Script.State_Character_Num, 25]) || (State_Script.Bakup_Equip_L_Weapon == StageHeroArray[State_Script.State_Character_Num, 25] && State_Script.Bakup_Equip_R_Weapon == StageHeroArray[State_Script.State_Character_Num, 24]))))
                                            {
                                                // Same equipment test. If it passes, the hero
                                                // write-back runs and the stat panel is closed
                                                // instead of being moved to another unit.
                                                if (State_Script.State_Character_Type == "hero")
                                                {
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 24] = StageHeroArray[State_Script.State_Character_Num, 24];
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 25] = StageHeroArray[State_Script.State_Character_Num, 25];
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 26] = StageHeroArray[State_Script.State_Character_Num, 26];
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 27] = StageHeroArray[State_Script.State_Character_Num, 27];
                                                    CharacterDataSheet.HeroArrayData[int.Parse(StageHeroArray[State_Script.State_Character_Num, 0]), 28] = StageHeroArray[State_Script.State_Character_Num, 28];
                                                }

                                                // Marks the stat panel as closed, hides its UI and
                                                // turns the system buttons back on.
                                                NowStateOn = false;

                                                Inventory_UI.Static_State_UI.SetActive(false);
                                                SystemButton_interactable(true);
                                            }
                                            else
                                            {
                                                // If the test fails, the panel stays open and the
                                                // message is shown, but the deselection below still
                                                // runs in both outcomes.
                                                StaticFunction.ButtonClickSound(StaticSoundData.Help_Click);
                                                Message_Equip.Equip_MessageType = "guideTile_Click";
                                                StaticData.Select_Message_Canvas = (GameObject)Instantiate(Resources.Load("Prefab/UI/Game/Equip_Change_Message" + StaticData.Canvas_Screen_Data, typeof(GameObject)), new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0));
                                                StaticData.Select_Message_Canvas.SetActive(true);
                                                // Set when the message is created.
                                                Message_Equip.Button_Count = 2; //양쪽 이상이 둘다 있으면 돌아가기 나가기 버튼을 눌렀을때 2번 스텟 화면이 나오도록 설정
                                            }
                                        #endregion

                                        // Both icon flags off and both portraits hidden, since
                                        // nothing is selected after this tap.
                                        Friend_TargetEnemyIcon = false;
                                        EnemyTargetIcon = false;
                                        // Plays the selection sound even though the tap deselects.
                                        StaticFunction.ButtonClickSound(StaticSoundData.SelectCharacter);
                                        Face_Left_Object.SetActive(false);
                                        Face_Left_Buff_Object.SetActive(false);
                                        Face_Right_Object.SetActive(false);
                                        Face_Right_Buff_Object.SetActive(false);

                                        // Clears every overlay, closes both item views, the shop
                                        // and the inventory, and hides the skill bar and move
                                        // button.
                                        ClearMoveObjectArray();
                                        ClearTargetObjectArray();
                                        ClearScopeObjectArray();
                                        Item_View.CloseButton();
                                        Item_View_2.CloseButton();
                                        // Marks the inventory as closed before its UI and the shop
                                        // UI are hidden.
                                        Inventory_UI.Inventory_On = false;
                                        Inventory_UI.Static_Shop_UI.SetActive(false);
                                        Inventory_UI.Static_Inventory_UI.SetActive(false);
                                        // The string "null" is passed as the cursor name, together
                                        // with -1,-1.
                                        Inventory_UI.Inven_Cursor("null", -1, -1);
                                        // Closes the item view a second time after the inventory
                                        // changes.
                                        Item_View.CloseButton();
                                        Skill_Bar.SetActive(false);
                                        Move_Button.SetActive(false);

                                        // Brings back the system, next-player and next-turn
                                        // buttons.
                                        Static_System_Button.SetActive(true);
                                        Static_NextPlayer_Button.SetActive(true);
                                        Static_NextTurn_Button.SetActive(true);
                                        // Set before NextTurnButtonSetting, which runs right after
                                        // it.
                                        EnemyTurnButton_Type = true;
                                        // Runs after the three turn buttons are shown again.
                                        NextTurnButtonSetting();

                                        // Remembers the empty tile for the guide cursor and moves
                                        // the selection cursor there.
                                        guideClickX = ClickEvent_X;
                                        guideClickY = ClickEvent_Y;
                                        // Moves the cursor onto the tapped guide tile.
                                        SelectCursorCenter(guideClickX, guideClickY);
                                    }
                                    // Leaves the guideTile case.
                                    break;
                                }
                        }
                        // Ends the selection-mode branch.
                        break;
                    }
                #endregion
                #region 능력 패널에서의 터치 상황(FirstClik == "SkillPart")
                // Skill-target mode, entered after a skill button was chosen.
                case "SkillPart":
                    {
                        #region 스킬 옆에 표시될 이미지 Index를 초기화 한다( 보조 스킬 ) - 2014년 11월 28일 수정

                        //보조 스킬을 공격, 회복, 지원중 어느쪽을 보여 줄지 체크하는 역활
                        //Generation을 null로 초기화 하는 이유는 Defense을 중급과 상급 둘다 세팅할경우 이미지 우선순위가 꼬이는 문제점 발생
                        //그래서 패시브 스킬은 기본 Genration이라는 함수 안에서 작동되게끔 설정돼있기 때문에 
                        //보조 스킬을 체크하는 "null"를 초기화 하는 방식이 지금으로서는 최선이다( 2014년 9월 14일 - 2014년 9월 28일)
                        switch (Skill_Use_Array)
                        {
                            // The side set to "Defense" depends on Skill_Use_Array: right for hero
                            // and friend, left for enemy. Any other value leaves both sides as
                            // they were.
                            case "hero": R_Skill_UI_Ckeck = "Defense"; break;
                            // An enemy user sets the left side instead.
                            case "enemy": L_Skill_UI_Ckeck = "Defense"; break;
                            // A friend user sets the right side, like a hero.
                            case "friend": R_Skill_UI_Ckeck = "Defense"; break;
                        }

                        #endregion

                        // The automatic skill target is reset on every tap in this mode, with -1
                        // as "no index". Character_Auto_Action becomes "Start" when
                        // SkillButton_MoveAction is true and "Auto_Skill" otherwise.
                        Auto_Skill_Target_Type = null;
                        Auto_Skill_Target_Num = -1;
                        ///랜덤 스킬의 경우을 제외한 나머지는 Move 활성화를 Start 타인의 경우 Auto_Skill 활성화되도록 스킬 및 몬스터 AI를 
                        if (SkillButton_MoveAction == true) Character_Auto_Action = "Start";
                        else Character_Auto_Action = "Auto_Skill";
                        // Writes the chosen action to the console.
                        print(Character_Auto_Action);


                        #region 범위 만큼 나오는 스킬 범위 체크
                        // 스킬 범위 대상이 지금 냈던 값이 아니면 - GUI에 출력되는 범위 타일 갱신 - 작동
                        if (ClickEvent_X != TargetPositionX || ClickEvent_Y != TargetPositionY)
                        {
                            //범위 타일을 클릭할때에만 작동
                            if (CreatTargetTileScope > 0)
                            {
                                #region 범위 타일을 클릭했을때에만 작동(냈던 값이 아닐때만) - 수정된 사항
                                // Branch for skills with an area (CreatTargetTileScope above 0).
                                // It needs the stored target to lie in the grid, 0 to tileMaxX-1
                                // and 0 to tileMaxY-1, and the tapped cell to be marked "true" in
                                // TargetObjectArrayString. Tapping the cell that is already the
                                // target skips this whole section, so a repeat tap plays no sound.
                                if (TargetPositionX >= 0 && TargetPositionX < tileMaxX && TargetPositionY >= 0 && TargetPositionY < tileMaxY && TargetObjectArrayString[ClickEvent_X, ClickEvent_Y] == "true")
                                {
                                    // Plays the selection sound before the target moves.
                                    StaticFunction.ButtonClickSound(StaticSoundData.SelectCharacter);
                                    // TargetSelect takes ClickSelect, which may be a tile tag, not
                                    // only a unit type.
                                    TargetPositionX = ClickEvent_X; TargetPositionY = ClickEvent_Y; TargetSelect = ClickSelect;

                                    SelectCursorCenter(TargetPositionX, TargetPositionY);
                                    // Recalculates targets with false as the last argument, unlike
                                    // the true used in selection mode.
                                    TargetCalculation(TargetPositionX, TargetPositionY, false);

                                    // The guide cursor follows the new target.
                                    guideClickX = TargetPositionX; guideClickY = TargetPositionY;
                                    // Puts the selection cursor on the new target.
                                    SelectCursorCenter(TargetPositionX, TargetPositionY);

                                    // Old scope tiles are cleared before new ones are made around
                                    // the new center, using the current and original scope values.
                                    ClearScopeObjectArray();
                                    // Draws the new scope tiles around the new target, with true
                                    // as the last argument.
                                    CreatScopeTile(TargetPositionX, TargetPositionY, CreatTargetTileScope, CreatTargetTileScopeOriginal, true);

                                    // A unit inside the scope gets the right portrait; a bare tile
                                    // hides it.
                                    if (ClickSelect == "hero" || ClickSelect == "enemy" || ClickSelect == "friend")
                                    {
                                        // Marks the right portrait as showing a unit.
                                        UI_FaceState = true;
                                        //스킬 범위 안에서 캐릭터가 보이면, 해당 캐릭터 스킬 최고 데미지를 출력한다
                                        GUI_Draw_RightFace(TargetSelect, ClickTargetCheckInt, false);
                                    }
                                    else
                                    {
                                        // A bare tile hides the right portrait and its buff strip.
                                        UI_FaceState = false;
                                        // Hides the right portrait.
                                        Face_Right_Object.SetActive(false);
                                        // Hides its buff strip.
                                        Face_Right_Buff_Object.SetActive(false);
                                    }
                                }
                                #endregion
                            }

                            #region 범위 타일이 아닐때 스킬을 클릭했을때에만 작동(냈던 값이 아닐때만) - 수정된 사항
                            else if (TargetPositionX >= 0 && TargetPositionX < tileMaxX && TargetPositionY >= 0 && TargetPositionY < tileMaxY)
                            {
                                // Branch for single-target skills: any tap on a new cell is taken,
                                // as long as the stored target lies inside the grid.
                                StaticFunction.ButtonClickSound(StaticSoundData.SelectCharacter);

                                // Clears the auto target again before it is set from the tapped
                                // unit.
                                Auto_Skill_Target_Type = null;
                                Auto_Skill_Target_Num = -1;

                                // The new target replaces the stored one before the tile lookup
                                // below.
                                TargetPositionX = ClickEvent_X; TargetPositionY = ClickEvent_Y; TargetSelect = ClickSelect;
                                // Only unit types fill the auto target. For a tile tag,
                                // Auto_Skill_Target_Type stays null and the index stays -1.
                                switch (ClickSelect)
                                {
                                    // A hero target.
                                    case "hero":
                                        {
                                            // The target index comes from the tile-to-unit table
                                            // at the tapped cell, which must hold an integer
                                            // string. The auto target comes from the tapped
                                            // CharacterState.
                                            ClickTargetCheckInt = int.Parse(StageTileCharArray[TargetPositionX, TargetPositionY]); 

                                            // The tapped unit's type and index become the auto
                                            // target.
                                            Auto_Skill_Target_Type = CharacterStateScript_ClickEvent.Character_Type;
                                            Auto_Skill_Target_Num = CharacterStateScript_ClickEvent.Character_Num;
                                            // Done with the hero target.
                                            break;
                                        }
                                    // An enemy target.
                                    case "enemy":
                                        {
                                            // Read from the tile table at the tapped cell, as in
                                            // the hero case.
                                            ClickTargetCheckInt = int.Parse(StageTileCharArray[TargetPositionX, TargetPositionY]);

                          
                                            // The tapped enemy becomes the auto target.
                                            Auto_Skill_Target_Type = CharacterStateScript_ClickEvent.Character_Type;
                                            Auto_Skill_Target_Num = CharacterStateScript_ClickEvent.Character_Num;

                                            // Writes the chosen auto target to the console.
                                            print("Auto_Skill_Target_Type"+ Auto_Skill_Target_Type);
                                            print("Auto_Skill_Target_Num" + Auto_Skill_Target_Num);

                                            // Done with the enemy target.
                                            break;
                                        }
                                    // A friend target.
                                    case "friend":
                                        {
                                            // Same lookup as the other two unit cases.
                                            ClickTargetCheckInt = int.Parse(StageTileCharArray[TargetPositionX, TargetPositionY]); 

                                            // The tapped friend becomes the auto target.
                                            Auto_Skill_Target_Type = CharacterStateScript_ClickEvent.Character_Type;
                                            Auto_Skill_Target_Num = CharacterStateScript_ClickEvent.Character_Num;
                                            // Done with the friend target.
                                            break;
                                        }
                                }

                                // Moves the cursor and recalculates targets, again with false.
                                SelectCursorCenter(TargetPositionX, TargetPositionY);
                                // Recalculates targets for the new cell.
                                TargetCalculation(TargetPositionX, TargetPositionY, false);

                                // The guide cursor follows the new target.
                                guideClickX = TargetPositionX; guideClickY = TargetPositionY;
                                // Puts the selection cursor on the new target.
                                SelectCursorCenter(TargetPositionX, TargetPositionY);

                                // A unit target gets the right portrait for the index just read
                                // from the tile table; a bare tile hides it.
                                if (ClickSelect == "hero" || ClickSelect == "enemy" || ClickSelect == "friend")
                                {
                                    // Marks the right portrait as showing a unit.
                                    UI_FaceState = true;

                                    //스킬 범위 안에서 캐릭터가 보이면, 해당 캐릭터 스킬 최고 데미지를 출력한다
                                    GUI_Draw_RightFace(TargetSelect, ClickTargetCheckInt, false);
                                }
                                else
                                {
                                    // A bare tile hides the right portrait and its buff strip.
                                    UI_FaceState = false;
                                    // Hides the right portrait.
                                    Face_Right_Object.SetActive(false);
                                    // Hides its buff strip.
                                    Face_Right_Buff_Object.SetActive(false);
                                }
                            }
                            #endregion

                            else
                            {
                                //오른쪽 스킬 얼굴 캐릭터를 보이지 않게 조정하기
                                Face_Right_Object.SetActive(false);
                                // Reached when the stored target lies outside the grid. The target
                                // is not updated in that case; only the right portrait is hidden.
                                Face_Right_Buff_Object.SetActive(false);
                            }
                        }

                        #endregion
                        // Ends skill mode.
                        break;
                    }
                #endregion
                #region 이동 버튼을 클릭했을때 상황(FirstClik == "MovePart")
                // Move mode: the tapped cell must be marked "true" in MoveObjectArrayString. Any
                // other tap only plays the sound and changes nothing.
                case "MovePart":
                    {
                        // 이동 트리거가 참일때만 이동한다
                        if (MoveObjectArrayString[ClickEvent_X, ClickEvent_Y] == "true")
                        {
                            //이동은 공격과 관계가 없으므로 자동 스킬, 카운터 스킬 초기화
                            AutoSkillAction_On = false;

                            // Plays the selection sound for an allowed move.
                            StaticFunction.ButtonClickSound(StaticSoundData.SelectCharacter);

                            // Saves the chosen destination.
                            MoveTargetX = ClickEvent_X; MoveTargetY = ClickEvent_Y;

                            //방향표 OBj는 위치값 변화로 처리할수 없으므로
                            //Position값을 직접 설정값으로 주도록 한다

                            if (CharacterDirectionView)
                            {
                                // The check above uses Unity's object truth test, which is false
                                // for null or destroyed objects. The marker's x and y are set to
                                // the destination one axis at a time, and its z is kept.
                                Vector3 directionPosition = CharacterDirectionView.transform.position;
                                directionPosition.x = MoveTargetX;
                                CharacterDirectionView.transform.position = directionPosition;

                                // Reads the position again after x was set, then sets y.
                                directionPosition = CharacterDirectionView.transform.position;
                                directionPosition.y = MoveTargetY;
                                // Writes the y change back.
                                CharacterDirectionView.transform.position = directionPosition;
                            }

                            // An empty cell leaves ClickTargetCheckInt with its previous value; a
                            // filled one must parse as an integer.
                            if (StageTileCharArray[MoveTargetX, MoveTargetY] != null)
                                ClickTargetCheckInt = int.Parse(StageTileCharArray[MoveTargetX, MoveTargetY]);

                            // Turns a cell into a flat index whose rows count from the top. With
                            // tileMaxX 10 and tileMaxY 8, cell (3,2) gives (8-2-1)*10+3 = 53.
                            tileSet = ((tileMaxY - MoveTargetY - 1) * tileMaxX) + MoveTargetX;

                            //이동한 타일이 통로일때 - 2014년 9월 25일
                            if (StageTileSetArray[tileSet] == 1 || StageTileSetArray[tileSet] == 5 || StageTileSetArray[tileSet] >= 10 && StageTileSetArray[tileSet] <= 13)
                            {
                                SelectCursorCenter(MoveTargetX, MoveTargetY);

                                // The guide cursor and the direction center follow the
                                // destination.
                                guideClickX = MoveTargetX; guideClickY = MoveTargetY;
                                // Records the destination as the direction center.
                                DirectionCenterX = MoveTargetX; DirectionCenterY = MoveTargetY;


                                CharacterDummyCenter(MoveTargetX, MoveTargetY);
                            }

                            //이동한 타일 배경이 시작 지점일떄 & 이동 X 값과 Y값이 처음과 동일할 때 - 2014년 9월 25일
                            if (StageTileSetArray[tileSet] == 2 && ClickX == MoveTargetX && ClickY == MoveTargetY)
                            {
                                // Code 2 moves them only when the destination equals
                                // ClickX/ClickY, the cell where the unit was selected. This case
                                // cannot overlap with the one above, so at most one of the two
                                // runs.
                                SelectCursorCenter(MoveTargetX, MoveTargetY);

                                // Same updates as the first case.
                                guideClickX = MoveTargetX; guideClickY = MoveTargetY;
                                // Records the destination as the direction center.
                                DirectionCenterX = MoveTargetX; DirectionCenterY = MoveTargetY;


                                CharacterDummyCenter(MoveTargetX, MoveTargetY);
                            }
                        }

                        else StaticFunction.ButtonClickSound(StaticSoundData.SelectCharacter);

                        // Ends move mode.
                        break;
                    }
                #endregion
            }

           #region 찌꺼기 Memory Delet

            // Frees loaded assets that nothing references any more, including unused prefab data
            // after a message canvas is created. It runs once per tap that passed the tag filter,
            // whatever the mode.
            Resources.UnloadUnusedAssets();

            #endregion

        }

    }
}
