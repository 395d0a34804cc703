namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters.Postfix;

/// <summary>
/// Импортированная функциональность
/// </summary>
public enum WebViewParameterPostfixType
{
    /// <summary>
    /// неопределено тип
    /// </summary>
    None,
    /// <summary>
    /// Период (Значение типа: 2018:M12)
    /// </summary>
    Period,
    /// <summary>
    /// Интервал (Значение типа: 2018:M03/2018:M04)
    /// </summary>
    Interval,
    /// <summary>
    /// Период и интервал (Значение типа: 2018:M03/2018:M04/2018:M12)
    /// </summary>
    IntervalPeriod,
    /// <summary>
    /// Количество часов - левая граница и правая граница (Значение типа: 1957:${Name}/06)
    /// </summary>
    Hours
}

/// <summary>
/// Names a part of a postfix value. Interval is 1 and Period is 2 here, the reverse of
/// WebViewParameterPostfixType, so casting numbers between the two enums swaps them. FromHours and
/// ToHours are the two bounds of the Hours form.
/// </summary>
public enum WebViewPostfixPartType
{
    /// <summary>
    /// неопределено тип
    /// </summary>
    None,
    /// <summary>
    /// Интервал
    /// </summary>
    Interval,
    /// <summary>
    /// Период
    /// </summary>
    Period,
    /// <summary>
    /// Левая граница
    /// </summary>
    FromHours,
    /// <summary>
    /// Правая граница
    /// </summary>
    ToHours
}
