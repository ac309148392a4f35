using System;
using System.Drawing;
using System.Windows.Forms;
using Cysalix.Data.Database;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Util;

namespace MyData.Components.Services.LoggingAppenders
{
    /// <summary>
    /// MSSql appender usually logged informaton into a MSSQL Database
    /// </summary>
    public class MssqlAppender : AdoNetAppender
    {
        private static IDatabaseService _databaseService;

        /// <summary>
        /// Database service used to fetch connection string
        /// </summary>
        public static IDatabaseService AppenderDatabaseService
        {
            get { return _databaseService; }
            set { _databaseService = value; }
        }
        /// <summary>
        /// Workaround for one user to connect as database owner and others as lower privileged account. 
        /// In this case if one user is logged in with database owner privilege, all others will be logged 
        /// with queires with that user name and thus causing permission issues.
        /// </summary>
        public string ConnectionString
        {
            get { return base.ConnectionString; }
            // The assigned value is ignored. The string always comes from AppenderDatabaseService,
            // or is empty while no service is set.
            set {
                // This property hides the base one rather than overriding it. Code holding an
                // AdoNetAppender reference, as LoggerService does, calls the base setter and skips
                // this logic.
                if (_databaseService == null)
                {
                    base.ConnectionString = string.Empty;
                } else {
                    base.ConnectionString = _databaseService.ConnectionString;
                }
            }
        }
    }

    /// <summary>
    /// ToolStripStatusLabelAppender sets the labelControl property to show messages to the status bar text
    /// </summary>
    public class ToolStripStatusLabelAppender : AppenderSkeleton
    {
        /// <summary>
        /// Shows each rendered event as the text of a status-bar label. It is detached
        /// automatically when the label's form closes.
        /// </summary>
        private delegate void UpdateControlDelegate(string text);
        /// <summary>
        /// Static, so the label is shared by every instance of this appender. Setting it on one
        /// instance changes where all of them write.
        /// </summary>
        private static ToolStripStatusLabel _ToolStripStatusLabel;
        /// <summary>
        /// Per instance. It holds the form whose FormClosed handler this instance has added.
        /// </summary>
        private Form _ContainerForm;
        private readonly LevelMapping _LevelMapping = new LevelMapping();
        private int _MaxTextLength = 100000;

        

        /// <summary>
        /// ToolStripStatusLabel property sets _ToolStripStatusLabel
        /// </summary>
        public ToolStripStatusLabel ToolStripStatusLabel
        {
            get { return _ToolStripStatusLabel; }
            set
            {
                // Reassigning the same label does nothing, so the close handler is never added
                // twice.
                if (!ReferenceEquals(value, _ToolStripStatusLabel))
                {
                    // The handler is removed from the previous form first, so that form's closing
                    // no longer clears the new label.
                    if (_ContainerForm != null)
                    {
                        _ContainerForm.FormClosed -= containerForm_FormClosed;
                        _ContainerForm = null;
                    }

                    if (value != null)
                    {
                        // The label must already sit on a ToolStrip inside a form. The closing
                        // handler is attached to that form.
                        _ContainerForm = value.GetCurrentParent().FindForm();
                        if (_ContainerForm != null)
                        {
                            _ContainerForm.FormClosed += containerForm_FormClosed;
                        }
                    }
                    _ToolStripStatusLabel = value;
                }
            }
        }

        /// <summary>
        ///  Adds a level mapping entry to the appender.
        /// </summary>
        /// <param name="mapping"></param>
        public void AddMapping(LevelTextStyle mapping)
        {
            _LevelMapping.Add(mapping);
        }

        /// <summary>
        /// Max Text Output. Only values greater than zero are accepted.
        /// </summary>
        /// <value>The length.</value>
        public int MaxBufferLength
        {
            get { return _MaxTextLength; }
            set {
                // Zero and negative values are ignored, and the previous length is kept. The
                // default is 100000.
                if (value > 0)
                    _MaxTextLength = value;
            }
        }

        /// <summary>
        /// Containes options that need to be changed at runtimes
        /// </summary>
        /// <see cref="IOptionHandler.ActivateOptions">
        /// IOptionHandler.ActivateOptions
        /// </see>
        public override void ActivateOptions()
        {
            base.ActivateOptions();
            // The level styles are activated together with the appender, so their colours and
            // fonts are resolved before the first event.
            _LevelMapping.ActivateOptions();
        }

