/*
 * Collects editor settings in the `editor` class and opens an `EditForm` with them, either as a
 * modeless window or as a modal dialog owned by a given form. Callers set properties first and
 * then call `DisplayEditForm`, which copies the fields onto a new form. Only the modal overload
 * reads results back: the edited text and the final window size are stored again after the dialog
 * closes. `DLLInfo` reports this assembly's version, and `EmptyStub` has no behaviour.
 */
using System;
using System.Windows.Forms;

namespace editform
{
    public class EmptyStub
    {
        public EmptyStub()
        {

        }

        
    }

    public class DLLInfo
    {
        public DLLInfo()
        {

        }

        public string GetVersion()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

    }

    public class editor
    {
        private string _windowtitle = string.Empty;
        private string _documenttext = string.Empty;
        private bool _allowdiscaccess = true;
        private bool _allowrtf = true;
        private string _filetoopen = string.Empty;

        /// <summary>
        /// Size(0, 0) marks the size as unset, and each display method then picks its own fallback.
        /// </summary>
        private System.Drawing.Size _startsize = new System.Drawing.Size(0, 0);
        private bool _EnableSaveFileDialogWhenClosing=true;
        /// <summary>
        /// Left null unless `StartingFont` is set, in which case the form keeps its own font.
        /// </summary>
        private System.Drawing.Font _StartFont = null;

        private bool _UseAdvancedPrint = false;
        private bool _UseSpeechRecognition = false;
        private bool _UseSpellCheck = false;
        
        public editor()
        {

        }

        /// <summary>
        /// `Show` returns at once, so nothing is read back from the form. `SaveOnCloseDialog`,
        /// `AdvancedPrint`, `EnableSpeech` and `EnableSpellCheck` are not passed here, so they keep
        /// the form's own values.
        /// </summary>
        public void DisplayEditForm()
        {
            EditForm e = new EditForm();
            e.AllowDiscAccess = _allowdiscaccess;
            e.AllowRtf = _allowrtf;
            e.DocumentText = _documenttext;
            e.Title = _windowtitle;
            e.StartFileName = _filetoopen;

            if (_startsize != new System.Drawing.Size(0, 0))
            {
                e.StartSize = _startsize;
            }
            else
            {
                // Fixed fallback size used when no start size was set.
                e.StartSize = new System.Drawing.Size(711, 481);
            }

            if (_StartFont != null)
            {
                e.StartFont = _StartFont ;
            }
            
            e.Show();
        }

        /// <summary>
        /// Shows the editor modally with `f` as owner and blocks until it closes.
        /// </summary>
        public void DisplayEditForm(Form  f)
        {
            EditForm e = new EditForm();
            e.AllowDiscAccess = _allowdiscaccess;
            e.AllowRtf = _allowrtf;
            e.SaveOnCloseDialog = _EnableSaveFileDialogWhenClosing;
            e.DocumentText = _documenttext;
            e.Title = _windowtitle;
            e.StartFileName = _filetoopen;
            e.AdvancedPrint = _UseAdvancedPrint;
            e.EnableSpeech = _UseSpeechRecognition;
            e.EnableSpellCheck = _UseSpellCheck;

            // An all-zero size means no size was set. In that case the editor opens at the
            // owner's size minus 16 wide and 42 high, for example 800 by 600 becoming 784 by 558.
            if (_startsize != new System.Drawing.Size(0, 0))
            {
                e.StartSize = _startsize;
            }
            else
            {
                
                // Writes into the field, so the computed size is also what `StartingWindowSize`
                // returns until the read-back below overwrites it.
                _startsize.Height = f.Height - 42;
                _startsize.Width = f.Width - 16;
                e.StartSize = _startsize;
            }

            if (_StartFont != null)
            {
                e.StartFont = _StartFont;
            }

            e.ShowDialog(f);
            // Read after the dialog closes, so `Document` returns the edited text and the next
            // call opens at the size the user left.
            _documenttext = e.DocumentText;
            _startsize = e.Size;
            // A form shown with `ShowDialog` is not disposed when it closes, so it is disposed
            // here explicitly.
            e.Close();
            if ((e != null))
            {
                e.Dispose();
            }
            
        }


        public bool AllowRtf
        {
            get { return _allowrtf; }
            set { _allowrtf = value; }
        }

        public bool AllowDiscAccess
        {
            get { return _allowdiscaccess; }
            set { _allowdiscaccess = value; }
        }

        public bool UseSaveFileDialogWhenClosing
        {
            set { _EnableSaveFileDialogWhenClosing = value; }
            get { return _EnableSaveFileDialogWhenClosing; }
        }

        public string Document
        {
            get { return _documenttext; }
            set { _documenttext = value; }
        }

        public string WindowTitle
        {
            get { return _windowtitle; }
            set { _windowtitle = value; }
        }

        /// <summary>
        /// Write-only; the value is handed to the form as `StartFileName`.
        /// </summary>
        public string FileToOpen
        {
            set { _filetoopen = value; }
        }

        /// <summary>
        /// Setting Size(0, 0) brings back the fallback size on the next display.
        /// </summary>
        public System.Drawing.Size StartingWindowSize
        {
            get { return _startsize; }
            set { _startsize = value; }
        }

        public System.Drawing.Font StartingFont
        {
            set { _StartFont = value;  }
        }

        public bool UseAdvancedPrintForm
        {
            set { _UseAdvancedPrint = value; }
        }

        public bool UseSpeechRecognition
        {
            set { _UseSpeechRecognition = value; }
        }

        public bool UseSpellCheck
        {
            set { _UseSpellCheck = value; } 
        }

    }

}
