// Job 1, its data half: every table Manager_CSV loads at the start is found and parsed.
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DataTests
{
	[Fact]
	public void ManagerCsvLoadsEveryTable()
	{
		StringWriter log = new StringWriter();
		System.Console.SetOut(log);
		Manager_CSV tables = new GameObject("_CSVManager").AddComponent<Manager_CSV>();
		System.Console.SetOut(new StreamWriter(System.Console.OpenStandardOutput()) { AutoFlush = true });

		foreach (System.Reflection.FieldInfo field in typeof(Manager_CSV).GetFields().Where(f => typeof(CSVParser).IsAssignableFrom(f.FieldType)))
		{
			object parser = field.GetValue(tables);
			IDictionary rows = (IDictionary)parser.GetType().GetField("_DataMap").GetValue(parser);
			Assert.True(rows != null && rows.Count > 0, field.Name + " loaded no row");
		}
		Assert.DoesNotContain("Exception", log.ToString());
		Assert.DoesNotContain("not found", log.ToString());
	}
}
