/*
 * Declares private delegate types in the partial FormMain class, one per call shape. They cover an
 * int index with a status string, no arguments, a ShareChunk with four strings, an int index that
 * returns a ShareChunk, and a message box with owner, text, title, buttons and icon.
 */
#region using

using System.IO.Ports;
using System.Windows.Forms;

using System.Management;
using Microsoft.VisualBasic;
using SA_A1_FileConverter.Converters;
using SA_A1_FileConverter.Properties;

#endregion

namespace SA_A1_FileConverter.Forms
{
    #region using

	#endregion

    #region class
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region public event

        #endregion

        #region delegate
        private delegate void setListViewStatusDelegate(int index, string status);
        private delegate void resetListViewStatusDelegate();
        private delegate void addConvertFileListViewDelegate(ShareChunk shareChunk, string dataType, string channelString, string fileName, string directoryPass);
        /// <summary>
        /// Signature for a call that takes a row index and returns the ShareChunk for that row.
        /// </summary>
        private delegate ShareChunk getListViewItmeShareChunkDataDelegate(int index);
        private delegate void showMessageBoxDelegate(IWin32Window owner, string message, string title, MessageBoxButtons button, MessageBoxIcon icon);
        #endregion

        #region public properties

		#endregion

        #region public static property
        #endregion

        #region private method

        #endregion
    }
    #endregion

    #region enum
    #endregion

    #region static class
    #endregion

    #region class eventArgs
    #endregion
}
