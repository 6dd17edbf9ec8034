/// <summary>
/// Plain named strings of the History panel: the column property names its double-click looks
/// at, the window tab captions it asks IFactory.Activate for, and the toolbar captions.
/// </summary>
internal static class Text
{
    // Target columns of Format.History.
    public const string Data48 = nameof(Format.History.TargetID);
    public const string Data7 = nameof(Format.History.TargetLabel);
    public const string Data11 = nameof(Format.History.TargetTag);

    // Source columns.
    public const string Data38 = nameof(Format.History.SourceID);
    public const string Data50 = nameof(Format.History.SourceLabel);
    public const string Data17 = nameof(Format.History.SourceTag);

    // Channel columns and the site column.
    public const string Data24 = nameof(Format.History.Channel);
    public const string Data52 = nameof(Format.History.Label);
    public const string Data13 = nameof(Format.History.Site);

    // Tab captions: the group window's history tab is "Recent", the others' "History".
    public const string Data6 = "Recent";
    public const string Data19 = "Recent";
    public const string Data46 = "History";
    public const string Data12 = "History";
    public const string Data8 = "History";
    public const string Data10 = "History";
    public const string Data20 = "History";
    public const string Data23 = "History";

    // Toolbar captions, in toolbar order.
    public const string Data56 = "Joins";
    public const string Data57 = "Groups";
    public const string Data58 = "Users";
    public const string Data59 = "Data";
    public const string Data60 = "Secure";
    public const string Data61 = "Pages";
    public const string Data62 = "Patches";
    public const string Data63 = "Denials";
    public const string Data64 = "Hidden";
    public const string Data65 = "Scroll";
}
