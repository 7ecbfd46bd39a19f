using UnityEngine;

public abstract class CSVParser : MonoBehaviour
{
	// >> 모든 CSV 테이블 파서의 기반 클래스
	// >> 첫 줄(헤더)과 빈 줄은 건너뛰고, 한 줄마다 Parse를 한 번 부른다.

	public abstract void Load();

	public abstract bool VarifyKey(string keyValue);

	public abstract void Parse(string[] inputData);

	public void LoadFile(string fileName)
	{
		TextAsset textAsset = Resources.Load(fileName) as TextAsset;

		if(textAsset == null)
		{
			Debug.LogError("CSV file not found : " + fileName);
			return;
		}

		string[] lines = textAsset.text.Split('\n');

		for(int i = 1; i < lines.Length; i++)
		{
			string line = lines[i].Replace("\r", "");

			if(line.Trim().Length == 0)
				continue;

			string[] cells = line.Split(',');

			if(VarifyKey(cells[0]) == false)
				continue;

			Parse(cells);
		}
	}
}
