namespace April.Common
{
    /// <summary>
    /// FormMgr 이 열어둔 폼들에 DTOEventArgs 를 전달하는 대리자
    /// </summary>
    public delegate void DTOEventHandler(DTOEventArgs e);
}
