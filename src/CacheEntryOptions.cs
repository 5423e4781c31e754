/*
 * Holds the settings for one cache entry as an immutable struct filled in by a nested mutable
 * builder struct. The settings are a tag with a flag saying whether it is literal, an optional
 * byte payload with its own presence flag, and an expiry span with a flag choosing sliding or
 * absolute. Callers chain builder setters, each of which writes one pair of fields and returns the
 * builder by value, then call any finishing method, which hands the builder to the private
 * constructor. The many getters, properties and builder methods are aliases over the same six
 * fields.
 */
using System;

/// <summary>
/// Every field is readonly and set only in the private constructor. default(CacheEntryOptions)
/// leaves both flags false, the tag and payload null, and the expiry TimeSpan.Zero.
/// </summary>
public struct CacheEntryOptions {
  /// <summary>
  /// True only when the builder's last tag call was a literal variant, such as WithLiteralTag,
  /// AttachTag or MarkTagLiteral; every other tag setter clears it.
  /// </summary>
  private readonly bool tagIsLiteral;
  private readonly string tag;
  /// <summary>
  /// Kept apart from payloadBytes because the clearing setters still store the array they are
  /// given, so payloadBytes can be non-null while this is false, and the enabling setters accept
  /// null, so this can be true with no array.
  /// </summary>
  private readonly bool hasPayload;
  private readonly byte[] payloadBytes;
  /// <summary>
  /// True after the sliding setters and false after the absolute and fixed ones, including
  /// DisableSlidingExpiry.
  /// </summary>
  private readonly bool isSliding;
  /// <summary>
  /// Stored unchecked, so zero or negative spans pass through as given.
  /// </summary>
  private readonly TimeSpan expiry;

  /// <summary>
  /// The Get, Read, Fetch, Peek, Probe and Check methods and the matching properties are
  /// interchangeable reads of the fields; none of them copies or computes anything.
  /// </summary>
  public bool GetTagIsLiteral() => this.tagIsLiteral;

  public bool GetHasPayload() => this.hasPayload;

  public TimeSpan GetExpiry() => this.expiry;

  /// <summary>
  /// Returns the stored array reference itself, so a caller who writes into it changes what every
  /// other reader of this value sees.
  /// </summary>
  public byte[] GetPayloadBytes() => this.payloadBytes;

  public string GetTag() => this.tag;

  public bool GetIsSliding() => this.isSliding;

  public bool ReadTagIsLiteral() => this.tagIsLiteral;

  public TimeSpan ReadExpiry() => this.expiry;

  public bool ReadIsSliding() => this.isSliding;

  public TimeSpan FetchExpiry() => this.expiry;

  public TimeSpan PeekExpiry() => this.expiry;

  public bool ReadHasPayload() => this.hasPayload;

  public byte[] ReadPayloadBytes() => this.payloadBytes;

  public byte[] FetchPayloadBytes() => this.payloadBytes;

  public bool FetchTagIsLiteral() => this.tagIsLiteral;

  public bool PeekTagIsLiteral() => this.tagIsLiteral;

  public bool IsSliding => this.isSliding;

  public byte[] PayloadBytes => this.payloadBytes;

  public string ReadTag() => this.tag;

  public bool HasPayload => this.hasPayload;

  public bool FetchHasPayload() => this.hasPayload;

  public bool PeekHasPayload() => this.hasPayload;

  public TimeSpan Expiry => this.expiry;

  public bool ProbeHasPayload() => this.hasPayload;

  public byte[] PeekPayloadBytes() => this.payloadBytes;

  public bool TagIsLiteral => this.tagIsLiteral;

  public string FetchTag() => this.tag;

  public bool FetchIsSliding() => this.isSliding;

  /// <summary>
  /// Takes the builder by value and copies its six fields. The payload array reference is shared
  /// rather than cloned, so later writes to the caller's array show up here. Being private, it is
  /// reached only through the builder's finishing methods.
  /// </summary>
  private CacheEntryOptions(CacheEntryOptions.CacheEntryOptionsBuilder builder)
  {
    tagIsLiteral = builder.tagIsLiteral;
    tag = builder.tag;
    hasPayload = builder.hasPayload;
    payloadBytes = builder.payloadBytes;
    isSliding = builder.isSliding;
    expiry = builder.expiry;
  }

  public string Tag => this.tag;

  public bool ProbeTagIsLiteral() => this.tagIsLiteral;

  public bool CheckHasPayload() => this.hasPayload;

