using UnityEngine;
using System;
using Excellent; //엑셀4.6.3
using System.IO; // 파일에 접근하기 위해

public class ToolBox_Script : MonoBehaviour 
{
	// FixImageScale 사용 시, imageInputRect에 들어갈 값
	// x, y, width, height순서대로
	static public float[] ImageInputRectXYWH = {1200, 675, 1.0f, 0.0f};
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	static public int print_int(int index)
	{
		MonoBehaviour.print("Print Int : "+index);
		return index;
	}
		
	static public string print_string(string index)
	{
		MonoBehaviour.print("Print String : "+index);
		return index;
	}
	
	
	static public int Random_Method(int seed, int first_Value, int second_Value, int third_Value, int forth_Value)
	{
		
		int Unique_Random = new System.Random(seed).Next();
		
		
		int result_Random1 = first_Value + (  (int) ((Unique_Random * (long) second_Value) / ((long) int.MaxValue + 1))  );
		
		int result_Random2 = third_Value + (  (int) ((Unique_Random * (long) forth_Value) / ((long) int.MaxValue + 1))  );
		
	
		return result_Random1 + result_Random2;
	}
	
	static public string[,] CSV_Load(string path_TextData_FolderName , string Input_FileName , string SplitStr)
	{	
		string FileName_DataPosition = Application.dataPath;
		#if UNITY_ANDROID
		FileName_DataPosition = Application.persistentDataPath;
		#endif
		#if UNITY_EDITOR
		FileName_DataPosition = Application.persistentDataPath;
		#endif
		ExcelWorkbook workbook = new ExcelWorkbook(FileName_DataPosition + "/" + path_TextData_FolderName + "/" + Input_FileName+".csv"); //엑셀 파일 경로 
		ExcelWorksheet Sheet_I = workbook["Sheet1"]; // 해당 엑셀 파일에 시트 이름 
		ExcelCellRange Cel = Sheet_I.Cells[Sheet_I.Dimension.LastRowIndex, Sheet_I.Dimension.LastColumnIndex];// 행 열 수 
			
		int Row = 0;
		int Col = 0;
		
		Col = Cel.LastColumnIndex;
		Row = Cel.LastRowIndex;
		
		
		string[ , ] Save_Data;	
		Save_Data = new string[Col, Row];
		string Setting2;
		Setting2 = What_is_SplitSetting(SplitStr);
		
		for(int i = 1 ; i <= Row ; i++)
		{		
			for(int j = 1 ; j <= Col; j++)
			{
					Save_Data[j-1, i-1] = Sheet_I.Cells[i, j].Text+""+Setting2;
			}
		}
		return Save_Data;
	}

	static public string[] CSV_Load_ArrayChange(string path_TextData_FolderName, string FileName, string SplitSetting_String)
	{	
		string[,]  start_Array = new string[CSV_Load(path_TextData_FolderName, FileName, "_").GetLength(0), CSV_Load(path_TextData_FolderName, FileName, "_").GetLength(1)];
		start_Array = CSV_Load(path_TextData_FolderName, FileName, "_");
		
		print_int(start_Array.GetLength(0)); // Col가 출력되어야 함.
		print_int(start_Array.GetLength(1)); // Row가 출력되어야 함.
		
		string[ ] return_Array = new string[start_Array.GetLength(0) * start_Array.GetLength(1)];
		
		for(int j_1 = 0; j_1 < start_Array.GetLength(1); j_1++)  // Col이 Row보다 항상 작다고 전제
		{
			for(int i_1 = 0; i_1 < start_Array.GetLength(0); i_1++)
			{				
				return_Array[start_Array.GetLength(0)*j_1 + i_1] = start_Array[i_1, j_1];
			}
		}
		
		return return_Array;
		
	}
	
	
	static public string StringEvery(string input_String, int index, string split_String)
	{
	    string[] List = input_String.Split(new string[] { split_String }, StringSplitOptions.None);
	    if (List.Length <= index)
		{
	        return null;
	    }
	    else
		{
	        return List[index];
	    }
	}
	
	static public int IndexOf2(string[] Save_Data)
	{
	    int i = 0;
	    foreach (string s in Save_Data)
		{
	        if (int.Parse(s) == 2)
				return i;
	        i++;
	    }
	    return -1;
	}
	public static int SearchIndex(int input_Value, string[] Save_Data)
	{
		return Array.IndexOf(Save_Data, input_Value.ToString());
	}

	public static int GetStringArrayCount(string input_String)
	{
		string[] Save_Array = input_String.Split('_');
		return Save_Array == null ? 0 : Save_Array.Length;
	}

    static public Texture2D FixImageScale(string textureSource, int rectX, int rectY, int rectWidth, int rectHeight)
    {
		Texture2D originalTexture = (Texture2D)Resources.Load(textureSource, typeof(Texture2D));

		int imageWidth = originalTexture.width;
		int imageHeight = originalTexture.height;
		
		Color32 resetColor = new Color32(255, 255, 255, 0);
		Color32[] resetColorArray = new Color32[imageWidth * imageHeight];
		
		Color32[] originalColorArray = new Color32[imageWidth * imageHeight];
		originalColorArray = originalTexture.GetPixels32();
		
		for (int i=0; i < imageWidth * imageHeight; i++)
		{
			if (originalColorArray[i].a == 0)
			{
				originalColorArray[i] = resetColor;
			}
		}
		
		Texture2D newTexture = new Texture2D(imageWidth, imageHeight, TextureFormat.ARGB32, false);
		Color32[] copyColorArray = new Color32[imageWidth * imageHeight];
		for (int i=0; i < imageHeight; i++)
		{
			for (int j=0; j < imageWidth; j++)
			{
				if (j >= (rectX + (imageHeight - i)) && j < (rectX + (imageHeight - i) + rectWidth) &&
					i >= (rectY + ((imageWidth - j) * rectHeight) / rectWidth) &&
					i < (rectY + ((imageWidth - j) * rectHeight) / rectWidth + rectHeight))
				{
					copyColorArray[i * imageWidth + j] = originalColorArray[i * imageWidth + j];
				}
				else
				{
					copyColorArray[i * imageWidth + j] = resetColor;
				}
			}
		}
		newTexture.SetPixels32(copyColorArray);
		newTexture.Apply();
        return newTexture;
    }
	
	
	static public string What_is_SplitSetting(string split_Str)
	{
		string Setting_1;
		if(split_Str == "," )
		{
			Setting_1 = ",";
			return Setting_1;
		}
		
		if(split_Str == "_" )
		{
			Setting_1 = "_";
			return Setting_1;
		}
		
		Setting_1 = "_";
		return Setting_1;
	}
	
	
	
}
