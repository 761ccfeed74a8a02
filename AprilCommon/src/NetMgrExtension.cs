namespace April.Common
{
  /// <summary>
  /// 네트워크 제어, 검사 등 기능을 제공합니다.
  /// </summary>
  public class NetMgrExtension
  {
    #region Constructor
    /// <summary>
    /// This type has no members other than its empty constructor.
    /// </summary>
    public NetMgrExtension(){}
    #endregion
  }
}
