/*
 * Owns a group of Unity RenderTextures with the width, height and layer count they were made for,
 * and frees them at most once. ReleaseAll and Dispose call two identical private routines that
 * share the released flag. Whichever runs first releases and destroys each texture and nulls the
 * array, and every later call returns at once. Occupancy is fixed at construction as textures per
 * layer.
 */
using System;
using System.Diagnostics;
using UnityEngine;

  public sealed class RenderTextureSet : IDisposable
  {
    private bool released;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int width;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int height;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int layers;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private float occupancy;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private RenderTexture[] textures;
    #region Private Methods
    /// <summary>
    /// Checks released first, so a call after Dispose or ReleaseAll does nothing. Destroy is
    /// deferred by Unity, so each object lingers until the frame ends.
    /// </summary>
    private void ReleaseTextures()
    {
      if (this.released)
        return;
      if (this.Textures != null)
      {
        foreach (RenderTexture renderTexture in this.GetTextures())
        {
          renderTexture.Release();
          UnityEngine.Object.Destroy((UnityEngine.Object) renderTexture);
        }
        // After this, Textures and GetTextures return null.
        this.Textures = (RenderTexture[]) null;
      }
      this.released = true;
    }
    private void DisposeTextures()
    {
      if (this.released)
        return;
      if (this.Textures != null)
      {
        foreach (RenderTexture renderTexture in this.Textures)
        {
          renderTexture.Release();
          UnityEngine.Object.Destroy((UnityEngine.Object) renderTexture);
        }
        this.Textures = (RenderTexture[]) null;
      }
      this.released = true;
    }
    #endregion
    #region Public Methods
    public void ReleaseAll()
    {
      this.ReleaseTextures();
    }
    public int Width
    {
      get
      {
        return this.width;
      }
      private set
      {
        this.width = value;
      }
    }

    public int Height
    {
      get
      {
        return this.height;
      }
      private set
      {
        this.height = value;
      }
    }

    public int Layers
    {
      get
      {
        return this.layers;
      }
      private set
      {
        this.layers = value;
      }
    }

    public RenderTexture[] Textures
    {
      get
      {
        return this.textures;
      }
      private set
      {
        this.textures = value;
      }
    }

    public RenderTextureSet(int width, int height, int layers, RenderTexture[] textures)
    {
      this.Width = width;
      this.Height = height;
      this.Layers = layers;
      this.Textures = textures;
      // Uses float division, so 6 textures over 8 layers gives 0.75. Zero layers yields infinity,
      // or NaN with no textures, and a null array throws NullReferenceException here.
      this.Occupancy = (float) textures.Length / (float) layers;
    }

    public float Occupancy
    {
      get
      {
        return this.occupancy;
      }
      private set
      {
        this.occupancy = value;
      }
    }

    public void Dispose()
    {
      this.DisposeTextures();
    }

    public bool QueryDisposed()
    {
      return this.released;
    }

    public bool IsReleased()
    {
      return this.released;
    }

    public bool IsClosed()
    {
      return this.released;
    }

    public int GetWidth() => this.width;
    public int ReadWidth() => this.width;
    public RenderTexture[] GetTextures() => this.textures;
    public RenderTexture[] ReadTextures() => this.textures;
    #endregion
  }
