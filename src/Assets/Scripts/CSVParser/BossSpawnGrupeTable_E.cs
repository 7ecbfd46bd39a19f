using UnityEngine;

// >> 보스가 부르는 지원 웨이브 테이블 : SpawnGroupE_TB 와 같은 열, 같은 파서
public class CSVParser_BossSpawnGrupeE_TB : CSVParser_SpawnGrupeE_TB
{
	public CSVParser_BossSpawnGrupeE_TB(string fileName) : base(fileName)
	{
	}
}
