namespace LanmeVex.Services
{
    /// <summary>
    /// Plays a sound file; each platform registers its own implementation in DependencyService.
    /// </summary>
    public interface IAudio
    {
        void PlayMp3File(string file);
    }
}
