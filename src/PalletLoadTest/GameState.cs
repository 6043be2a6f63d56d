/// <summary>
/// Lists the game's states; each value follows declaration order, so reordering members changes
/// their integers.
/// </summary>
internal enum GameState
{
	GSIntro,			//0
	GSControl,			//1
	GSMenu,				//2
	GSShop,				//3
	GSLevelSelect,		//4
	GSHelp,				//5
	GSOptions,			//6
	GSLoad,				//7
	GSStart,			//8
	GSPlay,				//9
	GSFinish			//10
}
