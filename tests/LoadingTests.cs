/*
 * A first boot reaches MainMenu within a tenth of a second and writes its start keys; the -1
 * defaults prove each 0 was written.
 */
using UnityEngine;
using Xunit;

public class LoadingTests
{
	[Fact]
	public void BootWritesTheStartKeysAndLoadsTheMainMenu()
	{
		Play.Run("wait 0.1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("ShowGarage"));
		Assert.Equal(0, PlayerPrefs.GetInt("Banner", -1));
		Assert.Equal(0, PlayerPrefs.GetInt("Snow", -1));
	}
}
