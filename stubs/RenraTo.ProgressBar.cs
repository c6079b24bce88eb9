// Stand-in for the suite's progress window library (RenraTo.ProgressBar): no window is shown here.
namespace RenraTo.ProgressBar
{
    public static class Progress
    {
        public static bool CancelButtonVisible { get; private set; } = true;

        public static void HideCancelButton() => CancelButtonVisible = false;
    }
}
