using System.Windows.Forms;

namespace VirtualMux
{
    /// <summary>
    /// One part of a separator setting: a character, or a key that only a focused window receives.
    /// </summary>
    public class ExportSeparator
    {
        private readonly int _separator;

        public bool IsKey { get; private set; }

        public ExportSeparator(char character)
        {
            _separator = character;
        }

        public ExportSeparator(Keys key)
        {
            _separator = (int)key;
            IsKey = true;
        }

        /// <summary>
        /// The character code, or the key code when IsKey.
        /// </summary>
        public int getSeparator()
        {
            return _separator;
        }
    }
}
