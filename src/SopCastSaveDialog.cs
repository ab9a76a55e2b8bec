using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace SopCastRecorder
{
    /// <summary>
    /// The save dialog that the player opens on record, where the output file name is typed in.
    /// </summary>
    public class SopCastSaveDialog : SopCastBase
    {
        /// <summary>
        /// Read once from options when the type is first used, so later option changes do not
        /// apply.
        /// </summary>
        public static int InputTextIndex = OptionFile.Option1.SopCastSaveDialogInputTextIndex;

        IntPtr InputTextHandle
        {
            get
            {
                return EditHandles[InputTextIndex];
            }
        }

        public string InputText
        {
            set
            {
                Win32Api.SetText(InputTextHandle, value);
            }
        }

        public static SopCastSaveDialog GetInstance(IntPtr[] hWnds)
        {
            return GetInstance<SopCastSaveDialog>(hWnds);
        }

        protected override bool CheckCaption()
        {
            return Regex.IsMatch(Win32Api.GetWindowTextCS(this.MainHandle), OptionFile.Option1.DialogCaptionRegex);
        }

        protected override bool CheckHandle()
        {
            return EditHandles.Count() > InputTextIndex;
        }

        public void ClickOkButton()
        {
            Win32Api.Return(InputTextHandle);
        }
    }
}