  /// <summary>
  /// A mutable struct whose fields start at their defaults. Because it is a value type, each setter
  /// changes the instance it is called on and then returns a copy. In b.WithTag(t).WithPayload(p),
  /// b itself gets only the tag, while the returned copy carries both, so keep the chain's result
  /// rather than the original variable.
  /// </summary>
  public struct CacheEntryOptionsBuilder {
    internal bool tagIsLiteral;
    internal string tag;
    internal bool hasPayload;
    internal byte[] payloadBytes;
    internal bool isSliding;
    internal TimeSpan expiry;

    /// <summary>
    /// Build, Finish, Complete, Create and every other method returning CacheEntryOptions do the
    /// same thing. Any of them can be called repeatedly, and each result is an independent snapshot
    /// of the builder's fields at that moment.
    /// </summary>
    public CacheEntryOptions Build()
    {
      return new CacheEntryOptions(this);
    }

    /// <summary>
    /// Every sliding setter sets isSliding to true and overwrites expiry. A later fixed or absolute
    /// setter flips the mode back, because the last call wins.
    /// </summary>
    public CacheEntryOptionsBuilder WithSlidingExpiry(TimeSpan expiry)
    {
      this.isSliding = true;
      this.expiry = expiry;
      return this;
    }

    public CacheEntryOptionsBuilder UseSlidingExpiry(TimeSpan expiry)
    {
      this.isSliding = true;
      this.expiry = expiry;
      return this;
    }

    /// <summary>
    /// The absolute and fixed setters do the same write with isSliding false. For example,
    /// WithSlidingExpiry of five minutes followed by WithAbsoluteExpiry of one hour ends with
    /// isSliding false and an expiry of one hour.
    /// </summary>
    public CacheEntryOptionsBuilder WithAbsoluteExpiry(TimeSpan expiry)
    {
      this.isSliding = false;
      this.expiry = expiry;
      return this;
    }

    public CacheEntryOptionsBuilder SetSlidingWindow(TimeSpan expiry)
    {
      this.isSliding = true;
      this.expiry = expiry;
      return this;
    }

    /// <summary>
    /// Sets the presence flag and the array together; a null array is stored as given, with
    /// hasPayload still true.
    /// </summary>
    public CacheEntryOptionsBuilder WithPayload(byte[] payload)
    {
      this.hasPayload = true;
      this.payloadBytes = payload;
      return this;
    }

