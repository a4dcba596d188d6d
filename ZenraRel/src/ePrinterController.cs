namespace ZenraRel{
    /// <summary>
    /// The printer controller a job is built for.
    /// </summary>
    public enum ePrinterController{
        Emperor = 0,
        Peerless = 1,
    }
}
