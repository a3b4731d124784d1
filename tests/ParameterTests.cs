/*
 * Exercises the table store and the table readers together. Each test rebuilds the update folder
 * through Store, then reads through the Parameter classes and checks rows and lookups. A download
 * is JSON text whose one field, named after the table, holds an array: the first row is the column
 * names and the rest are records. All tests share the one folder on disk and any cached tables, so
 * parallel test runs are turned off for the whole assembly.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ParameterTests
{
	/// <summary>
	/// Rows are joined unchanged, so each must already be JSON; Table("M_level", "[1]") gives
	/// {"M_level":[[1]]}.
	/// </summary>
	static string Table(string name, params string[] rows)
	{
		return "{\"" + name + "\":[" + string.Join(",", rows) + "]}";
	}

	/// <summary>
	/// A download whose rows hold the column names themselves, so each field shows the column it read.
	/// </summary>
	static string SelfNamed(string name, string[] columns)
	{
		// The same row is repeated three times: the first copy acts as the header and the other
		// two as records. That is why each table then holds two rows.
		string row = "[\"" + string.Join("\",\"", columns) + "\"]";
		return Table(name, row, row, row);
	}

	/// <summary>
	/// Replaces the update folder with the given downloads and merges them, as the game does.
	/// </summary>
	static bool Store(params (string name, string text)[] tables)
	{
		// Follows the same steps as the example program and returns SaveAll's result for the tests
		// to check.
		if (ParameterUpdateManager.IsExistsUpdateDirectory())
		{
			ParameterUpdateManager.DeleteUpdateDirectory();
		}
		ParameterUpdateManager.CreateUpdateDirectory();
		foreach (var table in tables)
		{
			ParameterUpdateManager.SaveLocalTable(table.name, table.text);
		}
		return ParameterUpdateManager.SaveAll();
	}

	/// <summary>
	/// Level 1 spans exp 0 to 99 and level 2 spans 200 to 299, leaving 100 to 199 uncovered;
	/// LevelByExpIsNullInAGap relies on that gap.
	/// </summary>
	static readonly string Levels = Table("M_level", "[\"level\",\"start_exp\",\"end_exp\"]", "[1,0,99]", "[2,200,299]");

	/// <summary>
	/// Heroine 1 has skill_level_id 100 and heroine 2 has 200; SkillLevelsOfAHeroineAndByExp uses
	/// these.
	/// </summary>
	static readonly string Heroines = Table("M_heroine", "[\"heroine_id\",\"skill_level_id\"]", "[1,100]", "[2,200]");

	/// <summary>
	/// Nine table names, one for each ParameterM class read in AbsentColumnGivesZero and
	/// AssertEachTableIsEmpty.
	/// </summary>
	static readonly string[] Names = { "M_heroine", "M_heroine_level", "M_level", "M_mission", "M_mission_bingo", "M_mission_bingo_sheet", "M_mission_type", "M_panel", "M_skill_level" };

	static string TableTxt()
	{
		return File.ReadAllText(ParameterUpdateManager.PATH + "/table.txt");
	}

	[Fact]
	public void StoredTableLandsInTheUpdateFolder()
	{
		// Store with no tables leaves a clean folder, which is then deleted to show that
		// SaveLocalTable returns false while the folder is missing.
		Store();
		ParameterUpdateManager.DeleteUpdateDirectory();
		Assert.False(ParameterUpdateManager.IsExistsUpdateDirectory());
		Assert.False(ParameterUpdateManager.SaveLocalTable("M_level", Levels));

		ParameterUpdateManager.CreateUpdateDirectory();
		Assert.True(ParameterUpdateManager.IsExistsUpdateDirectory());
		Assert.True(ParameterUpdateManager.SaveLocalTable("M_level", Levels));
		// The stored text lands unchanged in table/<name> under PATH.
		Assert.Equal(Levels, File.ReadAllText(ParameterUpdateManager.PATH + "/table/M_level"));
	}

	[Fact]
	public void StoredTableReadsAsTextAndAsItsField()
	{
		Store(("M_level", Levels));
		Assert.Equal(Levels, ParameterUpdateManager.GetTextObj("M_level"));
		// GetJsonObj returns the array under the field named after the table: one header row plus
		// two records gives a Count of 3.
		Assert.Equal(3, ParameterUpdateManager.GetJsonObj("M_level").Count);
	}

	[Fact]
	public void GetJsonObjIsNullForMissingFileOrField()
	{
		// The file M_level holds only a field named M_other, and M_mission has no file at all;
		// both reads come back null.
		Store(("M_level", Table("M_other", "[]")));
		Assert.Null(ParameterUpdateManager.GetJsonObj("M_level"));
		Assert.Null(ParameterUpdateManager.GetJsonObj("M_mission"));
	}

	[Fact]
	public void SaveAllMergesFilesAndDropsCachedTables()
	{
		Store(("M_level", Levels));
		// The first read gives 2 rows. The second Store rewrites M_level with 3 records, and the
		// read after SaveAll gives 3, so no stale cached copy survives.
		Assert.Equal(2, ParameterM_level.Get().Length);

		string more = Table("M_level", "[\"level\"]", "[1]", "[2]", "[3]");
		Assert.True(Store(("M_level", more), ("M_heroine", Heroines)));
		// table.txt is a JSON array of the stored texts. The order of the files is not fixed, so
		// both orders are accepted.
		Assert.Contains(TableTxt(), new[] { "[" + more + "," + Heroines + "]", "[" + Heroines + "," + more + "]" });
		Assert.Equal(3, ParameterM_level.Get().Length);
	}

	[Fact]
	public void SaveAllDropsCachedPanels()
	{
		Store(("M_panel", Table("M_panel", "[\"panel_id\"]", "[1]")));
		Assert.Single(ParameterM_panel.Get());
		Store(("M_panel", Table("M_panel", "[\"panel_id\"]", "[1]", "[2]")));
		Assert.Equal(2, ParameterM_panel.Get().Length);
	}

	[Fact]
	public void SaveAllOfEmptyFolderWritesEmptyArray()
	{
		// With an empty folder, SaveAll still returns true and writes "[]".
		Assert.True(Store());
		Assert.Equal("[]", TableTxt());
	}

	[Fact]
	public void EachTableLoadsItsDownloadByColumnName()
	{
		string[] heroine = { "heroine_id", "heroine_name", "heroine_category_id", "skill_id", "max_heroine_level", "max_skill_level", "skill_level_id", "list_order" };
		string[] heroineLevel = { "heroine_level", "start_exp", "end_exp" };
		string[] level = { "level", "start_exp", "end_exp" };
		string[] mission = { "mission_id", "mission_name", "mission_type_id", "necessary_count", "icon_id", "text" };
		string[] bingo = { "mission_bingo_id", "mission_bingo_sheet_id", "mission_id", "list_order", "x_pos", "y_pos" };
		string[] sheet = { "mission_bingo_sheet_id", "reward_name_text" };
		string[] panel = { "panel_id", "panel_name", "start_count", "end_count" };
		string[] skillLevel = { "skill_level_id", "skill_level", "start_exp", "end_exp" };
		// M_mission_type is fed the level columns, since its row reads level, start_exp and
		// end_exp.
		Store(("M_heroine", SelfNamed("M_heroine", heroine)),
			("M_heroine_level", SelfNamed("M_heroine_level", heroineLevel)),
			("M_level", SelfNamed("M_level", level)),
			("M_mission", SelfNamed("M_mission", mission)),
			("M_mission_bingo", SelfNamed("M_mission_bingo", bingo)),
			("M_mission_bingo_sheet", SelfNamed("M_mission_bingo_sheet", sheet)),
			("M_mission_type", SelfNamed("M_mission_type", level)),
			("M_panel", SelfNamed("M_panel", panel)),
			("M_skill_level", SelfNamed("M_skill_level", skillLevel)));

		Assert.Equal(2, ParameterM_heroine.Get().Length);
		// Index 1 is the second record. Each field should equal the column name it was filled
		// from, which pins the mapping, for example category from heroine_category_id.
		M_heroine h = ParameterM_heroine.Get()[1];
		Assert.Equal(heroine, new[] { h.id, h.name, h.category, h.skill_id, h.max_level, h.max_skill, h.skill_level_id, h.list_order });
		M_heroine_level hl = ParameterM_heroine_level.Get()[1];
		Assert.Equal(heroineLevel, new[] { hl.level, hl.start_exp, hl.end_exp });
		M_level l = ParameterM_level.Get()[1];
		Assert.Equal(level, new[] { l.level, l.start_exp, l.end_exp });
		M_mission m = ParameterM_mission.Get()[1];
		Assert.Equal(mission, new[] { m.id, m.name, m.type, m.necessary, m.icon_id, m.text });
		M_mission_bingo b = ParameterM_mission_bingo.Get()[1];
		Assert.Equal(bingo, new[] { b.id, b.sheetID, b.missionID, b.order, b.x, b.y });
		M_mission_bingo_sheet s = ParameterM_mission_bingo_sheet.Get()[1];
		Assert.Equal(sheet, new[] { s.id, s.rewardName });
		M_mission_type t = ParameterM_mission_type.Get()[1];
		Assert.Equal(level, new[] { t.level, t.start_exp, t.end_exp });
		M_panel p = ParameterM_panel.Get()[1];
		Assert.Equal(panel, new[] { p.id, p.name, p.start, p.end });
		M_skill_level sl = ParameterM_skill_level.Get()[1];
		Assert.Equal(skillLevel, new[] { sl.id, sl.level, sl.start_exp, sl.end_exp });
	}

	[Fact]
	public void AbsentColumnGivesZero()
	{
		// Every table gets only a column named unknown, so no field finds its column, and each
		// public field is expected to read the string "0".
		Store(Names.Select(name => (name, Table(name, "[\"unknown\"]", "[1]"))).ToArray());
		object[] rows = { ParameterM_heroine.Get()[0], ParameterM_heroine_level.Get()[0], ParameterM_level.Get()[0],
			ParameterM_mission.Get()[0], ParameterM_mission_bingo.Get()[0], ParameterM_mission_bingo_sheet.Get()[0],
			ParameterM_mission_type.Get()[0], ParameterM_panel.Get()[0], ParameterM_skill_level.Get()[0] };
		foreach (object row in rows)
		{
			foreach (FieldInfo field in row.GetType().GetFields())
			{
				Assert.Equal("0", field.GetValue(row));
			}
		}
	}

	[Fact]
	public void WithoutDownloadEachTableIsTheBundledAsset()
	{
		// An empty folder and a download holding only its header row must both leave every table
		// with no records.
		Store();
		AssertEachTableIsEmpty();
		// A download with only its header row holds no records either.
		Store(Names.Select(name => (name, Table(name, "[\"id\"]"))).ToArray());
		AssertEachTableIsEmpty();
	}

	static void AssertEachTableIsEmpty()
	{
		Assert.Empty(ParameterM_heroine.Get());
		Assert.Empty(ParameterM_heroine_level.Get());
		Assert.Empty(ParameterM_level.Get());
		Assert.Empty(ParameterM_mission.Get());
		Assert.Empty(ParameterM_mission_bingo.Get());
		Assert.Empty(ParameterM_mission_bingo_sheet.Get());
		Assert.Empty(ParameterM_mission_type.Get());
		Assert.Empty(ParameterM_panel.Get());
		Assert.Empty(ParameterM_skill_level.Get());
	}

	[Fact]
	public void LocalDebugShowsTheBundledTable()
	{
		Store(("M_level", Levels));
		try
		{
			// IsLocalDebug is static, so finally turns it off even if the assert fails. While it
			// is on, Get ignores the stored download, and afterwards the same call gives its 2
			// rows.
			DummyParameterBase.IsLocalDebug = true;
			Assert.Empty(ParameterM_level.Get());
		}
		finally
		{
			DummyParameterBase.IsLocalDebug = false;
		}
		Assert.Equal(2, ParameterM_level.Get().Length);
	}

	[Fact]
	public void HeroineLevelByExpAndByLevel()
	{
		// Exp 150 lies in 101 to 250, giving level 2. Exp 999 is past the last end_exp and still
		// yields level 2, the last row. GetByLevel(2) finds the row by level, whose start_exp is
		// 101.
		Store(("M_heroine_level", Table("M_heroine_level", "[\"heroine_level\",\"start_exp\",\"end_exp\"]", "[1,0,100]", "[2,101,250]")));
		Assert.Equal("2", ParameterM_heroine_level.Get(150).level);
		Assert.Equal("2", ParameterM_heroine_level.Get(999).level);
		Assert.Equal("101", ParameterM_heroine_level.GetByLevel(2).start_exp);
	}

	[Fact]
	public void LevelByExpIsNullInAGap()
	{
		Store(("M_level", Levels));
		// Exp 50 lies in 0 to 99, giving level 1. Exp 150 falls in the gap, so the result is null
		// here, unlike 999 for heroine levels.
		Assert.Equal("1", ParameterM_level.Get(50).level);
		Assert.Null(ParameterM_level.Get(150));
	}

	[Fact]
	public void MissionById()
	{
		Store(("M_mission", Table("M_mission", "[\"mission_id\",\"mission_name\"]", "[1,\"Clear\"]", "[2,\"Win\"]")));
		// Lookup is by the id string; an id with no row, such as "9", gives null.
		Assert.Equal("Win", ParameterM_mission.Get("2").name);
		Assert.Null(ParameterM_mission.Get("9"));
	}

	[Fact]
	public void SkillLevelsOfAHeroineAndByExp()
	{
		// No heroine_id is 0, so 0 picks the first heroine record, whose skill_level_id is 100.
		// Get(0) then yields levels 1 and 2 and skips the row with id 200. Exp 60 lies in 50 to
		// 99, giving level 2. Exp 5 is below the first start of 10 and exp 500 is above the last
		// end of 99, and these give levels 1 and 2.
		Store(("M_heroine", Heroines), ("M_skill_level", Table("M_skill_level", "[\"skill_level_id\",\"skill_level\",\"start_exp\",\"end_exp\"]",
			"[200,1,0,99]", "[100,1,10,49]", "[100,2,50,99]")));
		Assert.Equal(new[] { "1", "2" }, ParameterM_skill_level.Get(0).Select(row => row.level));
		Assert.Equal("2", ParameterM_skill_level.Get(0, 60).level);
		Assert.Equal("1", ParameterM_skill_level.Get(0, 5).level);
		Assert.Equal("2", ParameterM_skill_level.Get(0, 500).level);
	}
}
