using System;
using System.Collections.Generic;
using System.Threading;

namespace Types {
    /// <summary>
    /// Display settings for the console. Colours are plain ints, and every default lies within 0 to
    /// 0xFFFFFF with no high byte set. Nothing here checks or converts them. Setting a property
    /// never raises Changed, so whoever edits the theme must call issueChanged afterwards with a
    /// reason. Changed is a public field, not an event, so any holder can replace or clear the
    /// whole listener list rather than only add to it. Culture is captured once from the
    /// constructing thread and does not follow later culture changes. Store may be null, and
    /// issueChanged then always fires on the calling thread.
    /// </summary>
    public class Theme {
        /// <summary>
        /// The audio storage
        /// </summary>
        private Store Store_;

        /// <summary>
        /// The audio storage
        /// </summary>
        public Store Store { get => Store_; private set => Store_ = value; }

        /// <summary>
        /// The font family
        /// </summary>
        private string FontFamily_;

        /// <summary>
        /// The font family
        /// </summary>
        public string FontFamily { get => FontFamily_; set => FontFamily_ = value; }

        /// <summary>
        /// The font size
        /// </summary>
        private float FontSize_;

        /// <summary>
        /// The font size
        /// </summary>
        public float FontSize { get => FontSize_; set => FontSize_ = value; }

        /// <summary>
        /// The font style
        /// </summary>
        private byte FontStyle_;

        /// <summary>
        /// The font style
        /// </summary>
        public byte FontStyle { get => FontStyle_; set => FontStyle_ = value; }

        /// <summary>
        /// The caption foreground color
        /// </summary>
        private int CaptionFore_;

        /// <summary>
        /// The caption foreground color
        /// </summary>
        public int CaptionFore { get => CaptionFore_; set => CaptionFore_ = value; }

        /// <summary>
        /// The caption background color
        /// </summary>
        private int CaptionBack_;

        /// <summary>
        /// The caption background color
        /// </summary>
        public int CaptionBack { get => CaptionBack_; set => CaptionBack_ = value; }

        /// <summary>
        /// The data foreground color
        /// </summary>
        private int DataFore_;

        /// <summary>
        /// The data foreground color
        /// </summary>
        public int DataFore { get => DataFore_; set => DataFore_ = value; }

        /// <summary>
        /// The data background color
        /// </summary>
        private int DataBack_;

        /// <summary>
        /// The data background color
        /// </summary>
        public int DataBack { get => DataBack_; set => DataBack_ = value; }

        /// <summary>
        /// The scope foreground color
        /// </summary>
        private int ScopeFore_;

        /// <summary>
        /// The scope foreground color
        /// </summary>
        public int ScopeFore { get => ScopeFore_; set => ScopeFore_ = value; }

        /// <summary>
        /// The scope background color
        /// </summary>
        private int ScopeBack_;

        /// <summary>
        /// The scope background color
        /// </summary>
        public int ScopeBack { get => ScopeBack_; set => ScopeBack_ = value; }

        /// <summary>
        /// The toolbar foreground color
        /// </summary>
        private int ToolFore_;

        /// <summary>
        /// The toolbar foreground color
        /// </summary>
        public int ToolFore { get => ToolFore_; set => ToolFore_ = value; }

        /// <summary>
        /// The toolbar background color
        /// </summary>
        private int ToolBack_;

        /// <summary>
        /// The toolbar background color
        /// </summary>
        public int ToolBack { get => ToolBack_; set => ToolBack_ = value; }

        /// <summary>
        /// The toolbar over color
        /// </summary>
        private int ToolOver_;

        /// <summary>
        /// The toolbar over color
        /// </summary>
        public int ToolOver { get => ToolOver_; set => ToolOver_ = value; }

        /// <summary>
        /// The selected foreground color
        /// </summary>
        private int SelectedFore_;

        /// <summary>
        /// The selected foreground color
        /// </summary>
        public int SelectedFore { get => SelectedFore_; set => SelectedFore_ = value; }

        /// <summary>
        /// The selected background color
        /// </summary>
        private int SelectedBack_;

        /// <summary>
        /// The selected background color
        /// </summary>
        public int SelectedBack { get => SelectedBack_; set => SelectedBack_ = value; }