        /// <summary>
        /// This method is called by the AppenderSkeleton.DoAppend method
        /// </summary>
        /// <param name="loggingEvent">Loging event to be rendered and posted</param>
        protected override void Append(LoggingEvent LoggingEvent)
        {
            // Events logged while no label is set are dropped.
            if (_ToolStripStatusLabel != null)
            {
                // Events may come from any thread. The event is rendered here, and BeginInvoke hands
                // its text to the UI thread without waiting: log4net holds its locks around Append,
                // so waiting would deadlock whenever the UI thread logs or changes the appenders.
                if (_ToolStripStatusLabel.GetCurrentParent().InvokeRequired)
                {
                    _ToolStripStatusLabel.GetCurrentParent().BeginInvoke(
                        new UpdateControlDelegate(UpdateControl),
                        new object[] { RenderLoggingEvent(LoggingEvent) });
                }
                else
                {
                    UpdateControl(RenderLoggingEvent(LoggingEvent));
                }
            }
        }

        /// <summary>
        /// Function to capture logging events and set Text for the  _ToolStripStatusLabel
        /// </summary>
        /// <param name="text"></param>
        private void UpdateControl(string text)
        {
            // The label shows only the most recent event. Each event replaces the previous text;
            // one handed on after the label's form closed is dropped.
            if (_ToolStripStatusLabel != null)
                _ToolStripStatusLabel.Text = text;
        }

        /// <summary>
        /// Clearing the label unhooks the handler and stops later events from writing to a closed
        /// form's control.
        /// </summary>
        private void containerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.ToolStripStatusLabel = null;
        }

