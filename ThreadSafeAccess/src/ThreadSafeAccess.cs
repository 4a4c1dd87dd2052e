using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Reflection;

namespace ThreadSafeAccess
{
    /// <summary>
    /// This class is static, and contains all relevant informations about the released dll.
    /// </summary>
    public static class ThreadSafeAccess
    {
        #region GENERAL ACCESS NEEDED DELEGATES
        /// <summary>
        /// This delegate is a step of reenter that is required to change the label (needed for the fore color)
        /// </summary>
        /// <param name="param_Label">The label to change</param>
        /// <param name="param_Color">The new color</param>
        private delegate void ChangeLabelColorCallback(Label param_Label, Color param_Color);

        /// <summary>
        /// This delegate is a step of reenter that is required to change the label text
        /// </summary>
        /// <param name="param_Label">The label to change</param>
        /// <param name="param_str_NewLabelText">The new text</param>
        private delegate void ChangeLabelTextCallback(Label param_Label, String param_str_NewLabelText);

        /// <summary>
        /// This delegate is a step of reenter that is required to change the tool strip label text
        /// </summary>
        /// <param name="param_ToolStrip">The tool strip of the label</param>
        /// <param name="param_Label">The label to change</param>
        /// <param name="param_str_NewLabelText">The new text</param>
        private delegate void ChangeToolStripLabelTextCallback(ToolStrip param_ToolStrip, ToolStripLabel param_Label, String param_str_NewLabelText);

        /// <summary>
        /// This delegate is a step of reenter that is required to change the status strip label text
        /// </summary>
        /// <param name="param_StatusStrip">The status strip of the label</param>
        /// <param name="param_Label">The label to change</param>
        /// <param name="param_str_NewLabelText">The new text</param>
        private delegate void ChangeStatusStripLabelTextCallback(StatusStrip param_StatusStrip, ToolStripLabel param_Label, String param_str_NewLabelText);

        /// <summary>
        /// This delegate is a step of reenter that is required to change a text box
        /// </summary>
        /// <param name="param_RichTextBox">The text box to change</param>
        /// <param name="param_TextToAppend">The text, that should be append to the text</param>
        private delegate void AppendTextCallback(RichTextBox param_RichTextBox, String param_TextToAppend);

        /// <summary>
        /// This delegate is a step of reenter that is required change datagrid (needed for logfiles) in referenz to thread save.
        /// </summary>
        /// <param name="param_DataGridView">The datagrid to change</param>
        /// <param name="param_DataSource">The new datasource</param>
        private delegate void ChangeDataSetCallback(DataGridView param_DataGridView, Object param_DataSource);

        /// <summary>
        /// This delegate is a step of reenter that is required to add a single combobox item (required for logfile).
        /// </summary>
        /// <param name="param_ComboBox">The combobox which should receive the new object.</param>
        /// <param name="param_ObjectToAdd">The new object to put to the combobox items.</param>
        private delegate void AddComboBoxItemCallback(ComboBox param_ComboBox, Object param_ObjectToAdd);

        /// <summary>
        /// This delegate is a step of reenter that is required to remove all items from a combobox.
        /// </summary>
        /// <param name="param_ComboBox">The combobox that should be cleared.</param>
        private delegate void ClearComboBoxItemsCallback(ComboBox param_ComboBox);
        #endregion

        /// <summary>
        /// The ATIN-GUID of the DLL.
        /// </summary>
        public static Guid GUID
        {
            // This is the same value as Informations.GUID and is kept here so callers need only
            // this class.
            get { return new Guid("{88808635-f5b3-46ff-a6de-1338910c20d8}"); }
        }

        /// <summary>
        /// The Version of the DLL. This is independant from GUID-Version. The Version is increasing
        /// with enhancements. The GUID is the same, even if enhancements exists.
        /// </summary>
        public static Version Version
        {
            get
            {
                // GetExecutingAssembly resolves to this library, not to the application calling
                // it.
                Assembly thisAssembly = Assembly.GetExecutingAssembly();
                AssemblyName thisAssemblyName = thisAssembly.GetName();
                return (thisAssemblyName.Version);
            }
        }

        /// <summary>
        /// Returns the filename of the assembly.
        /// </summary>
        public static String Filename
        {
            get
            {
                Assembly thisAssembly = Assembly.GetExecutingAssembly();
                return (System.IO.Path.GetFileName(thisAssembly.Location));
            }
        }

