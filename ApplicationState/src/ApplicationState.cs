namespace ApplicationState
{
    public class ApplicationState
    {
        /// <summary>
        /// One process-wide static flag, false until some code sets it.
        /// </summary>
        public static bool IsRunning { get; set; }
    }
}
