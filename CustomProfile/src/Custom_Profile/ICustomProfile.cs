namespace Custom_Profile
{
    /// <summary>
    /// The user's custom profile (a class named CustomProfile): Pulse runs on the "Custom Profile"
    /// thread until Dispose is called.
    /// </summary>
    public interface ICustomProfile
    {
        void Pulse();
        void Dispose();
    }
}
