namespace netKar_PRO_NT
{
    /// <summary>
    /// The audio settings screen. Nothing in the program says what it holds, so like the
    /// simulation screen it is its title and "back".
    /// </summary>
    public class AudioSettingsPanel : OptionsPanel
    {
        public AudioSettingsPanel()
        {
            this.Name = "AudioSettingsPanel";
            this.labTitle.Text = "audio";
        }
    }
}
