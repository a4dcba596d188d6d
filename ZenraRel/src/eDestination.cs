namespace ZenraRel{
    /// <summary>
    /// Where the printer keeps a downloaded font or form.
    /// </summary>
    public enum eDestination{
        HDD = 0,
        RAM = 1,
    }
}
