namespace MiroFen.ProgressBar
{
    /// <summary>
    /// Settings of the progress window shared by the tools.
    /// </summary>
    public static class Progress
    {
        public static bool CancelButtonVisible { get; private set; } = true;

        public static void HideCancelButton()
        {
            CancelButtonVisible = false;
        }
    }
}
