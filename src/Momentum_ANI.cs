/*
 * Shows four score texts briefly and then removes them: Start records a deadline one second ahead
 * and caps their best-fit size at 64 times the screen-height ratio, and Update destroys the
 * GameObject once that time passes.
 */
using System;
using Object = UnityEngine.Object;
using UnityEngine;
using UnityEngine.UI;
[Serializable]
public class Momentum_ANI : MonoBehaviour
{
/// <summary>
/// Deadline in Time.time seconds.
/// </summary>
private float erase_time;
public Text L_Score_Plus;
public Text R_Score_Plus;
public Text L_Score_Minus;
public Text R_Score_Minus;
public virtual void Awake()
{}
public virtual void Start()
{erase_time = Time.time + 1;
L_Score_Plus.resizeTextMaxSize = (int) (64 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
R_Score_Plus.resizeTextMaxSize = (int) (64 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
L_Score_Minus.resizeTextMaxSize = (int) (64 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
R_Score_Minus.resizeTextMaxSize = (int) (64 * (StaticData.Screen_H / StaticData.Text_Size_Scrren));
}
public virtual void Update()
{
if (!(erase_time >= Time.time))
{
Object.Destroy(gameObject);
}
}
public virtual void Main()
{}
public Momentum_ANI()
{}
}
