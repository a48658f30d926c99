namespace bralania.god.mail
{
    /// <summary>
    /// 邮件状态, cast from MailDTO.mailState（0 新邮件 1 已读 2 已领取 3缩略）.
    /// </summary>
    public enum MailStatus
    {
        NEW = 0,
        READED = 1,
        GAINED = 2,
    }
}
