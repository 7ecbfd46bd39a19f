// Rules carried by the game's own core classes: CSV loading, save-data DES, SecureInt, JSON packets.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class CoreRulesTests
{
	/// <summary>
	/// RowParser keeps every row that Parse receives, in order. Its VarifyKey turns away any row
	/// whose key is "skip", so the test can see whether LoadFile checks the key before it calls
	/// Parse.
	/// </summary>
	class RowParser : CSVParser
	{
		public List<string[]> Rows = new List<string[]>();
		public override void Load() { }
		public override bool VarifyKey(string keyValue) { return keyValue != "skip"; }
		public override void Parse(string[] inputData) { Rows.Add(inputData); }
	}

	[Fact]
	public void CsvSkipsHeaderAndBlankLinesAndParsesEachRowOnce()
	{
		// The GUID gives each run its own file name. LoadFile gets only that name, without
		// extension, and the test writes name.csv into a Resources folder under the test binary's
		// directory.
		string name = "CoreRulesTest_" + Guid.NewGuid().ToString("N");
		string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
		Directory.CreateDirectory(dir);
		string file = Path.Combine(dir, name + ".csv");
		// The text holds a header, rows A and B, a row keyed "skip", a blank line in the middle
		// and blank lines at the end, all with CRLF endings. Only A and B are expected back, so
		// the header, the blank lines and the refused row must all be dropped.
		File.WriteAllText(file, "Id,Name,Tier\r\nA,alpha,1\r\n\r\nskip,x,0\r\nB,beta,2\r\n\r\n");
		RowParser parser = new GameObject("csv").AddComponent<RowParser>();

		parser.LoadFile(name);
		// The file is deleted before the asserts run, so a failed assertion does not leave it
		// behind.
		File.Delete(file);

		Assert.Equal(2, parser.Rows.Count);
		Assert.Equal(new[] { "A", "alpha", "1" }, parser.Rows[0]);
		Assert.Equal(new[] { "B", "beta", "2" }, parser.Rows[1]);
	}

	[Fact]
	public void DesRoundTripsAndIsDeterministic()
	{
		// Encrypting the same text twice with the save's key must give the same cipher text, and
		// decrypting must give the text back. An empty cipher text must decrypt to an empty
		// string.
		string cipher = cSecurityManager.DES.Encrypt(PlayerData.SecurityKey, "NowStage");

		Assert.NotEqual("NowStage", cipher);
		Assert.Equal(cipher, cSecurityManager.DES.Encrypt(PlayerData.SecurityKey, "NowStage"));
		Assert.Equal("NowStage", cSecurityManager.DES.Decrypt(PlayerData.SecurityKey, cipher));
		Assert.Equal("", cSecurityManager.DES.Decrypt(PlayerData.SecurityKey, ""));
	}

	[Fact]
	public void SecureIntConvertsBothWays()
	{
		// SecureInt converts from int and back without a cast. A negative value prints as the
		// plain number, and a default instance reads as 0.
		SecureInt value = 1234;
		int back = value;
		Assert.Equal(1234, back);
		Assert.Equal("-7", ((SecureInt)(-7)).ToString());
		Assert.Equal(0, (int)default(SecureInt));
	}

	[Fact]
	public void JsonCarriesARankingResponseThroughText()
	{
		ResponseRankingInsert res = new ResponseRankingInsert();
		res.Result = ResultType.REUSLT_SUCCESS;
		res.Ranking = 42;

		// The response goes to JSON text and back through cJsonFX, so both fields must survive the
		// text form.
		ResponseRankingInsert back = cJsonFX._DeSerialize<ResponseRankingInsert>(cJsonFX._Serialize(res));

		Assert.Equal(ResultType.REUSLT_SUCCESS, back.Result);
		Assert.Equal(42, back.Ranking);
	}
}
