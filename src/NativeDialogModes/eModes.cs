using UnityEngine;

namespace NativeDialogModes
{
    /// <summary>
    /// We support two different dialog modes. The default dialog which is the webview based
    /// dialog, and the new fast app switch dialog.
    /// </summary>
    public enum eModes { WEBVIEW_DIALOG_MODE, FAST_APP_SWITCH_SHARE_DIALOG };
}
