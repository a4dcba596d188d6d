/*
 * Detailed forced-end cause for a job: None is 0, then 27 causes from StapleSizeNG 1 to
 * CrossFeedNG 27 with no gaps, and Unidentified is -1.
 */
namespace DRADEVIO.OpenApiSDKv3.Outer.Struct {
    /// <summary>
    /// ジョブ強制終了詳細要因 
    /// </summary>
    [System.SerializableAttribute()]
    public enum  eJobForceEndCause {
        None = 0,
        StapleSizeNG = 1,
        PunchSizeNG = 2,
        FolderSizeNG = 3,
        StapleDirNG = 4,
        PunchDirNG = 5,
        StapleMediaNG = 6,
        StapleOver = 7,
        StapleWidthMix = 8,
        StapleSeparate = 9,
        PunchMediaNG = 10,
        OthersModeCancel = 11,
        FaxSizeOver = 12,
        FaxPageOver = 13,
        FaxFileOver = 14,
        FaxPowerOff = 15,
        SeparatePrint = 16,
        FoldOver = 17,
        StaplePunchSizeNG = 18,
        FaceupSizeNG = 19,
        OffsetSizeNG = 20,
        FoldMediaNG = 21,
        ForceBlackPrint = 22,
        /// <summary>
        /// StapleUnitOff through ZFoldUnitOff, at 23 to 26, are named for a unit being off. The
        /// NG-suffixed entries are named for size, direction or media.
        /// </summary>
        StapleUnitOff = 23,
        PunchUnitOff = 24,
        FoldUnitOff = 25,
        ZFoldUnitOff = 26,
        CrossFeedNG = 27,
        Unidentified = -1,
    }
}
