namespace TeldaDor
{
    /// <summary>
    /// PDL information
    /// </summary>
    public class FdDevPdlInfo
    {
        /* Fields */
        private FdPdlType pdlType;
        /// <summary>
        /// An immutable pair. FdDevInfo copies these entries by building new ones from the two
        /// values.
        /// </summary>
        private FdCtrlType ctrlType;

        /// <summary>
        /// Constructor
        /// </summary>
        public FdDevPdlInfo()
            : this(FdPdlType.Unknown, FdCtrlType.Unknown)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pdlType">PDL type.</param>
        /// <param name="ctrlType">Control type.</param>
        public FdDevPdlInfo(FdPdlType pdlType, FdCtrlType ctrlType)
        {
            // The parameterless constructor records Unknown for both, which FdDevInfo treats as
            // unsupported.
            this.pdlType = pdlType;
            this.ctrlType = ctrlType;
        }

        /// <summary>
        /// Gets the PDL type.
        /// </summary>
        public FdPdlType PdlType
        {
            get { return pdlType; }
        }

        /// <summary>
        /// Gets the control type.
        /// </summary>
        public FdCtrlType CtrlType
        {
            get { return ctrlType; }
        }
    }
}
