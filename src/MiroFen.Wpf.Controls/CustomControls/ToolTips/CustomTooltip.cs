namespace MiroFen.Wpf.Controls.CustomControls.ToolTips
{
    /// <summary>
    /// A tooltip with a title line and a text.
    /// </summary>
    public class CustomTooltip
    {
        public CustomTooltip(string title, string text)
        {
            Title = title;
            Text = text;
        }

        public string Title { get; }
        public string Text { get; }
    }
}
