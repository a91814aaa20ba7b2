/*
 * Static helpers that create Windows shortcuts through the WSH COM object, download a URI into a
 * response stream, copy a stream to a file in 256-byte chunks, write an icon file only if none
 * exists, and turn an Image into an OLE IPictureDisp. The download and write helpers are meant to
 * be chained: the stream returned by DownloadStreamFile is consumed and closed by WriteStreamFile.
 * Each fallible method moves a step marker forward as it goes. On failure it passes that marker to
 * ThrowError, which throws a new Exception naming the class, the method and the last step reached.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IWshRuntimeLibrary;
using System.Net;
using System.IO;
using stdole;

namespace Dev.Interop.AssinadorEVDAREX {
    static class Util {
        const string _THIS = "UTIL";
        const string _SAVEICON = "SAVEICON";
        const string _DOWNLOADSTREAMFILE = "DOWNLOADSTREAMFILE";
        const string _WRITESTREAMFILE = "WRITESTREAMFILE";
        const string _CREATESHORTCUT = "CREATESHORTCUT";
      
        #region THROW EXCEPTION

        /// <summary>
        /// Always throws. Example: message M from CreateShorcut failing at step 03 with inner text
        /// T gives "M (UTIL.CREATESHORTCUT.03: T)". Only the inner exception's Message text is
        /// carried over, not the exception object.
        /// </summary>
        public static void ThrowError(string message, Exception exception, string className, string idMetodo, string errPoint) {
            throw new Exception(String.Format("{0} ({1}.{2}.{3}: {4})", message, className, idMetodo, errPoint, exception.Message));
        }
        
        #endregion THROW EXCEPTION

        #region CREATE SHORTCUT

        public static void CreateShorcut(string linkName, string targetPath, string description, string icoFullPath) {
            // Moved forward before each step, so the exception thrown from the catch names the
            // last step reached.
            string _erroPoint = "00";
            try {
                _erroPoint = "01";
                WshShell shell = new WshShell();
                _erroPoint = "02";
                // dynamic sets the COM shortcut's properties by late binding; nothing is written
                // to disk until Save.
                dynamic shortcut = shell.CreateShortcut(linkName);
                _erroPoint = "02";
                shortcut.TargetPath = targetPath;
                _erroPoint = "03";
                shortcut.Description = description;
                _erroPoint = "04";
                // The shortcut starts in the target's own folder, e.g. C:\X for
                // C:\X\AssinadorEVDAREX.jar.
                shortcut.WorkingDirectory = Path.GetDirectoryName(targetPath);
                _erroPoint = "05";
                shortcut.IconLocation = icoFullPath;
                _erroPoint = "06";
                shortcut.Save();
            } catch (Exception ex) {
                ThrowError( ex.Message, ex, _THIS, _CREATESHORTCUT, _erroPoint );
            }
        }

        #endregion CREATE SHORTCUT

        #region DOWNLOAD STREAMFILE

        /// <summary>
        /// Returns the open response stream; the caller owns it and must close it, which
        /// WriteStreamFile does.
        /// </summary>
        public static Stream DownloadStreamFile(Uri path) {
            string _erroPoint = "00";
            try {
                _erroPoint = "01";
                WebRequest request = WebRequest.Create(path);
                _erroPoint = "02";
                WebResponse response = request.GetResponse();
                _erroPoint = "03";
                return( response.GetResponseStream());
            } catch (Exception ex){
                ThrowError(Configuration.MsgErrorDownloadStreamFile, ex, _THIS, _DOWNLOADSTREAMFILE, _erroPoint);
            }
            // Reached only if ThrowError returned, and it always throws.
            return (null);
        }

        #endregion DOWNLOAD STREAMFILE

        #region WRITE STREAM FILE

        /// <summary>
        /// Takes ownership of readStream and closes it on success and on failure alike;
        /// FileMode.Create overwrites any existing file at fullPath.
        /// </summary>
        public static void WriteStreamFile(Stream readStream, string fullPath) {
            string _erroPoint = "00";
            FileStream saveFileStream = null;
            try {
                _erroPoint = "01";
                saveFileStream = new FileStream(fullPath, FileMode.Create, FileAccess.Write);
                _erroPoint = "02";
                int bytesSize = 256;
                _erroPoint = "03";
                Byte[] downloadBuffer = new byte[bytesSize];
                _erroPoint = "04";
                // Read may return fewer bytes than the buffer holds, so only the count returned is
                // written, and 0 ends the loop. E.g. a 600-byte stream read in full chunks goes
                // 256, 256, 88, 0.
                var bytesRead = readStream.Read( downloadBuffer , 0, bytesSize);

                while (bytesRead > 0 ) {
                    _erroPoint = "05";
                    saveFileStream.Write( downloadBuffer , 0, bytesRead);
                    _erroPoint = "06";
                    bytesRead = readStream.Read( downloadBuffer , 0, bytesSize);
                }
                _erroPoint = "07";
                readStream.Close();
                _erroPoint = "08";
                saveFileStream.Close();
            } catch (Exception ex) {
                ThrowError( Configuration.MsgErrorWriteStreamFile, ex, _THIS, _WRITESTREAMFILE, _erroPoint);
            } finally {
                // Repeats the closes from the try; closing an already closed stream has no effect,
                // so this matters only when the try failed part way.
                readStream.Close();
                if (saveFileStream != null) saveFileStream.Close();
            }
        }

        #endregion WRITE STREAM FILE

        #region CHECK FILE

        /// <summary>
        /// Also false when path names a directory, because FileInfo.Exists checks for files only.
        /// </summary>
        public static bool CheckFile(string path) {
            FileInfo fileInfo = new FileInfo( path );
            return( fileInfo.Exists );
        }

        #endregion CHECK FILE

        #region SAVE ICON

        public static void SaveIcon(Icon icon , string filePath ) {
            FileInfo fileInfo = new FileInfo( filePath );
            // An existing file is left untouched, so the icon is written at most once per path.
            if (fileInfo.Exists)
                return;
            string _erroPoint = "00";
            try {
                _erroPoint = "01";
                FileStream fileStream = new FileStream(filePath, FileMode.Create , FileAccess.Write);
                _erroPoint = "02";
                icon.Save(fileStream);
                _erroPoint = "03";
                fileStream.Close();
            } catch (Exception ex) {
                ThrowError(Configuration.MsgErrorSaveIcon, ex, _THIS, _SAVEICON, _erroPoint);
            }
        }
        #endregion SAVE ICON

        #region IPICTURE

        /// <summary>
        /// Subclasses AxHost only to reach its protected static GetIPictureFromPicture; one shared
        /// Instance serves every call because the conversion keeps no per-call state.
        /// </summary>
        private sealed class ImageOLEConverter : AxHost {
            
            public static readonly ImageOLEConverter Instance = new ImageOLEConverter();

            private ImageOLEConverter() : base(String.Empty) {
            }

            public object ConvertToIPicture(Image image ) {
                return GetIPictureFromPicture(image);
            }
        }

        /// <summary>
        /// Casts the converter's result to IPictureDisp, the OLE picture interface that COM callers
        /// use.
        /// </summary>
        public static IPictureDisp ConvertToIPicture(Image image) {
            return (IPictureDisp) ImageOLEConverter.Instance.ConvertToIPicture(image);
        }
        #endregion IPICTURE
    }
}
