namespace service_tool
{
    /// <summary>
    /// 進捗の通知（is_cancelを真にすると処理を中断する）
    /// </summary>
    /// <param name="filesize">全体の量</param>
    /// <param name="now">現在の位置</param>
    /// <param name="is_cancel">キャンセルフラグ</param>
    public delegate void ProgressState(long filesize, long now, ref bool is_cancel);
}
