// Music and the camera.
using UnityEngine;
using Xunit;

public class MusicTests : GameTest
{
	/// <summary>
	/// Loads the scene and returns the AudioSource on the same object as the T found there.
	/// </summary>
	static AudioSource Music<T>(string scene) where T : MonoBehaviour
	{
		return Load<T>(scene).GetComponent<AudioSource>();
	}

	[Fact]
	public void TitleAndMapCamerasLoopTheirMusic()
	{
		AudioSource title = Music<cameraDiagScript>("title");
		Assert.Equal(("Main theme", true, true, 0.3f), (title.clip.name, title.loop, title.isPlaying, title.volume));
		AudioSource map = Music<cameraMapScript>("map");
		Assert.Equal(("Travel", true, true), (map.clip.name, map.loop, map.isPlaying));
	}

	[Theory]
	[InlineData(4, "Island theme")]
	[InlineData(5, "Island Theme 2")]
	[InlineData(8, "Boss Fight(fixed)")]
	public void IslandCameraPlaysTheIslandThemeAndFollowsThePlayer(int level, string theme)
	{
		charScript player = Island(level);
		cameraScript camera = Find<cameraScript>();
		AudioSource music = camera.GetComponent<AudioSource>();
		Assert.Equal((theme, true), (music.clip.name, music.loop));
		// The camera is first moved away from the player so the ten steps right show it catching
		// up in x and y while keeping its own z of -10.
		camera.transform.position = new Vector3(0, 0, -10);
		Key("right", 10);
		Assert.Equal(player.transform.position.x, camera.transform.position.x);
		Assert.Equal(player.transform.position.y, camera.transform.position.y);
		Assert.Equal(-10, camera.transform.position.z);
	}
}
