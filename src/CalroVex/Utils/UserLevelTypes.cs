namespace CalroVex.Utils
{
    /// <summary>
    /// Application user levels; a lower value has more rights.
    /// </summary>
    public enum UserLevelTypes
    {
        Admin = 0,
        User = 1
    }
}
