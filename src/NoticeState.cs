// JALRITIA_NoticeUI's states, in the order that its flag++ walks them.
public enum NoticeState
{
    NoticeInit,
    NoticeEnd,
    Gift,
    HW
}

public enum NoticeType
{
}