        /// <summary>
        /// This function overreide ths OptionHandler Close method
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
            if (_ContainerForm != null)
            {
                _ContainerForm.FormClosed -= containerForm_FormClosed;
                _ContainerForm = null;
            }
        }
        /// <summary>
        /// This appender requires a layout
        /// </summary>
         protected override bool RequiresLayout
        {
            // The text shown comes from RenderLoggingEvent, so a layout must be configured.
            get { return true; }
        }

        /// <summary>
        /// Search the log4net repository for an ToolsStripMenuLabelAppender instance with the name
        /// and, if found, set the ToolStripStatusLabelAppender of that instance.
        /// </summary>
        /// <param name="inputControl">
        /// In its present implementation, this function expects and inputControl
        /// of the System.Windows.Forms.ToolStripStatusLabel type.
        /// </param>
        /// <param name="appenderName">
        /// The name of a ToolStripStatusLabelAppender instance supplied either
        /// in the application configuration or custom XML document.
        /// </param>
        /// <returns>
        /// Returns true if an ToolStripStatusLabel appender with the supplied name was found and
        /// the supplied control was set in that instance, otherwise false.
        /// </returns>
        public static bool SetToolStripStatusLabel(ToolStripStatusLabel inputControl, string appenderName)
        {
            // A null name matches nothing.
            if (appenderName == null)
                return false;

            IAppender[] allAppenders = LogManager.GetRepository().GetAppenders();

            foreach (IAppender appender in allAppenders)
            {
                // Only the first appender with the name is checked. If it is of another type, the
                // search ends with false.
                if (appender.Name == appenderName)
                {
                    if (appender is ToolStripStatusLabelAppender)
                    {
                        ToolStripStatusLabelAppender toolStripStatusLabelAppender = (ToolStripStatusLabelAppender)appender;
                        // Because the label field is static, this also changes the label for every
                        // other instance.
                        toolStripStatusLabelAppender.ToolStripStatusLabel = inputControl;
                        return true;
                    }
                    break;
                }
            }
            return false;
        }

        /// <summary>
        /// This class represents the style to be used for the rendered text.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Error is rendered using values from the appender Output events.
        /// </para>
        /// <para>
        /// Valid colors are: <c>AppWorkspace</c>, <c>ActiveBorder</c>,
        /// <c>ActiveCaptionText</c>, <c>ControlText</c>, <c>Control</c>,
        /// <c>Desktop</c>, <c>GradientInactiveCaption</c>,
        /// <c>GradientActiveCaption</c>, <c>Highlight</c>,
        /// <c>HighlightText</c>, <c>HotTrack</c>,
        /// <c>InactiveBorder</c>, <c>InactiveCaptionText</c>,
        /// <c>InfoText</c>, <c>Info</c>, <c>ButtonFace</c>,
        /// <c>ButtonHighlight</c>, <c>ButtonShadow</c>,
        /// <c>GrayText</c>, <c>Menu</c>, <c>MenuBar</c>,
        /// <c>MenuHighlight</c>, <c>MenuText</c>,
        /// <c>ScrollBar</c>, <c>ControlDark</c>,
        /// <c>ControlDarkDark</c>, <c>ControlLightLight</c>,
        /// <c>ControlLight</c>, or <c>WindowFrame</c>.
        /// </para>
        /// </remarks>
        public class LevelTextStyle : LevelMappingEntry
        {
            // Private members
            private string _textColorName = "ControlText";
            private string _backColorName = "Control";
            private Color _textColor;
            private Color _backColor;
            private FontStyle _fontStyle;
            private float _pointSize;
            private bool _bold;
            private bool _italic;
            private string _fontFamilyName;
            private Font _font;

            /// <summary>
            /// The color to use when rendering the event level string.
            /// </summary>
            public string TextColorName
            {
                get { return _textColorName; }
                set { _textColorName = value; }
            }

            /// <summary>
            /// The background color to use when rendering the event level string.
            /// </summary>
            public string BackColorName
            {
                get { return _backColorName; }
                set { _backColorName = value; }
            }

            /// <summary>
            /// The font family to use when rendering the event level string.
            /// </summary>
            public string FontFamilyName
            {
                get { return _fontFamilyName; }
                set { _fontFamilyName = value; }
            }

            /// <summary>
            /// The font to use when rendering the event level string.
            /// </summary>
            public bool Bold
            {
                get { return _bold; }
                set { _bold = value; }
            }

            /// <summary>
            /// The font to use when rendering the event level string.
            /// </summary>
            public bool Italic
            {
                get { return _italic; }
                set { _italic = value; }
            }

            ///<summary>
            /// The point size of the font to use when rendering the font.
            /// </summary>
            ///<remarks>
            /// <para>
            /// A decimal value is set using a period as separator, e.g. 12.5.
            /// </para>
            /// <para>
            /// Split from the settings of the font, because
            /// log4j and log4net configuration allows to set the point size as a
            /// separate value.
            /// </para>
            /// </remarks>
            public float PointSize
            {
                get { return _pointSize; }
                set { _pointSize = value; }
            }

            /// <summary>Initializes this LevelTextStyle instance.</summary>
            /// <remarks>
            /// <para>
            /// This method is part of the <see cref="IOptionHandler"/> delayed object
            /// activation scheme. The <see cref="ActivateOptions"/> method must be called
            /// on this object after the configuration properties have
            /// been set.
            /// </para>
            /// </remarks>
            /// <see cref="IOptionHandler.ActivateOptions">
            /// IOptionHandler.ActivateOptions
            /// </see>
            public override void ActivateOptions()
            {
                base.ActivateOptions();
                // An unknown colour name does not throw. It yields a colour with all ARGB
                // components zero.
                _textColor = Color.FromName(_textColorName);
                _backColor = Color.FromName(_backColorName);

                // Bold and Italic are combined into one style, so both may apply together.
                if (_bold)
                {
                    _fontStyle |= FontStyle.Bold;
                }

                if (_italic)
                {
                    _fontStyle |= FontStyle.Italic;
                }

                // A font is built only when a family name is configured. Otherwise Font stays
                // null.
                if (_fontFamilyName != null)
                {
                    // A point size of zero or below falls back to 8.25.
                    float pointSize = _pointSize > 0 ? _pointSize : 8.25f;
                    // If the font cannot be created, no exception escapes. Font is left null, so
                    // users of Font must handle null.
                    try
                    {
                        _font = new Font(_fontFamilyName, pointSize, _fontStyle);
                    }
                    catch (Exception)
                    {
                        _font = null;
                    }
                }
            }

            #region Public Properties

            /// <summary>
            /// Gets the color for the text of the logged event
            /// </summary>
            internal Color TextColor
            {
                 get
                {
                    return _textColor;
                }
            }

            /// <summary>
            /// Gets the background color for the logged message
            /// </summary>
            internal Color BackColor
            {
                 get
                {
                    return _backColor;
                }
            }

            /// <summary>
            /// Gets the font for the logged message
            /// </summary>
            internal FontStyle FontStyle
            {
                 get
                {
                    return _fontStyle;
                }
            }

            /// <summary>
            /// Gets the font for the logged message
            /// </summary>
            internal Font Font
            {
                 get
                {
                    return _font;
                }
            }

            #endregion
        }
    }
}
