/// <summary>
/// Plain named strings of the History panel: the column property names its double-click looks
/// at, the window tab captions it asks IFactory.Activate for, and the toolbar captions.
/// </summary>
internal static class Text
{
    // Target columns of Format.History.
    public const string TargetIDColumn = nameof(Format.History.TargetID);
    public const string TargetLabelColumn = nameof(Format.History.TargetLabel);
    public const string TargetTagColumn = nameof(Format.History.TargetTag);

    // Source columns.
    public const string SourceIDColumn = nameof(Format.History.SourceID);
    public const string SourceLabelColumn = nameof(Format.History.SourceLabel);
    public const string SourceTagColumn = nameof(Format.History.SourceTag);

    // Channel columns and the site column.
    public const string ChannelColumn = nameof(Format.History.Channel);
    public const string LabelColumn = nameof(Format.History.Label);
    public const string SiteColumn = nameof(Format.History.Site);

    // Tab captions: the group window's history tab is "Recent", the others' "History".
    public const string TargetGroupTab = "Recent";
    public const string SourceGroupTab = "Recent";
    public const string TargetUserTab = "History";
    public const string SourceUserTab = "History";
    public const string SiteTab = "History";
    public const string SiteOfChannelTab = "History";
    public const string ChannelSiteTab = "History";
    public const string ChannelTab = "History";

    // Toolbar captions, in toolbar order.
    public const string JoinsButton = "Joins";
    public const string GroupsButton = "Groups";
    public const string UsersButton = "Users";
    public const string DataButton = "Data";
    public const string SecureButton = "Secure";
    public const string PagesButton = "Pages";
    public const string PatchesButton = "Patches";
    public const string DenialsButton = "Denials";
    public const string HiddenButton = "Hidden";
    public const string ScrollButton = "Scroll";
}