    /// <summary>
    /// Clears the flag but still stores the passed array, and so do ClearPayload, RemovePayload,
    /// DropPayload and the other clearing variants. Passing null is what also drops the array
    /// reference.
    /// </summary>
    public CacheEntryOptionsBuilder WithoutPayload(byte[] payload)
    {
      this.hasPayload = false;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptionsBuilder WithFixedExpiry(TimeSpan expiry)
    {
      this.isSliding = false;
      this.expiry = expiry;
      return this;
    }

    /// <summary>
    /// The non-literal tag setters, such as WithTag, SetTag, UseTag and RenameTag, store the string
    /// and reset tagIsLiteral to false, even if a literal setter ran earlier.
    /// </summary>
    public CacheEntryOptionsBuilder WithTag(string tag)
    {
      this.tagIsLiteral = false;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptions Finish()
    {
      return new CacheEntryOptions(this);
    }

    public CacheEntryOptionsBuilder SetTag(string tag)
    {
      this.tagIsLiteral = false;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptions Complete()
    {
      return new CacheEntryOptions(this);
    }

    public CacheEntryOptions Create()
    {
      return new CacheEntryOptions(this);
    }

    public CacheEntryOptionsBuilder ApplyTag(string tag)
    {
      this.tagIsLiteral = false;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptionsBuilder SetFixedWindow(TimeSpan expiry)
    {
      this.isSliding = false;
      this.expiry = expiry;
      return this;
    }

    public CacheEntryOptions Produce()
    {
      return new CacheEntryOptions(this);
    }

    public CacheEntryOptions Make()
    {
      return new CacheEntryOptions(this);
    }

    public CacheEntryOptionsBuilder UseTag(string tag)
    {
      this.tagIsLiteral = false;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptionsBuilder AssignTag(string tag)
    {
      this.tagIsLiteral = false;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptionsBuilder ClearPayload(byte[] payload)
    {
      this.hasPayload = false;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptionsBuilder SetPayload(byte[] payload)
    {
      this.hasPayload = true;
      this.payloadBytes = payload;
      return this;
    }

    /// <summary>
    /// The literal variants store the string the same way but set tagIsLiteral to true.
    /// WithLiteralTag("a").WithTag("b") yields tag "b" with the flag false, while
    /// WithTag("b").WithLiteralTag("a") yields "a" with the flag true.
    /// </summary>
    public CacheEntryOptionsBuilder WithLiteralTag(string tag)
    {
      this.tagIsLiteral = true;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptionsBuilder AttachPayload(byte[] payload)
    {
      this.hasPayload = true;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptionsBuilder SetLiteralTag(string tag)
    {
      this.tagIsLiteral = true;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptionsBuilder ApplyLiteralTag(string tag)
    {
      this.tagIsLiteral = true;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptionsBuilder UseLiteralTag(string tag)
    {
      this.tagIsLiteral = true;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptions Assemble()
    {
      return new CacheEntryOptions(this);
    }

    public CacheEntryOptionsBuilder ApplySlidingWindow(TimeSpan expiry)
    {
      this.isSliding = true;
      this.expiry = expiry;
      return this;
    }

    public CacheEntryOptionsBuilder UsePayload(byte[] payload)
    {
      this.hasPayload = true;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptions Commit()
    {
      return new CacheEntryOptions(this);
    }

    public CacheEntryOptionsBuilder DetachPayload(byte[] payload)
    {
      this.hasPayload = false;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptionsBuilder RemovePayload(byte[] payload)
    {
      this.hasPayload = false;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptionsBuilder ApplyPayload(byte[] payload)
    {
      this.hasPayload = true;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptions Emit()
    {
      return new CacheEntryOptions(this);
    }

    public CacheEntryOptionsBuilder ResetPayload(byte[] payload)
    {
      this.hasPayload = false;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptionsBuilder SetPayloadBytes(byte[] payload)
    {
      this.hasPayload = true;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptionsBuilder AssignPayload(byte[] payload)
    {
      this.hasPayload = true;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptionsBuilder ClearPayloadBytes(byte[] payload)
    {
      this.hasPayload = false;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptions Generate()
    {
      return new CacheEntryOptions(this);
    }

    /// <summary>
    /// Stores the passed string like the other non-literal setters; the tag becomes null only when
    /// null is passed.
    /// </summary>
    public CacheEntryOptionsBuilder ClearTag(string tag)
    {
      this.tagIsLiteral = false;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptionsBuilder UseFixedExpiry(TimeSpan expiry)
    {
      this.isSliding = false;
      this.expiry = expiry;
      return this;
    }

    /// <summary>
    /// Belongs to the literal group, so it sets tagIsLiteral to true.
    /// </summary>
    public CacheEntryOptionsBuilder AttachTag(string tag)
    {
      this.tagIsLiteral = true;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptionsBuilder UnsetPayload(byte[] payload)
    {
      this.hasPayload = false;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptionsBuilder ApplyFixedExpiry(TimeSpan expiry)
    {
      this.isSliding = false;
      this.expiry = expiry;
      return this;
    }

    public CacheEntryOptionsBuilder EnablePayload(byte[] payload)
    {
      this.hasPayload = true;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptionsBuilder EnableSlidingExpiry(TimeSpan expiry)
    {
      this.isSliding = true;
      this.expiry = expiry;
      return this;
    }

    public CacheEntryOptionsBuilder DisablePayload(byte[] payload)
    {
      this.hasPayload = false;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptionsBuilder SkipPayload(byte[] payload)
    {
      this.hasPayload = false;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptionsBuilder DropPayload(byte[] payload)
    {
      this.hasPayload = false;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptions Yield()
    {
      return new CacheEntryOptions(this);
    }

    public CacheEntryOptionsBuilder ExcludePayload(byte[] payload)
    {
      this.hasPayload = false;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptionsBuilder ResetTag(string tag)
    {
      this.tagIsLiteral = false;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptionsBuilder SetAbsoluteExpiry(TimeSpan expiry)
    {
      this.isSliding = false;
      this.expiry = expiry;
      return this;
    }

    public CacheEntryOptions Realize()
    {
      return new CacheEntryOptions(this);
    }

    public CacheEntryOptionsBuilder StoreTag(string tag)
    {
      this.tagIsLiteral = false;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptionsBuilder ApplyAbsoluteExpiry(TimeSpan expiry)
    {
      this.isSliding = false;
      this.expiry = expiry;
      return this;
    }

    public CacheEntryOptionsBuilder PinTag(string tag)
    {
      this.tagIsLiteral = false;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptionsBuilder IncludePayload(byte[] payload)
    {
      this.hasPayload = true;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptionsBuilder TagAsText(string tag)
    {
      this.tagIsLiteral = false;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptionsBuilder AddPayload(byte[] payload)
    {
      this.hasPayload = true;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptionsBuilder UseTagText(string tag)
    {
      this.tagIsLiteral = false;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptions Construct()
    {
      return new CacheEntryOptions(this);
    }

    public CacheEntryOptionsBuilder SetSlidingExpiry(TimeSpan expiry)
    {
      this.isSliding = true;
      this.expiry = expiry;
      return this;
    }

    public CacheEntryOptions Materialize()
    {
      return new CacheEntryOptions(this);
    }

    /// <summary>
    /// A literal setter, while SetTagText below is non-literal; the two differ only in the flag
    /// they write.
    /// </summary>
    public CacheEntryOptionsBuilder SetLiteralText(string tag)
    {
      this.tagIsLiteral = true;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptionsBuilder SetTagText(string tag)
    {
      this.tagIsLiteral = false;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptions Export()
    {
      return new CacheEntryOptions(this);
    }

    public CacheEntryOptions Seal()
    {
      return new CacheEntryOptions(this);
    }

    public CacheEntryOptions Finalize()
    {
      return new CacheEntryOptions(this);
    }

    public CacheEntryOptions Resolve()
    {
      return new CacheEntryOptions(this);
    }

    public CacheEntryOptions Compile()
    {
      return new CacheEntryOptions(this);
    }

    public CacheEntryOptionsBuilder ExtendSlidingExpiry(TimeSpan expiry)
    {
      this.isSliding = true;
      this.expiry = expiry;
      return this;
    }

    public CacheEntryOptionsBuilder ApplyLiteralText(string tag)
    {
      this.tagIsLiteral = true;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptionsBuilder WipePayload(byte[] payload)
    {
      this.hasPayload = false;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptionsBuilder DiscardPayload(byte[] payload)
    {
      this.hasPayload = false;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptions Render()
    {
      return new CacheEntryOptions(this);
    }

    public CacheEntryOptionsBuilder ForgetPayload(byte[] payload)
    {
      this.hasPayload = false;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptions Spawn()
    {
      return new CacheEntryOptions(this);
    }

    public CacheEntryOptionsBuilder RenameTag(string tag)
    {
      this.tagIsLiteral = false;
      this.tag = tag;
      return this;
    }

    /// <summary>
    /// Acts as an absolute setter: it writes the given span as expiry with isSliding false rather
    /// than leaving expiry unchanged.
    /// </summary>
    public CacheEntryOptionsBuilder DisableSlidingExpiry(TimeSpan expiry)
    {
      this.isSliding = false;
      this.expiry = expiry;
      return this;
    }

    public CacheEntryOptionsBuilder MarkTagLiteral(string tag)
    {
      this.tagIsLiteral = true;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptionsBuilder RenewSlidingExpiry(TimeSpan expiry)
    {
      this.isSliding = true;
      this.expiry = expiry;
      return this;
    }

    public CacheEntryOptionsBuilder ChangeTag(string tag)
    {
      this.tagIsLiteral = false;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptionsBuilder StorePayload(byte[] payload)
    {
      this.hasPayload = true;
      this.payloadBytes = payload;
      return this;
    }

    public CacheEntryOptionsBuilder OverwriteTag(string tag)
    {
      this.tagIsLiteral = false;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptionsBuilder ReplaceTagLiteral(string tag)
    {
      this.tagIsLiteral = true;
      this.tag = tag;
      return this;
    }

    public CacheEntryOptionsBuilder ApplyTagLiteral(string tag)
    {
      this.tagIsLiteral = true;
      this.tag = tag;
      return this;
    }

    /// <summary>
    /// Like the other fixed setters, it replaces expiry outright with the given span; nothing is
    /// set back to a default.
    /// </summary>
    public CacheEntryOptionsBuilder ResetFixedExpiry(TimeSpan expiry)
    {
      this.isSliding = false;
      this.expiry = expiry;
      return this;
    }

    public CacheEntryOptionsBuilder RefreshSlidingExpiry(TimeSpan expiry)
    {
      this.isSliding = true;
      this.expiry = expiry;
      return this;
    }

    public CacheEntryOptionsBuilder SetTagValue(string tag)
    {
      this.tagIsLiteral = false;
      this.tag = tag;
      return this;
    }
  }
}
