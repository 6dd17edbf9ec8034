/// <summary>
/// Property names that the grid rows pass to fireChanged; each equals its own name. The hidden
/// accessors and From of this class are in stubs/HiddenStrings.cs.
/// </summary>
public static partial class Module
{
	public const string Label = nameof(Label);
	public const string Tag = nameof(Tag);
	public const string Use = nameof(Use);
	public const string Notes = nameof(Notes);
	public const string Color = nameof(Color);
	public const string Rank = nameof(Rank);
	public const string Lockout = nameof(Lockout);
	public const string Hide = nameof(Hide);
	public const string Ignore = nameof(Ignore);
	public const string Calls = nameof(Calls);
	public const string Joins = nameof(Joins);
	public const string Denials = nameof(Denials);
	public const string Emergencies = nameof(Emergencies);
}
