namespace April.Common
{
    /// <summary>
    /// DateMgr.DateDiff 가 차이를 리턴하는 단위
    /// </summary>
    public enum DateDiffType
    {
        Days,
        Hours,
        Minutes,
        Seconds
    }
}
