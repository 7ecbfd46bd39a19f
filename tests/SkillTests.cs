// The commander's skills in battle, touched on the skill buttons.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SkillTests
{
	static bool RunUntil(Func<bool> done, float seconds)
	{
		// Steps of 0.02 s; it returns whether done holds after the last step.
		for (float t = 0f; t < seconds && !done(); t += 0.02f) Engine.Step();
		return done();
	}

	/// <summary>
	/// Distinct counts an object only once when a pool lists it more than once.
	/// </summary>
	static List<Objects> Active(string pool) { return Manager_Instance.Instance.GetList(pool).Distinct().Where(o => o.gameObject.activeSelf).ToList(); }

	static GameObject CoolTimeLabel(string button) { return GameObject.Find("Skills").transform.Find(button + "/CoolTimeLabel").gameObject; }

	[Fact]
	public void EachSkillActsAndItsCoolTimeBlocksASecondTouchUntilItEnds()
	{
		Start.Game(Start.NewPrefsFolder());
		Manager_PlayerPrefs save = Manager_PlayerPrefs.Instance;
		save.IsPrologWatch = true;
		save.IsBossProlog = true;
		// The commander has four skills at tier 1 and an empty fifth slot, so only four skill
		// buttons exist.
		save.CommanderSet("Item_Pt_Cd00002", null, 0, "Skill_00001", 1, "Skill_00002", 1, "Skill_00003", 1, "Skill_00022", 1, null, 1, "N/A");
		save.NowTankInfo().EquitCommander = save.CommanderItem.First(c => c.Value.name == "Item_Pt_Cd00002").Key;
		Program.Command("touch", "PlayButton");
		Engine.Run(3f);
		Tank_Player tank = Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>();
		Assert.False(Program.Command("touch", "SkillButton5"));   // no fifth skill, no button

		// Skill_00001 tier 1: 3 shells fall ahead of the tank; 20 s cool time, a second touch does nothing
		Program.Command("touch", "SkillButton1");
		List<Objects> shells = Active("Cannon").Where(c => c.GetComponent<Cannon>().IsShake).ToList();
		Assert.Equal(3, shells.Count);
		Assert.Equal("19.8", CoolTimeLabel("SkillButton1").GetComponent<UILabel>().text);
		Program.Command("touch", "SkillButton1");
		// A touch during cool time must add no shells.
		Assert.Equal(3, Active("Cannon").Count(c => c.GetComponent<Cannon>().IsShake));
		Assert.True(RunUntil(() => shells.All(s => !s.gameObject.activeSelf), 3f));
		Assert.All(shells, s => Assert.InRange(s.transform.position.z, 9f, 21f));   // burst on the ground in the enemies' path

		// Skill_00002: the bomber flies its run over the enemies and bombs them, not the tank
		Program.Command("touch", "SkillButton2");
		Plain_B19 bomber = (Plain_B19)Active("Bommer").Single();
		Assert.True(RunUntil(() => Active("Bome").Any(), 3f));
		Assert.True(RunUntil(() => !bomber.gameObject.activeSelf, 5f));
		Assert.True(bomber.transform.position.z > 35f);
		Assert.Equal(1000f, bomber.UnitInfo.HP);   // its bombs fell clear of it
		Assert.True(tank.UnitInfo.IsLive);

		// Skill_00003 and Skill_00022: 2 rangers, then 2 shermans, come up behind the tank, advance and fight
		Program.Command("touch", "SkillButton3");
		Program.Command("touch", "SkillButton4");
		List<Unit> allies = Active("Ally").OfType<Unit>().Where(u => u != tank).ToList();
		Assert.Equal(new[] { "inf_Ranger", "inf_Ranger", "Arm_Sherman", "Arm_Sherman" }, allies.Select(u => u.name));
		// A turret that is not bReadyFire has fired; at least two allies must fire within 10 s.
		Assert.True(RunUntil(() => allies.Count(u => !u.GetComponentInChildren<Turret>().bReadyFire) >= 2, 10f));
		// All allies must move past z 0.
		Assert.True(RunUntil(() => allies.All(u => u.transform.position.z > 0f), 6f));

		// Up to 20 s for the cool time label to hide; after that the skill fires again.
		Assert.True(RunUntil(() => !CoolTimeLabel("SkillButton1").activeSelf, 20f));
		Program.Command("touch", "SkillButton1");
		Assert.Equal(3, Active("Cannon").Count(c => c.GetComponent<Cannon>().IsShake));
		Assert.True(tank.UnitInfo.IsLive);
	}
}
