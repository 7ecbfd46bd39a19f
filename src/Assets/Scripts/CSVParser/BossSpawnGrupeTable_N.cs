using UnityEngine;

// >> 보스가 부르는 지원 웨이브 테이블 : SpawnGroupN_TB 와 같은 열, 같은 파서
public class CSVParser_BossSpawnGrupeN_TB : CSVParser_SpawnGrupeN_TB
{
	public CSVParser_BossSpawnGrupeN_TB(string fileName) : base(fileName)
	{
	}
}