        /// <summary>
        /// The selected cell position color
        /// </summary>
        private int SelectedCell_;

        /// <summary>
        /// The selected cell position color
        /// </summary>
        public int SelectedCell { get => SelectedCell_; set => SelectedCell_ = value; }

        /// <summary>
        /// The grid-line color
        /// </summary>
        private int GridLine_;

        /// <summary>
        /// The grid-line color
        /// </summary>
        public int GridLine { get => GridLine_; set => GridLine_ = value; }

        /// <summary>
        /// The color of controls
        /// </summary>
        private int ControlColor_;

        /// <summary>
        /// The color of controls
        /// </summary>
        public int ControlColor { get => ControlColor_; set => ControlColor_ = value; }

        /// <summary>
        /// The alternate color of controls
        /// </summary>
        private int AlternateColor_;

        /// <summary>
        /// The alternate color of controls
        /// </summary>
        public int AlternateColor { get => AlternateColor_; set => AlternateColor_ = value; }

        /// <summary>
        /// The color of the voice
        /// </summary>
        private int VoiceColor_;

        /// <summary>
        /// The color of the voice
        /// </summary>
        public int VoiceColor { get => VoiceColor_; set => VoiceColor_ = value; }

        /// <summary>
        /// The culture of the theme
        /// </summary>
        private string Culture_;

        /// <summary>
        /// The culture of the theme
        /// </summary>
        public string Culture { get => Culture_; set => Culture_ = value; }

        /// <summary>
        /// The storage of custom colors
        /// </summary>
        private readonly List<int> CustomColors_ = new List<int>();

        /// <summary>
        /// The storage of custom colors
        /// </summary>
        public List<int> CustomColors => CustomColors_;

        /// <summary>
        /// The UI information of the theme
        /// </summary>
        public UI.Info Info => Info_;

        /// <summary>
        /// Holds .Info
        /// </summary>
        private readonly UI.Info Info_ = new UI.Info();

        /// <summary>
        /// This action is called when the theme has changed
        /// </summary>
        public Action<Theme, string> Changed;

        /// <summary>
        /// Constructs the Types.Theme on a specified Store
        /// </summary>
        /// <param name="store">The Store to put the Theme on</param>
        public Theme(Store store) {
            // remember the store
            Store = store;

            // use the default font family
            FontFamily = "CleanTT";

            // set the font size
            FontSize = 8.25f;

            // set normal font style
            FontStyle = 0;

            // set the caption colors
            CaptionFore = 0xC0C0C0;
            CaptionBack = 0x404040;

            // set the data colors
            DataFore = 0xFFFFFF;
            // Zero is an ordinary colour value in this scheme, not a marker for an unset field.
            DataBack = 0;

            // set the green color
            ScopeFore = 0x00FF00;
            ScopeBack = 0;

            // set the toolbar colors
            ToolFore = 0;
            ToolBack = 0xC0C0C0;
            ToolOver = 0xFFFFFF;

            // set the selected options
            SelectedFore = 0xFFFFFF;
            SelectedBack = 0xFF;
            SelectedCell = 0xC0;

            // set the grid-line color
            GridLine = 0xFFFFFF;

            // set the color of buttons
            ControlColor = 0xFF0000;
            AlternateColor = 0xFFFF00;

            // set the voice color
            VoiceColor = 0x00FF00;

            // set the culture to the current culture
            Culture = Thread.CurrentThread.CurrentCulture.Name;
        }

        /// <summary>
        /// Used to alert of a change
        /// </summary>
        /// <param name="reason">The reason for it</param>
        public void issueChanged(string reason) {
            // declare the store context
            var context = Store?.Context;

            // check if we are already on the context, or there is none
            if (SynchronizationContext.Current == context || context == null) {
                // fire the event directly
                Changed?.Invoke(this, reason);
                // Firing directly keeps the call synchronous, and returning here stops a second,
                // posted notification. On the other path Post is asynchronous. Listeners run after
                // issueChanged returns and read the theme as it is then, not as it was at the
                // call. The lambda rereads Changed, so a listener removed before it runs is
                // skipped.
                return;
            }

            // check if anyone is listening
            if (Changed != null) {
                // send to the store context
                context.Post(state => { Changed?.Invoke(this, reason); }, this);
            }
        }
    }
}
