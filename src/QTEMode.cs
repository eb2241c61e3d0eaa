/// <summary>
/// Internal state: QTE toward left, right or middle, NOT_QTE, or QTE_FINISH.
/// </summary>
internal enum QTEMode
{
    QTE_LEFT,
    QTE_RIGHT,
    QTE_MID,
    NOT_QTE,
    QTE_FINISH
}
