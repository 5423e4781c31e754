using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class GifTests
{
	[Fact]
	public void FramesRecordedOnTheCameraExportToAGifOfThatManyFramesThatPlaysAndUploadsInError()
	{
		GameHost.StartGame();
		// A recorder on the camera, 10 by 8 pixels at 10 frames a second, records one second.
		var recorder = Camera.main.gameObject.AddComponent<EasyMobile.Recorder>();
		recorder.Setup(false, 10, 8, 10, 3f);
		recorder.Record();
		Engine.Run(1);
		RenderTextureSet clip = recorder.Stop();
		Assert.Equal(10, clip.Textures.Length);

		string done = null; float lastProgress = -1;
		EasyMobile.GifExporter.ExportGif(clip, "recorded", 100, System.Threading.ThreadPriority.Normal,
			(c, p) => lastProgress = p, (c, path) => done = path);
		// The encoder works on a thread of its own: each frame leaves it a moment of real time.
		GameHost.RunUntil(() => { Thread.Sleep(1); return done != null; });

		Assert.Equal(Path.Combine(Application.persistentDataPath, "recorded.gif"), done);
		Assert.True(lastProgress >= 0.5f);
		byte[] gif = File.ReadAllBytes(done);
		Assert.Equal("GIF89a", System.Text.Encoding.ASCII.GetString(gif, 0, 6));
		Assert.Equal(10, gif[6] | gif[7] << 8);
		Assert.Equal(8, gif[8] | gif[9] << 8);

		// Walk the blocks: one image a frame, each shown 10 hundredths of a second.
		int pos = 13, frames = 0, delay = -1;
		if ((gif[10] & 0x80) != 0) pos += 3 << ((gif[10] & 7) + 1);
		while (gif[pos] != 0x3B)
		{
			if (gif[pos] == 0x21)
			{
				if (gif[pos + 1] == 0xF9) delay = gif[pos + 4] | gif[pos + 5] << 8;
				pos += 2;
			}
			else
			{
				Assert.Equal(0x2C, gif[pos]);
				frames++;
				int packed = gif[pos + 9];
				pos += 10;
				if ((packed & 0x80) != 0) pos += 3 << ((packed & 7) + 1);
				pos++;
			}
			while (gif[pos] != 0) pos += gif[pos] + 1;
			pos++;
		}
		Assert.Equal(clip.Textures.Length, frames);
		Assert.Equal(10, delay);

		// A UI player steps through the clip's frames at its 10 frames a second.
		var player = new GameObject("Player", typeof(RectTransform), typeof(UnityEngine.UI.RawImage)).AddComponent<EasyMobile.ClipPlayerUI>();
		EasyMobile.GifExporter.PlayClip(player, clip, 0, false);
		var image = player.GetComponent<UnityEngine.UI.RawImage>();
		Engine.Run(0.05);
		Assert.Same(clip.Textures[0], image.texture);
		Engine.Run(0.1);
		Assert.Same(clip.Textures[1], image.texture);

		// With no network here, the upload of the written GIF ends in its error callback.
		string error = null;
		EasyMobile.Giphy.Upload(new LoginSession { UserId = done }, null, null, e => error = e);
		GameHost.RunUntil(() => { Thread.Sleep(1); return error != null; });
		Assert.False(string.IsNullOrEmpty(error));
	}
}
