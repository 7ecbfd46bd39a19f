using UnityEngine;

// >> 보스가 부르는 지원 웨이브 테이블 : SpawnGroupH_TB 와 같은 열, 같은 파서
public class CSVParser_BossSpawnGrupeH_TB : CSVParser_SpawnGrupeH_TB
{
	public CSVParser_BossSpawnGrupeH_TB(string fileName) : base(fileName)
	{
	}
}
