using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace SopCastRecorder
{
    /// <summary>
    /// The player's main window, where the channel address is typed in.
    /// </summary>
    public class SopCastBody : SopCastBase
    {
        /// <summary>
        /// Read once from options when the type is first used, so later option changes do not
        /// apply.
        /// </summary>
        public static int AddressTextIndex = OptionFile.Option1.SopCastBodyAddressTextIndex;

        IntPtr AddressTextHandle
        {
            get
            {
                return EditHandles[AddressTextIndex];
            }
        }

        public string AddressText
        {
            set
            {
                Win32Api.SetText(AddressTextHandle, value);
            }
        }

        public static SopCastBody GetInstance(IntPtr[] hWnds)
        {
            return GetInstance<SopCastBody>(hWnds);
        }

        /// <summary>
        /// The login window has a caption that also fits the body's pattern, so it is excluded by
        /// NgCaptionRegex.
        /// </summary>
        protected override bool CheckCaption()
        {
            string caption = Win32Api.GetWindowTextCS(this.MainHandle);
            return Regex.IsMatch(caption, OptionFile.Option1.BodyCaptionRegex)
                && !Regex.IsMatch(caption, OptionFile.Option1.NgCaptionRegex);
        }

        protected override bool CheckHandle()
        {
            return EditHandles.Count() > AddressTextIndex;
        }

        public void ClickGoButton()
        {
            Win32Api.Return(AddressTextHandle);
        }

        public void Close()
        {
            Win32Api.Close(this.MainHandle);
        }
    }
}
