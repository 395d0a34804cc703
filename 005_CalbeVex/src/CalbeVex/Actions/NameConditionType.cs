namespace CalbeVex.Actions
{
    /// <summary>
    /// Members have no explicit values, so order sets their numbers; reordering changes any stored
    /// or compared integer values.
    /// </summary>
    public enum NameConditionType
    {
        // Совпадает с
        MATCH,
        // Содержит
        CONTAINS,
        // Начинается с
        STARTSWITH,
        // Оканчивается на
        ENDSWITH,
        // Не содержит
        NOTCONTAINS,
        // Больше
        MORE,
        // Меньше
        LESS,
        // Равно
        EQUAL,
        // Не равно
        NOTEQUAL
    }
}