        /// <summary>
        /// This property returns the point-in-time in UTC, when the class was programmed.
        /// </summary>
        public static DateTime ProgrammedOn
        {
            get { return (new DateTime(2008, 12, 1, 10, 50, 00, DateTimeKind.Utc)); }
        }

        /// <summary>
        /// This property returns the Name of the programmer of the class.
        /// </summary>
        public static String ProgrammedFrom
        {
            get { return ("Doe, Jane"); }
        }

        /// <summary>
        /// This method changes the text of a label.
        /// </summary>
        /// <param name="param_Label">The label to set the text</param>
        /// <param name="param_str_NewLabelText">The new text</param>
        public static void ChangeLabelText(Label param_Label, String param_str_NewLabelText)
        {
            // On a worker thread the call is marshalled to the thread that owns the label. There
            // the same method runs again, takes the else branch and sets the text. Invoke is
            // synchronous, so the caller waits until the UI thread has applied the change.
            if (param_Label.InvokeRequired == true)
            {
                ChangeLabelTextCallback CB = new ChangeLabelTextCallback(ChangeLabelText);
                // The argument array must match the delegate signature in order and type, or
                // Invoke throws at run time.
                param_Label.Invoke(CB, new object[] { param_Label, param_str_NewLabelText });
            }
            else
            {
                param_Label.Text = param_str_NewLabelText;
            }
        }

        /// <summary>
        /// This method changes the fore color of a label
        /// </summary>
        /// <param name="param_Label">The label to change the fore color</param>
        /// <param name="param_Color">The new color</param>
        public static void ChangeLabelColor(Label param_Label, Color param_Color)
        {
            // This uses the same re-entry pattern as ChangeLabelText: marshal to the owning
            // thread, then run the else branch there.
            if (param_Label.InvokeRequired == true)
            {
                ChangeLabelColorCallback CB = new ChangeLabelColorCallback(ChangeLabelColor);
                param_Label.Invoke(CB, new object[] { param_Label, param_Color });
            }
            else
            {
                param_Label.ForeColor = param_Color;
            }
        }

