namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.View
{
    /// <summary>
    /// The caption of a settings group; its images are the suffixes of the previews shown while the
    /// mouse is over the group.
    /// </summary>
    public class UiGroupCaption
    {
        public string DisplayImage { get; set; }

        public string DisplayImageSecondary { get; set; }
    }
}
