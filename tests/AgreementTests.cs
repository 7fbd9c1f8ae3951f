using UnityEngine;
using Xunit;

public class AgreementTests
{
	[Fact]
	public void AgreeLoadsTheStartMenu()
	{
		// Scene "0" is the agreement screen; agreeing leads to StartMenu.
		Play.Start("0");
		Play.Do("click I agree");
		Assert.Equal("StartMenu", Application.loadedLevelName);
		Assert.Empty(Engine.errors);
	}
}
