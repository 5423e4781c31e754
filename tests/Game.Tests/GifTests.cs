using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class GifTests
{
	static RenderTexture Frame(int w, int h, Color32 c)
	{
		var tex = new Texture2D(w, h);
		var px = new Color32[w * h];
		for (int i = 0; i < px.Length; i++) px[i] = c;
		tex.SetPixels32(px);
		var rt = new RenderTexture(w, h, 0, RenderTextureFormat.ARGB32);
		Graphics.Blit(tex, rt);
		return rt;
	}

	static void RunUntil(System.Func<bool> done)
	{
		for (int i = 0; i < 200 && !done(); i++) { Engine.Run(0.05); Thread.Sleep(10); }
	}

	[Fact]
	public void ExportedClipIsAGifOfItsThreeFramesAndGiphyUploadEndsInError()
	{
		GameHost.StartGame();
		// The recorder is set up on a camera as a scene would hold it.
		var recorder = new GameObject("Rec").AddComponent<EasyMobile.Recorder>();
		Assert.Equal(320, recorder.Width);

		var colours = new[] { new Color32(255, 0, 0, 255), new Color32(0, 255, 0, 255), new Color32(0, 0, 255, 255) };
		var clip = new RenderTextureSet(8, 6, 10, new[] { Frame(8, 6, colours[0]), Frame(8, 6, colours[1]), Frame(8, 6, colours[2]) });
		string done = null; float lastProgress = -1;
		EasyMobile.GifExporter.ExportGif(clip, "j20clip", 100, System.Threading.ThreadPriority.Normal,
			(c, p) => lastProgress = p, (c, path) => done = path);
		RunUntil(() => done != null);

		Assert.Equal(Path.Combine(Application.persistentDataPath, "j20clip.gif"), done);
		Assert.True(lastProgress >= 0.5f);
		byte[] gif = File.ReadAllBytes(done);
		Assert.Equal("GIF89a", System.Text.Encoding.ASCII.GetString(gif, 0, 6));
		Assert.Equal(8, gif[6] | gif[7] << 8);
		Assert.Equal(6, gif[8] | gif[9] << 8);

		// Walk the blocks: one palette per frame (the global one serves the first).
		var palettes = new List<(int at, int len)>();
		int pos = 13, global = 13;
		if ((gif[10] & 0x80) != 0) pos += 3 << ((gif[10] & 7) + 1);
		int delay = -1;
		while (gif[pos] != 0x3B)
		{
			if (gif[pos] == 0x21)
			{
				if (gif[pos + 1] == 0xF9) delay = gif[pos + 4] | gif[pos + 5] << 8;
				pos += 2;
				while (gif[pos] != 0) pos += gif[pos] + 1;
				pos++;
			}
			else
			{
				Assert.Equal(0x2C, gif[pos]);
				int packed = gif[pos + 9];
				pos += 10;
				if ((packed & 0x80) != 0) { int len = 3 << ((packed & 7) + 1); palettes.Add((pos, len)); pos += len; }
				else palettes.Add((global, 3 << ((gif[10] & 7) + 1)));
				pos++;
				while (gif[pos] != 0) pos += gif[pos] + 1;
				pos++;
			}
		}
		Assert.Equal(3, palettes.Count);
		Assert.Equal(10, delay);
		for (int f = 0; f < 3; f++)
		{
			bool found = false;
			for (int k = palettes[f].at; k < palettes[f].at + palettes[f].len; k += 3)
				found |= gif[k] == colours[f].r && gif[k + 1] == colours[f].g && gif[k + 2] == colours[f].b;
			Assert.True(found, "frame " + f + " colour not in its palette");
		}

		// A UI player steps through the clip's frames at its 10 frames a second.
		var player = new GameObject("Player", typeof(RectTransform), typeof(UnityEngine.UI.RawImage)).AddComponent<EasyMobile.ClipPlayerUI>();
		EasyMobile.GifExporter.PlayClip(player, clip, 0, false);
		var image = player.GetComponent<UnityEngine.UI.RawImage>();
		Engine.Run(0.05);
		Assert.Same(clip.Textures[0], image.texture);
		Engine.Run(0.1);
		Assert.Same(clip.Textures[1], image.texture);
		Engine.Run(0.1);
		Assert.Same(clip.Textures[2], image.texture);

		// With no network here, the upload of the written GIF ends in its error callback.
		string error = null;
		EasyMobile.Giphy.Upload(new LoginSession { UserId = done }, null, null, e => error = e);
		RunUntil(() => error != null);
		Assert.False(string.IsNullOrEmpty(error));
	}
}
