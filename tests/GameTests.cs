using System;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {
	const string play = "click Start Game;wait 1;type Ann;click Play;wait 1;";

	static string[] Run(string commands){
		var game = Process.Start(new ProcessStartInfo("dotnet", "Example.dll") { RedirectStandardInput = true, RedirectStandardOutput = true });
		game.StandardInput.Write(commands.Replace(';', '\n'));
		game.StandardInput.Close();
		return game.StandardOutput.ReadToEnd().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void MenuOpensNameEntryOrExits(){
		Assert.Equal("<> | [Play]", Run("click Start Game;wait 1")[^1]);
		Assert.Equal(new[] { "[Start Game] | [Exit]" }, Run("click Exit;wait 1"));
	}

	[Fact]
	public void PlayShowsTheNameAndStartsLevelOne(){
		var screen = Run(play)[^1];
		Assert.All(new[] { "Player's Name: Ann", "Level: 1", "Health: 100", "skybox 1" }, s => Assert.Contains(s, screen));
	}

	[Fact]
	public void SpaceFiresALaser(){
		var output = Run(play + "press");
		Assert.Contains("sound: laser", output);
		Assert.Contains("Shots Fired: 1", output[^1]);
	}

	[Fact]
	public void ALaserThatReachesAnAlienScores(){
		var output = Run(play + "press;wait 100");
		Assert.Contains("sound: explosion", output);
		Assert.All(new[] { "Shots Hit: 1", "Total Score: 1", "Level Score: 1" }, s => Assert.Contains(s, output[^1]));
	}

	[Fact]
	public void ALaserThatLeavesTheScreenIsMissed(){
		var screen = Run(play + "hold -1;wait 80;hold 0;press;wait 120")[^1];
		Assert.Contains("Shots Hit: 0", screen);
		Assert.Contains("Shots Missed: 1", screen);
	}

	[Fact]
	public void AlienFireWearsTheShipDownToTheScoreScreen(){
		var output = Run(play + "wait 3000;" + string.Concat(Enumerable.Repeat("wait 10;", 4000)));
		Assert.DoesNotContain("Health: 100", output[^4001]);
		Assert.DoesNotContain(output, s => s.Contains("Level: 2"));
		Assert.StartsWith("Score : 0", output[^1]);
	}

	[Fact]
	public void ClearingThreeSwarmsEndsOnTheScore(){
		var output = Run(play + string.Concat(Enumerable.Repeat("press;wait 10;", 150)));
		Assert.Contains(output, s => s.Contains("Level: 2") && s.Contains("Level Score: 0") && s.Contains("skybox 2"));
		Assert.StartsWith("Score : 45", output[^1]);
	}

	[Fact]
	public void BordersWrapAndHoldTheShipInside(){
		Engine.scenes = Program.Build;
		Engine.Load(2);
		Engine.Frame();
		var t = new Transform { position = new Vector3(-17, 13, 0) };
		BordersCalculator.EnableBorders(t);
		Assert.Equal(new Vector3(16, -12, 0), t.position);
		t.position = new Vector3(17, -13, 0);
		BordersCalculator.EnableBorders(t);
		Assert.Equal(new Vector3(-16, 12, 0), t.position);
		t.position = new Vector3(3, 4, 0);
		BordersCalculator.EnableBorders(t);
		Assert.Equal(new Vector3(3, 4, 0), t.position);
		Input.horizontal = 1;
		for (var i = 0; i < 100; i++) {
			Engine.Frame();
		}
		Assert.InRange(GameObject.FindGameObjectWithTag("Player").transform.position.x, 15f, 15.21f);
	}
}
