namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// Begin starts progress, then range, text and value updates follow, and End finishes.
    /// IsAborting reports a cancel request.
    /// </summary>
    public interface IProgressCallback
    {
        void Begin(int minimum, int maximum);
        void Begin();

        void SetRange(int minimum, int maximum);

        void SetText(string text);
        /// <summary>
        /// Sets the progress bar's current value to the specified value, and updates the progress bar to reflect the new value.
        /// </summary>
        /// <param name="val">The new value for the progress bar.</param>
        void StepTo(int val);
        void Increment(int val);

        bool IsAborting { get; }
        void End();
    }
}
