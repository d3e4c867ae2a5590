namespace SIPRecordingService
{
    /// <summary>
    /// 通话方向：OrkAudio写入orktape.direction的值（0 呼入，1 呼出，3 未知）
    /// </summary>
    public enum DirectionEnum
    {
        呼入 = 0,
        呼出 = 1
    }
}