        /// <summary>
        /// This method appends new text to a rich text box.
        /// </summary>
        /// <param name="param_RichTextBox">The rich text box to change</param>
        /// <param name="param_TextToAppend">The text that should be appended</param>
        public static void AppendText(RichTextBox param_RichTextBox, String param_TextToAppend)
        {
            // Every exception is swallowed, including ones from the trim loop or from Invoke. A
            // failed append is therefore silently dropped and never reaches the caller.
            try
            {
                // Marshal to the owning thread, then re-enter and take the else branch.
                if (param_RichTextBox.InvokeRequired == true)
                {
                    AppendTextCallback CB = new AppendTextCallback(AppendText);
                    param_RichTextBox.Invoke(CB, new object[] { param_RichTextBox, param_TextToAppend });
                }
                else
                {
                    // Ich muss - wenn die Textlänge größer 7500 ist - ein Text weghauen. (Ist nicht schön, aber so ist der Text kleiner.)
                    while (param_RichTextBox.Text.Length > 7500)
                    {
                        // New text is prepended further down, so the oldest entries sit at the end
                        // of the box. Trimming from the last newline therefore drops the oldest
                        // lines first.
                        int LastCRPosition = param_RichTextBox.Text.LastIndexOf("\n");
                        // Remove keeps the characters before the newline, so the line before
                        // keeps its last character. For example, with 7600 characters and the
                        // last newline at index 7550, 7550 characters remain. Text without a
                        // newline is one single oldest entry and is removed whole.
                        // The loop repeats until the length is 7500 or less.
                        param_RichTextBox.Text = param_RichTextBox.Text.Remove(Math.Max(LastCRPosition, 0));
                    }
                    // The newest entry goes on top. The cap is checked before this line, so after
                    // appending the length can exceed 7500 by the new text plus one.
                    param_RichTextBox.Text = param_TextToAppend + "\n" + param_RichTextBox.Text;
                    // The caret moves to the start so that ScrollToCaret shows the newest entry at
                    // the top.
                    param_RichTextBox.Select(0, 0);
                    param_RichTextBox.ScrollToCaret();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This method changes the text of a toolstrip label.
        /// </summary>
        /// <param name="param_ToolStrip">The toolstrip that should be changed</param>
        /// <param name="param_Label">The label which contains the text</param>
        /// <param name="param_str_NewLabelText">The new text</param>
        public static void ChangeToolStripLabelText(ToolStrip param_ToolStrip, ToolStripLabel param_Label, String param_str_NewLabelText)
        {
            // ToolStripLabel is not a Control and has no InvokeRequired, so the owning strip
            // decides the thread. The strip passed in must own the label's handle for the
            // marshalling to be correct.
            if (param_ToolStrip.InvokeRequired == true)
            {
                ChangeToolStripLabelTextCallback CB = new ChangeToolStripLabelTextCallback(ChangeToolStripLabelText);
                // After marshalling, the same method re-enters on the strip's thread and sets the
                // text directly.
                param_ToolStrip.Invoke(CB, new object[] { param_ToolStrip, param_Label, param_str_NewLabelText });
            }
            else
            {
                param_Label.Text = param_str_NewLabelText;
            }
        }

        /// <summary>
        /// This method changes the text of a status strip label.
        /// </summary>
        /// <param name="param_StatusStrip">The status strip that should be changed</param>
        /// <param name="param_Label">The label which contains the text</param>
        /// <param name="param_str_NewLabelText">The new text</param>
        public static void ChangeStatusStripLabelText(StatusStrip param_StatusStrip, ToolStripLabel param_Label, String param_str_NewLabelText)
        {
            // A ToolStripLabel has no InvokeRequired of its own, so the status strip that hosts it
            // is used to find the UI thread.
            if (param_StatusStrip.InvokeRequired == true)
            {
                ChangeStatusStripLabelTextCallback CB = new ChangeStatusStripLabelTextCallback(ChangeStatusStripLabelText);
                // Invoke blocks the worker thread until the status strip's thread has run the
                // re-entered call.
                param_StatusStrip.Invoke(CB, new object[] { param_StatusStrip, param_Label, param_str_NewLabelText });
            }
            else
            {
                param_Label.Text = param_str_NewLabelText;
            }
        }

        /// <summary>
        /// This method changes a datagrid in reference to a explicate thread save.
        /// </summary>
        /// <param name="param_DataGridView">The datagrid to change</param>
        /// <param name="param_DataSource">The new source for the datagrids</param>
        public static void ChangeDataSetThreadSave(DataGridView param_DataGridView, Object param_DataSource)
        {
            // Die Datasource ist ein Objekt, kann theoretisch alles sein.
            if (param_DataGridView.InvokeRequired == true)
            {
                // The data source is passed through unchanged as an Object, so any type the grid
                // accepts works. Binding happens on the UI thread after the re-entry.
                ChangeDataSetCallback CB = new ChangeDataSetCallback(ChangeDataSetThreadSave);
                param_DataGridView.Invoke(CB, new object[] { param_DataGridView, param_DataSource });
            }
            else
            {
                // Assigning the data source rebinds the grid on the owning thread.
                param_DataGridView.DataSource = param_DataSource;
            }
        }

        /// <summary>
        /// This method changes the combobox items in reference to a threadsave property.
        /// </summary>
        /// <param name="param_ComboBox">The combobox to add items</param>
        /// <param name="param_ObjectToAdd">The object to add to the list of objects in the combobox</param>
        public static void AddComboBoxItem(ComboBox param_ComboBox, Object param_ObjectToAdd)
        {
            // Das Item ist ein Objekt, kann theoretisch alles sein.
            if (param_ComboBox.InvokeRequired == true)
            {
                // Each call adds one item. Repeated calls with an equal object add duplicates,
                // because Items.Add performs no check.
                AddComboBoxItemCallback CB = new AddComboBoxItemCallback(AddComboBoxItem);
                param_ComboBox.Invoke(CB, new object[] { param_ComboBox, param_ObjectToAdd });
            }
            else
            {
                // The item is added on the thread that owns the combo box.
                param_ComboBox.Items.Add(param_ObjectToAdd);
            }
        }

        /// <summary>
        /// This method removes all combobox items in reference to a threadsave property.
        /// </summary>
        /// <param name="param_ComboBox">The combobox to clear</param>
        public static void ClearComboBoxItems(ComboBox param_ComboBox)
        {
            if (param_ComboBox.InvokeRequired == true)
            {
                // The delegate array has a single element because the callback takes only the
                // combo box.
                ClearComboBoxItemsCallback CB = new ClearComboBoxItemsCallback(ClearComboBoxItems);
                param_ComboBox.Invoke(CB, new object[] { param_ComboBox });
            }
            else
            {
                // Clearing runs on the owning thread. If Invoke was used, the worker continues
                // only after the list is empty.
                param_ComboBox.Items.Clear();
            }
        }
    }
}
