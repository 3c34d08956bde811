using System.Windows.Forms;

namespace V2iProtectorView
{
    /// <summary>
    /// Label that has Auto Fit functionality.
    /// </summary>
    public class AutoFitLabel : System.Windows.Forms.Label
    {
        public enum AlignStyles
        {
            Left = Win32.SS_LEFT,
            Right = Win32.SS_RIGHT,
            Center = Win32.SS_CENTER
        }

        public enum EllipisStyles
        {
            End = Win32.SS_ENDELLIPSIS,
            Word = Win32.SS_WORDELLIPSIS,
            Path = Win32.SS_PATHELLIPSIS
        }

        private EllipisStyles m_eEllipsisStyle = EllipisStyles.Path;
        private AlignStyles m_eAlignStyle = AlignStyles.Left;

        /// <summary>
        /// Takes the existing .NET label class and then applies the
        /// Auto Fit attributes to it.
        /// </summary>
        public AutoFitLabel()
        {
            // System flat style lets the native static control draw the text, which it needs for
            // the SS_ ellipsis and alignment bits to take effect.
            base.FlatStyle = FlatStyle.System;
            // Without this, an ampersand in a path or name would be taken as a mnemonic prefix
            // instead of being shown.
            base.UseMnemonic = false;
        }

        #region Style Parameters
        /// <summary>
        /// This function over rides the CreateParams function so that we can apply the
        /// auto fit parameters to it.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The window handle is created from these parameters, so the chosen styles apply
                // from the next time the handle is created.
                CreateParams createParams = base.CreateParams;
                // The ellipsis and alignment values are OR-ed together, so each enum must hold
                // distinct style bits.
                createParams.Style |= ( int )m_eEllipsisStyle;
                createParams.Style |= ( int )m_eAlignStyle;
                return createParams;
            }
        }

        /// <summary>
        /// toggles between the ellipsis styles
        /// </summary>
        public EllipisStyles EllipisStyle
        {
            get
            {
                return m_eEllipsisStyle;
            }
            set
            {
                m_eEllipsisStyle = value;
            }
        }

        /// <summary>
        /// toggles between the align styles
        /// </summary>
        public AlignStyles AlignStyle
        {
            get
            {
                return m_eAlignStyle;
            }
            set
            {
                m_eAlignStyle = value;
            }
        }
        #endregion
    }
}
