/*
 * Wraps a RichTextBox in a UserControl and replaces its native scroll bars with two AEScrollBar
 * controls docked right and bottom. Most public members pass straight through to the inner box, so
 * callers see it much like a plain RichTextBox. The custom bars and the box's native scroll state
 * are kept in step through Win32 scroll calls. Content size arrives through ContentsResized and is
 * cached in lastContentsSize, and SetScrollbars reads it on every content or control resize. The
 * userVScrollFlag and userHScrollFlag flags mark a scroll driven by a custom bar, so that the
 * box's own scroll events do not refresh the bar in the middle of it.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VFP.Lib;

namespace VFP.Forms.BaseControls {
	/// <summary>
	/// The inner RichTextBox and both bars are created in InitializeComponent. Every pass-down
	/// member needs those fields to exist before it runs.
	/// </summary>
	public class AERichTextBox : UserControl {
		private System.ComponentModel.IContainer components;
		protected RichTextBox RichTextBox;
		protected AEScrollBar VerticalScrollBar;
		protected AEScrollBar HorizontalScrollBar;

		private bool scrollbarsVisible = true;

		/// <summary>
		/// Both refresh calls read RichTextBox.Handle, which creates the native window if it does
		/// not exist yet. The bars start disabled and hidden, with Maximum 1, until SetScrollbars
		/// decides otherwise.
		/// </summary>
		public AERichTextBox() {
			InitializeComponent();

			RefreshVerticalScrollBar();
			RefreshHorizontalScrollBar();
		}
		#region RichTextBox pass-down properties
		[System.ComponentModel.Category( "Behavior" ), System.ComponentModel.Description( "Gets or sets a value indicating whether automatic word selection is enabled." )]
		public bool AutoWordSelection {
			get { return RichTextBox.AutoWordSelection; }
			set { RichTextBox.AutoWordSelection = value; }
		}

		/// <summary>
		/// The new keyword hides the UserControl's own BackColor. Reading and writing go to the
		/// inner box only, so the wrapper's background behind the bars is left alone.
		/// </summary>
		[System.ComponentModel.Category( "Appearance" ), System.ComponentModel.Description( "Gets or sets the background color of the control." )]
		public new Color BackColor {
			get { return RichTextBox.BackColor; }
			set { RichTextBox.BackColor = value; }
		}

		[System.ComponentModel.Category( "Behavior" ), System.ComponentModel.Description( "Gets or sets the maximum number of characters the user can type or paste into the rich text box control." )]
		public int BulletIndent {
			get { return RichTextBox.BulletIndent; }
			set { RichTextBox.BulletIndent = value; }
		}

		[System.ComponentModel.Browsable( false )]
		public bool CanRedo => RichTextBox.CanRedo;

		[System.ComponentModel.Browsable( false )]
		public bool CanUndo => RichTextBox.CanUndo;

		/// <summary>
		/// Both context menu properties are redirected to the inner box, so a right-click over the
		/// text shows the menu. A click over the bars does not show it, because they are separate
		/// controls.
		/// </summary>
		public new ContextMenu ContextMenu {
			get { return RichTextBox.ContextMenu; }
			set { RichTextBox.ContextMenu = value; }
		}

		public new ContextMenuStrip ContextMenuStrip {
			get { return RichTextBox.ContextMenuStrip; }
			set { RichTextBox.ContextMenuStrip = value; }
		}

		[System.ComponentModel.Category( "Appearance" ), System.ComponentModel.Description( "Gets or sets the foreground color of the control." )]
		public new Color ForeColor {
			get { return RichTextBox.ForeColor; }
			set { RichTextBox.ForeColor = value; }
		}
		
		[System.ComponentModel.Category( "Behavior" ), System.ComponentModel.Description( "Gets or sets a value indicating whether the selected text in the text box control remains highlighted when the control loses focus." )]
		public bool HideSelection {
			get { return RichTextBox.HideSelection; }
			set { RichTextBox.HideSelection = value; }
		}

		[System.ComponentModel.Category( "Behavior" ), System.ComponentModel.Description( "Gets or sets the maximum number of characters the user can type or paste into the rich text box control." )]
		public int MaxLength {
			get { return RichTextBox.MaxLength; }
			set { RichTextBox.MaxLength = value; }
		}

		[System.ComponentModel.Category( "Behavior" ), System.ComponentModel.Description( "Gets or sets a value indicating whether this is a multiline RichTextBox control." )]
		public bool Multiline {
			get { return RichTextBox.Multiline; }
			set { RichTextBox.Multiline = value; }
		}

		[System.ComponentModel.Category( "Appearance" ), System.ComponentModel.Description( "Gets or sets the lines of text in a text box control." )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public string[] Lines {
			get { return RichTextBox.Lines; }
			set { RichTextBox.Lines = value; }
		}

		[System.ComponentModel.Category( "Behavior" ), System.ComponentModel.Description( "Gets or sets a value indicating whether text in the text box is read-only." )]
		public bool ReadOnly {
			get { return RichTextBox.ReadOnly; }
			set { RichTextBox.ReadOnly = value; }
		}

		/// <summary>
		/// Setting false clears Padding and disables both bars, which hides them through the
		/// EnabledChanged handlers. From then on SetScrollbars returns early. Setting true only
		/// invalidates the box. The bars come back on the next SetScrollbars call, which runs from
		/// OnResize or ContentsResized.
		/// </summary>
		[System.ComponentModel.Category( "Appearance" ), System.ComponentModel.Description( "Gets or sets the type of scroll bars to display in the RichTextBox control." )]
		public bool ScrollbarsVisible {
			get { return scrollbarsVisible; }
			set {
				scrollbarsVisible = value;
				if ( scrollbarsVisible ) RichTextBox.Invalidate();
				else {
					Padding = new Padding( 0, 0, 0, 0 );
					VerticalScrollBar.Enabled = false;
					HorizontalScrollBar.Enabled = false;
				}
			}
		}

		/// <summary>
		/// The getter passes straight through. Only the setter has the empty-box handling.
		/// </summary>
		[System.ComponentModel.Browsable( false )]
		public string SelectedRtf {
			get { return RichTextBox.SelectedRtf; }
			set {
				// In an empty box the selection is the whole (empty) text, so replacing the document
				// gives the same result, and an empty value changes nothing; Mono's RichTextBox throws
				// from SelectedRtf while it holds no text.
				if ( RichTextBox.TextLength > 0 ) RichTextBox.SelectedRtf = value;
				else if ( !string.IsNullOrEmpty( value ) ) RichTextBox.Rtf = value;
			}
		}

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public string SelectedText {
			get { return RichTextBox.SelectedText; }
			set { RichTextBox.SelectedText = value; }
		}

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public HorizontalAlignment SelectionAlignment {
			get { return RichTextBox.SelectionAlignment; }
			set { RichTextBox.SelectionAlignment = value; }
		}

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public RichTextBoxSelectionTypes SelectionType => RichTextBox.SelectionType;

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public Color SelectionColor {
			get { return RichTextBox.SelectionColor; }
			set { RichTextBox.SelectionColor = value; }
		}

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public Color SelectionBackColor {
			get { return RichTextBox.SelectionBackColor; }
			set { RichTextBox.SelectionBackColor = value; }
		}

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public bool SelectionBullet {
			get { return RichTextBox.SelectionBullet; }
			set { RichTextBox.SelectionBullet = value; }
		}

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public Font SelectionFont {
			get { return RichTextBox.SelectionFont; }
			set { RichTextBox.SelectionFont = value; }
		}

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public int SelectionHangingIndent {
			get { return RichTextBox.SelectionHangingIndent; }
			set { RichTextBox.SelectionHangingIndent = value; }
		}

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public int SelectionIndent {
			get { return RichTextBox.SelectionIndent; }
			set { RichTextBox.SelectionIndent = value; }
		}

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public int SelectionLength {
			get { return RichTextBox.SelectionLength; }
			set { RichTextBox.SelectionLength = value; }
		}

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public bool SelectionProtected {
			get { return RichTextBox.SelectionProtected; }
			set { RichTextBox.SelectionProtected = value; }
		}

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public int SelectionRightIndent {
			get { return RichTextBox.SelectionRightIndent; }
			set { RichTextBox.SelectionRightIndent = value; }
		}

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public int SelectionStart {
			get { return RichTextBox.SelectionStart; }
			set { RichTextBox.SelectionStart = value; }
		}

		/// <summary>
		/// This hides Control.Text, so the text comes from and goes to the inner box, not the
		/// UserControl.
		/// </summary>
		[System.ComponentModel.Category( "Appearance" ), System.ComponentModel.Description( "Gets or sets the current text in the rich text box." )]
		public new string Text {
			get { return RichTextBox.Text; }
			set { RichTextBox.Text = value; }
		}

		[System.ComponentModel.Browsable( false )]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public int TextLength => RichTextBox.TextLength;

		[System.ComponentModel.Category( "Behavior" ), System.ComponentModel.Description( "Indicates whether a multiline text box control automatically wraps words to the beginning of the next line when necessary." )]
		public bool WordWrap {
			get { return RichTextBox.WordWrap; }
			set { RichTextBox.WordWrap = value; }
		}

		/// <summary>
		/// Each event accessor below attaches the handler directly to the inner box. Handlers
		/// therefore receive the inner RichTextBox as sender, not this wrapper.
		/// </summary>
		[System.ComponentModel.Browsable( true )]
		public new event System.EventHandler SelectionChanged {
			add { RichTextBox.SelectionChanged += value; }
			remove { RichTextBox.SelectionChanged -= value; }
		}

		[System.ComponentModel.Browsable( true )]
		public new event System.EventHandler TextChanged {
			add { RichTextBox.TextChanged += value; }
			remove { RichTextBox.TextChanged -= value; }
		}

		public new event System.Windows.Forms.MouseEventHandler MouseClick {
			add { RichTextBox.MouseClick += value; }
			remove { RichTextBox.MouseClick -= value; }
		}

		public new event System.Windows.Forms.MouseEventHandler MouseDown {
			add { RichTextBox.MouseDown += value; }
			remove { RichTextBox.MouseDown -= value; }
		}

		public new event System.Windows.Forms.MouseEventHandler MouseUp {
			add { RichTextBox.MouseUp += value; }
			remove { RichTextBox.MouseUp -= value; }
		}

		public new event System.Windows.Forms.MouseEventHandler MouseMove {
			add { RichTextBox.MouseMove += value; }
			remove { RichTextBox.MouseMove -= value; }
		}

		public new event System.Windows.Forms.KeyEventHandler KeyDown {
			add { RichTextBox.KeyDown += value; }
			remove { RichTextBox.KeyDown -= value; }
		}

		public new event System.Windows.Forms.KeyEventHandler KeyUp {
			add { RichTextBox.KeyUp += value; }
			remove { RichTextBox.KeyUp -= value; }
		}

		public new event System.Windows.Forms.KeyPressEventHandler KeyPress {
			add { RichTextBox.KeyPress += value; }
			remove { RichTextBox.KeyPress -= value; }
		}
		#endregion
		#region RichTextBox pass-down methods
		/// <summary>
		/// These methods are virtual so subclasses can intercept single operations. Each default
		/// body only forwards to the inner box.
		/// </summary>
		public virtual void AppendText( string text ) => RichTextBox.AppendText( text );
		public virtual void Clear() => RichTextBox.Clear();
		public virtual void ClearUndo() => RichTextBox.ClearUndo();
		public virtual void Copy() => RichTextBox.Copy();
		public virtual void Cut() => RichTextBox.Cut();
		public virtual void DeselectAll() => RichTextBox.DeselectAll();
		public virtual int Find( string text ) => RichTextBox.Find( text );
		public virtual int Find( string text, int startIndex, RichTextBoxFinds findOption ) => RichTextBox.Find( text, startIndex, findOption );
		public virtual int Find( string text, int startIndex, int endIndex, RichTextBoxFinds findOption ) => RichTextBox.Find( text, startIndex, endIndex, findOption );
		public virtual char GetCharFromPosition( Point point ) => RichTextBox.GetCharFromPosition( point );
		public virtual int GetCharIndexFromPosition( Point point ) => RichTextBox.GetCharIndexFromPosition( point );
		public virtual int GetFirstCharIndexFromLine( int line ) => RichTextBox.GetFirstCharIndexFromLine( line );
		public virtual int GetFirstCharIndexOfCurrentLine() => RichTextBox.GetFirstCharIndexOfCurrentLine();
		public virtual int GetLineFromCharIndex( int index ) => RichTextBox.GetLineFromCharIndex( index );
		public virtual Point GetPositionFromCharIndex( int index ) => RichTextBox.GetPositionFromCharIndex( index );
		/// <summary>
		/// Gives out the inner box itself. Changes made through it skip any override in a subclass
		/// of this wrapper.
		/// </summary>
		public virtual RichTextBox GetRichTextBoxElement() => RichTextBox;
		public virtual void LoadFile( string fileName ) => RichTextBox.LoadFile( fileName );
		public virtual void LoadFile( string fileName, RichTextBoxStreamType fileType ) => RichTextBox.LoadFile( fileName, fileType );
		public virtual void Paste() => RichTextBox.Paste();
		public virtual void Redo() => RichTextBox.Redo();
		public virtual void ScrollToCaret() => RichTextBox.ScrollToCaret();
		public virtual void SaveFile( string fileName ) => RichTextBox.SaveFile( fileName );
		public virtual void SaveFile( string fileName, RichTextBoxStreamType fileType ) => RichTextBox.SaveFile( fileName, fileType );
		public virtual void Select( int start, int length ) => RichTextBox.Select( start, length );
		public virtual void SelectAll() => RichTextBox.SelectAll();
		public virtual void Undo() => RichTextBox.Undo();
		#endregion RichTextBox pass-down
		#region Scrolling
		/// <summary>
		/// Each flag is true only while the matching ValueChanged handler is pushing a custom bar's
		/// position into the box. While it is set, the box's VScroll or HScroll event does not
		/// refresh that bar.
		/// </summary>
		protected bool userHScrollFlag { get; set; }
		protected bool userVScrollFlag { get; set; }
		/// <summary>
		/// Copies the box's native vertical scroll range and position onto the custom bar. If
		/// GetScrollInfo returns false, the bar is left exactly as it was.
		/// </summary>
		protected virtual void RefreshVerticalScrollBar() {
			var si = new User32Dll.SCROLLINFO();
			si.cbSize = (uint)Marshal.SizeOf( si );
			si.fMask = User32Dll.SIF.ALL;
			bool warn = User32Dll.GetScrollInfo( RichTextBox.Handle, User32Dll.SB.VERT, ref si );
			if ( !warn ) return;
			// The range is shortened by the box height. For example, nMax 500 with a box height of
			// 172 gives 500 - 172 + 6 = 334.
			VerticalScrollBar.Maximum = si.nMax - RichTextBox.Height + 6;
			VerticalScrollBar.Minimum = si.nMin;
			// The position is clamped only from above, so with Maximum 334 a native nPos of 400
			// shows as 334. No lower clamp is applied against Minimum.
			if ( si.nPos > VerticalScrollBar.Maximum ) VerticalScrollBar.Value = VerticalScrollBar.Maximum;
			else VerticalScrollBar.Value = si.nPos;
			// Steps use the wrapper's Font, not the box's SelectionFont. With Font.Height 15, one
			// small step is 15 and one large step is 150.
			VerticalScrollBar.SmallChange = Font.Height;
			VerticalScrollBar.LargeChange = Font.Height * 10;
		}

		/// <summary>
		/// This mirrors RefreshVerticalScrollBar for the horizontal axis. The range is shortened by
		/// the box width instead of its height.
		/// </summary>
		protected virtual void RefreshHorizontalScrollBar() {
			var si = new User32Dll.SCROLLINFO();
			si.cbSize = (uint)Marshal.SizeOf( si );
			si.fMask = User32Dll.SIF.ALL;
			bool warn = User32Dll.GetScrollInfo( RichTextBox.Handle, User32Dll.SB.HORZ, ref si );
			if ( !warn ) return;
			HorizontalScrollBar.Maximum = si.nMax - RichTextBox.Width + 6;
			HorizontalScrollBar.Minimum = si.nMin;
			if ( si.nPos > HorizontalScrollBar.Maximum ) HorizontalScrollBar.Value = HorizontalScrollBar.Maximum;
			else HorizontalScrollBar.Value = si.nPos;
			// With Font.Height 15, SmallChange is 15 / 2 + 1 = 8 under integer division, and
			// LargeChange is 80.
			HorizontalScrollBar.SmallChange = Font.Height / 2 + 1;
			HorizontalScrollBar.LargeChange = HorizontalScrollBar.SmallChange * 10;
		}

		/// <summary>
		/// Decides, from the last reported content size, whether each bar is needed. Before any
		/// ContentsResized event, lastContentsSize is 0 by 0, so both bars end up disabled.
		/// </summary>
		protected virtual void SetScrollbars() {
			if ( !scrollbarsVisible ) return;
			// The vertical bar must be settled first. Its Visible value, set by
			// VerticalScrollBar_EnabledChanged, feeds the horizontal test below.
			if ( lastContentsSize.Height > RichTextBox.Height ) {
				VerticalScrollBar.Enabled = true;
				RefreshVerticalScrollBar();
			}
			else {
				VerticalScrollBar.Enabled = false;
				// Resetting Maximum to 1 leaves a disabled bar with no range. Its ValueChanged
				// handler ignores any change while it is disabled.
				VerticalScrollBar.Maximum = 1;
			}

			// When the vertical bar is showing, its width is counted against the available width.
			// For example, with a box width of 205 and a bar width of 19, content 190 wide still
			// enables the horizontal bar, because 190 is greater than 186.
			if ( ( !VerticalScrollBar.Visible && lastContentsSize.Width > RichTextBox.Width ) ||
				 ( VerticalScrollBar.Visible && lastContentsSize.Width > RichTextBox.Width - VerticalScrollBar.Width ) ) {
				HorizontalScrollBar.Enabled = true;
				RefreshHorizontalScrollBar();
			}
			else {
				HorizontalScrollBar.Enabled = false;
				HorizontalScrollBar.Maximum = 1;
			}
		}

		/// <summary>
		/// Holds the size reported by the most recent ContentsResized event. SetScrollbars also
		/// reuses it when the control itself is resized.
		/// </summary>
		protected Size lastContentsSize { get; set; }
		/// <summary>
		/// The size is cached before SetScrollbars runs, because SetScrollbars reads only the
		/// cached value.
		/// </summary>
		protected virtual void RichTextBox_ContentsResized( object sender, ContentsResizedEventArgs e ) {
			lastContentsSize = e.NewRectangle.Size;
			SetScrollbars();
		}

		/// <summary>
		/// A resize can change whether the content fits even when the content stays the same. That
		/// is why the bars are re-evaluated here against the cached size.
		/// </summary>
		protected override void OnResize( System.EventArgs e ) {
			base.OnResize( e );
			SetScrollbars();
		}

		/// <summary>
		/// Pushes the bar's value into the box. Programmatic Value changes also reach this handler,
		/// including the ones made by RefreshVerticalScrollBar and OnMouseWheel, unless the bar is
		/// disabled.
		/// </summary>
		protected virtual void VerticalScrollBar_ValueChanged( object sender, System.EventArgs e ) {
			if ( !VerticalScrollBar.Enabled ) return;
			userVScrollFlag = true;
			int v = VerticalScrollBar.Value, z = 0;
			var si = new User32Dll.SCROLLINFO();
			si.cbSize = (uint)Marshal.SizeOf( si );
			si.fMask = User32Dll.SIF.POS;
			si.nPos = v;
			z = User32Dll.SetScrollInfo( RichTextBox.Handle, User32Dll.SB.VERT, ref si, false );
			// The position is packed into the high word of wParam by multiplying by 65536. For
			// nPos 30, that gives 5 + 1966080 = 1966085.
			IntPtr wparam = new IntPtr( 5 + 65536 * si.nPos );
			IntPtr lparam = new IntPtr( 0 );
			User32Dll.SendMessage( RichTextBox.Handle, User32Dll.WM.VSCROLL, wparam, lparam );
			// The bar is re-read after the scroll so that it matches the position the box actually
			// reached. The flag is cleared only after this refresh.
			RefreshVerticalScrollBar();
			userVScrollFlag = false;
		}

		/// <summary>
		/// Handles scrolling that starts in the box itself, such as typing or moving the caret. It
		/// is skipped while a custom bar is driving the scroll.
		/// </summary>
		protected virtual void RichTextBox_VScroll( object sender, System.EventArgs e ) {
			if ( userVScrollFlag ) return;
			RefreshVerticalScrollBar();
		}

		/// <summary>
		/// This follows the same steps as the vertical handler. It also invalidates the box after
		/// the scroll message, so the box repaints before the bar is refreshed.
		/// </summary>
		protected virtual void HorizontalScrollBar_ValueChanged( object sender, System.EventArgs e ) {
			if ( !HorizontalScrollBar.Enabled ) return;
			userHScrollFlag = true;
			int v = HorizontalScrollBar.Value;
			var si = new User32Dll.SCROLLINFO();
			si.cbSize = (uint)Marshal.SizeOf( si );
			si.fMask = User32Dll.SIF.POS;
			si.nPos = v;
			User32Dll.SetScrollInfo( RichTextBox.Handle, User32Dll.SB.HORZ, ref si, false );
			IntPtr wparam = new IntPtr( 5 + 65536 * si.nPos );
			IntPtr lparam = new IntPtr( 0 );
			User32Dll.SendMessage( RichTextBox.Handle, User32Dll.WM.HSCROLL, wparam, lparam );
			RichTextBox.Invalidate();
			RefreshHorizontalScrollBar();
			userHScrollFlag = false;
		}

		/// <summary>
		/// Horizontal counterpart of RichTextBox_VScroll, skipped while userHScrollFlag is set.
		/// </summary>
		protected virtual void RichTextBox_HScroll( object sender, System.EventArgs e ) {
			if ( userHScrollFlag ) return;
			RefreshHorizontalScrollBar();
		}

		/// <summary>
		/// Only a delta of zero or below gets past the first check. When the bar is within 10 of
		/// its end, it snaps to Maximum. For example, with Maximum 334 and Value 328, the gap is 6,
		/// so the value becomes 334, and ValueChanged scrolls the box to match. Upward wheel moves
		/// and the base handler are not processed here.
		/// </summary>
		protected override void OnMouseWheel( System.Windows.Forms.MouseEventArgs e ) {
			if ( e.Delta > 0 ) return;
			if ( VerticalScrollBar.Maximum - VerticalScrollBar.Value < 10 ) VerticalScrollBar.Value = VerticalScrollBar.Maximum;
		}

		/// <summary>
		/// Visibility always follows Enabled. Every place that enables or disables a bar therefore
		/// also shows or hides it.
		/// </summary>
		protected virtual void VerticalScrollBar_EnabledChanged( object sender, System.EventArgs e ) {
			if ( VerticalScrollBar.Enabled ) VerticalScrollBar.Visible = true;
			else VerticalScrollBar.Visible = false;
		}

		protected virtual void HorizontalScrollBar_EnabledChanged( object sender, System.EventArgs e ) {
			if ( HorizontalScrollBar.Enabled ) HorizontalScrollBar.Visible = true;
			else HorizontalScrollBar.Visible = false;
		}

		/// <summary>
		/// Moves the box to the back of the z-order after each text change, which leaves the two
		/// bars in front of it.
		/// </summary>
		protected virtual void RichTextBox_TextChanged( object sender, System.EventArgs e ) => RichTextBox.SendToBack();

		/// <summary>
		/// After a bar is released, keyboard focus goes back to the box, so typing continues
		/// without an extra click.
		/// </summary>
		protected virtual void VerticalScrollBar_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
			=> RichTextBox.Focus();

		protected virtual void HorizontalScrollBar_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e ) 
			=> RichTextBox.Focus();
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Disposes the designer container when disposing. The child controls are disposed by the
		/// base UserControl as members of Controls.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if ( disposing && components != null ) components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// The box fills the control, and both bars start disabled, hidden and with Maximum 1. The
		/// handlers wired here are the only links between the box's scroll and resize events and
		/// the custom bars. Changing this wiring would stop the synchronisation.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			RichTextBox = new RichTextBox();
			HorizontalScrollBar = new AEScrollBar();
			VerticalScrollBar = new AEScrollBar();
			SuspendLayout();
			// 
			// RichTextBox
			// 
			RichTextBox.BorderStyle = BorderStyle.FixedSingle;
			RichTextBox.Dock = DockStyle.Fill;
			RichTextBox.Location = new Point( 0, 0 );
			RichTextBox.Name = "RichTextBox";
			RichTextBox.Size = new Size( 205, 172 );
			RichTextBox.TabIndex = 0;
			RichTextBox.Text = "";
			RichTextBox.ContentsResized += new ContentsResizedEventHandler( RichTextBox_ContentsResized );
			RichTextBox.HScroll += new System.EventHandler( RichTextBox_HScroll );
			RichTextBox.VScroll += new System.EventHandler( RichTextBox_VScroll );
			RichTextBox.TextChanged += new System.EventHandler( RichTextBox_TextChanged );
			// 
			// HorizontalScrollBar
			// 
			HorizontalScrollBar.Dock = DockStyle.Bottom;
			HorizontalScrollBar.Enabled = false;
			HorizontalScrollBar.FormMode = true;
			HorizontalScrollBar.LargeChange = 1;
			HorizontalScrollBar.Location = new Point( 0, 153 );
			HorizontalScrollBar.Margin = new Padding( 0 );
			HorizontalScrollBar.Maximum = 1;
			HorizontalScrollBar.MonitorModeDependent = false;
			HorizontalScrollBar.Name = "HorizontalScrollBar";
			HorizontalScrollBar.Orientation = ScrollBarOrientation.Horizontal;
			HorizontalScrollBar.Size = new Size( 186, 19 );
			HorizontalScrollBar.TabIndex = 2;
			HorizontalScrollBar.Visible = false;
			HorizontalScrollBar.ValueChanged += new System.EventHandler( HorizontalScrollBar_ValueChanged );
			HorizontalScrollBar.EnabledChanged += new System.EventHandler( HorizontalScrollBar_EnabledChanged );
			HorizontalScrollBar.MouseUp += new System.Windows.Forms.MouseEventHandler( HorizontalScrollBar_MouseUp );
			// 
			// VerticalScrollBar
			// 
			VerticalScrollBar.Dock = DockStyle.Right;
			VerticalScrollBar.Enabled = false;
			VerticalScrollBar.FormMode = true;
			VerticalScrollBar.LargeChange = 1;
			VerticalScrollBar.Location = new Point( 186, 0 );
			VerticalScrollBar.Margin = new Padding( 0 );
			VerticalScrollBar.Maximum = 1;
			VerticalScrollBar.MonitorModeDependent = false;
			VerticalScrollBar.Name = "VerticalScrollBar";
			VerticalScrollBar.Size = new Size( 19, 172 );
			VerticalScrollBar.TabIndex = 1;
			VerticalScrollBar.Visible = false;
			VerticalScrollBar.ValueChanged += new System.EventHandler( VerticalScrollBar_ValueChanged );
			VerticalScrollBar.EnabledChanged += new System.EventHandler( VerticalScrollBar_EnabledChanged );
			VerticalScrollBar.MouseUp += new System.Windows.Forms.MouseEventHandler( VerticalScrollBar_MouseUp );
			// 
			// AERichTextBox
			// 
			Controls.Add( HorizontalScrollBar );
			Controls.Add( VerticalScrollBar );
			Controls.Add( RichTextBox );
			Name = "AERichTextBox";
			Size = new Size( 205, 172 );
			ResumeLayout( false );
		}
		#endregion
	}
}
