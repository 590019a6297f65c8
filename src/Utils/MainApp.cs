namespace CalroVex.Utils
{
    /// <summary>
    /// The application's command consumer.
    /// </summary>
    public interface ICmdConsumer
    {
    }

    /// <summary>
    /// Gives library code the running application.
    /// </summary>
    public static class MainApp
    {
        /// <summary>
        /// The running application's command consumer, set by the application at start-up.
        /// </summary>
        public static ICmdConsumer App { get; set; }
    }
}
