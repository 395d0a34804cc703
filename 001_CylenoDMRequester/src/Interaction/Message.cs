namespace Cyleno.DM.Requester.Interaction;

/// <summary>
/// Abstract message from <see cref="Reader"/> and to <see cref="Statement"/>.
/// </summary>
public abstract class Message
{
    #region constructors

    /// <summary>
    /// Protected, so only derived message types can be created.
    /// </summary>
    protected Message()
    {
    }

    #endregion

    #region methods

    /// <summary>
    /// Each derived message decides what its converted form is; the base type defines no
    /// conversion.
    /// </summary>
    public abstract Message Convert();

    #endregion
}
