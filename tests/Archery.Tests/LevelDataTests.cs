using UnityEngine;
using Xunit;

// The level tables in Resources/GameDataXML, read through XMLParser by GameDate.
public class LevelDataTests
{
	[Fact]
	public void ResetLevelDataReadsTheVenuesRowFromTheXmlTables()
	{
		// A session first: it keeps the game's statics as they start, and puts them back for the next.
		using var s = new Session();
		GameDate.showWhichScene = 1;
		GameDate.whichLevel = 2;
		GameDate.resetLevelData();
		// Row 2 of GameDate.insertScene_02LevelData and insertModelPos_02LevelData.
		Assert.Equal(new[] { 2, 45, 2, 0, 4, 0, 140, 20, 15 }, GameDate.currenLevelData);
		Assert.Equal(new Vector3(0.5f, 1.56f, 12f), GameDate.currentLevel_ModelPos);
	}
}
