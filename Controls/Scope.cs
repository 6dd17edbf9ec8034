/*
 * A Windows Forms control that takes audio-processing output through the AudioSink callbacks and
 * draws it as a waveform, a spectrum, an eye diagram or a constellation. The shown view is the
 * sources entry at Index, and each click moves to the next one. Waveform and Spectrum fill a work
 * buffer and then swap it into old under mutex, so Scope_Paint reads a finished array. EyeTraces
 * and Constellation fill paths and dots directly, and each one empties the other's data so that
 * Paint can tell which to draw. Options must be set before the first paint, because Scope_Paint
 * reads options without a null check.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Types;
using Format;

namespace Controls
{
  public class Scope : UserControl, AudioSink
  {
    public enum Modes
    {
      FFT = 0, Symbol = 1, Speech = 2, Discriminator = 3
    }

    public bool Active { get; set; }
    
    /// <summary>
    /// Index is a position in sources, not a Modes value; index starts at 0, so the control first
    /// shows Discriminator.
    /// </summary>
    public Modes Mode { get { return sources[Index].Mode; } }
    public string Label { get { return sources[Index].Text; } }
    
    /// <summary>
    /// Index must stay below sources.Length (4), because Mode and Label index the array with it;
    /// Scope_Click keeps it in range by wrapping.
    /// </summary>
    public byte Index 
    {
      get
      {
        return index; 
      }
      set
      {
        if(index!=value)
        {
          index = value;
        }
      }
    }
    public Types.Theme Theme {
                        get {
                return theme;
              }
        set {
                theme = (value
              );
              }
              }
        /// <summary>
        /// Assigning Options also rebinds Theme and rebuilds the brush and pen from ScopeFore,
        /// disposing the old ones first.
        /// </summary>
        public Options Options
    {
      get 
      {
        return options;
      }
      set
      {
        options = value;
        Theme=value.Bind;
        ForeColor = options.ScopeFore;
        BackColor = options.ScopeBack;
        if(foreground!=null) foreground.Dispose();
        foreground = new SolidBrush(ForeColor);
        if(pen!=null) pen.Dispose();
        pen = new Pen(ForeColor);
      }
    }
    
    private struct ModeEntry
    {
      public Modes Mode;
      public string Text;
      public ModeEntry( Modes mode, string text )
      {
        Mode = mode;
        Text = text;
      }
    }
    
    /// <summary>
    /// The order sets the click cycle: Discriminator, Equalizer (Speech), Constellation (Symbol),
    /// FFT, then back to the start.
    /// </summary>
    private ModeEntry[] sources = new ModeEntry[] 
    {
      new ModeEntry(Modes.Discriminator,  "Discriminator"), new ModeEntry(Modes.Speech,  "Equalizer"), 
      new ModeEntry(Modes.Symbol, "Constellation"),         new ModeEntry(Modes.FFT,     "FFT")
    };

    private byte index;

    private Options options;
    private Types.Theme theme;

    private object mutex=new object();
    /// <summary>
    /// points is the buffer being written and old is the last finished one that Paint reads; both
    /// start at length 1, so Paint's Length &gt; 1 checks draw nothing until data arrives.
    /// </summary>
    private PointF[] points = new PointF[1], old = new PointF[1];
    private PointF[][] paths = new PointF[1][];

    private PointF[] dots = new PointF[0];

    private StringFormat textstyle = new StringFormat( StringFormatFlags.NoWrap );
    private StringFormat tagstyle  = new StringFormat( StringFormatFlags.NoWrap );

    private Brush foreground;
    private Pen pen;

    /// <summary>
    /// Spectrum uses this value for its bin window; Start overwrites it.
    /// </summary>
    private int rate = 48000;

    /// <summary>
    /// Smoothed maximum and minimum of the displayed spectrum; both start at 0.
    /// </summary>
    private float top, level;

    private System.ComponentModel.IContainer components;

    public Scope()
    {
      InitializeComponent();
      ForeColor = Color.Lime;
      BackColor = Color.Black;
      foreground = new SolidBrush( ForeColor );
      pen = new Pen( ForeColor );
      textstyle.Alignment = StringAlignment.Center;
      textstyle.LineAlignment = StringAlignment.Center;
      tagstyle.Alignment = StringAlignment.Near;
      tagstyle.LineAlignment = StringAlignment.Near;
      // Gives paths an entry, because EyeTraces reads paths[0].Length when it checks whether to
      // reallocate.
      paths[0] = new PointF[0];
    }

    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }

    void AudioSink.Stop()
    {
      lock(mutex)
      {
        Active = false;
        Invalidate();
      }
    }

    /// <summary>
    /// Maps samples in [-1,1] to y = r*s + r with r = Height/2; for Height 100, -1, 0 and 1 become
    /// 0, 50 and 100. Only the first min(Width, s.Length) points are written, and the rest keep
    /// their old values. The previous old array becomes the next work buffer when its length still
    /// matches Width.
    /// </summary>
    private bool Waveform( float[] s )
    {
      int r = Height/2;
      if(points.Length!=Width)
        points = new PointF[Width];
      for( int i=0; i<Width && i<s.Length; i++ )
        points[i] = new PointF( i, r*s[i]+r );

      PointF[] t;
      lock(mutex)
      {
        t=old;
        old=points;
        if(t.Length!=Width)
          points = new PointF[Width];
        else
          points=t;
      }
      return true;
    }

    private void Spectrum( float[] p )
    {
      // Keeps only the central bins: for 1024 bins at 48000, n = 1024*25000/48000 = 533 and off =
      // (1024-533)/2 = 245.
      int n = p.Length*25000/rate, off=(p.Length-n)/2;
      if(points.Length!=n)
      {
        points = new PointF[n];
        for( int k=0; k<points.Length; k++ )
        {
          points[k].Y = Height-1;
        }
      }
      float[] span = new float[]{ int.MaxValue, int.MinValue };
      for( int k=off; k<off+n; k++ )
      {
        float z = p[k];
        if(z>span[1]) 
            span[1]=z;
        if(z<span[0]) 
            span[0]=z;
      }
      // Each call moves level and top one eighth of the way toward this frame's min and max; with
      // top 0 and a new max of 80, top becomes 10.
      level=(7*level+span[0])/8;
      top=(7*top+span[1])/8;
      // The range is at least 2 and then gets 10% headroom, so level lands on the bottom row and
      // top lands about 9% below the top edge. X uses integer division, so it advances in whole
      // pixels.
      float r = top - level;
      if( r < 2f )
        r = 2f;
      r *= 1.1f;
      for(int k = 0; k < points.Length; k++ )
      {
        float y = p[off+k];
        y = (y - level)/r;
        points[k].Y = Height*(1-y);
        points[k].X = k*Width/points.Length;
      }
      PointF[] m;
      // Swaps buffers the same way as Waveform, so Paint never draws an array that is still being
      // filled.
      lock(mutex)
      {
        m = old;
        old = points;
        if(m.Length!=points.Length)
          points = new PointF[points.Length];
        else
          points=m;
      }
    }

    private void Constellation( float[] samples )
    {
      // Samples are interleaved pairs, read as x then y. scale is 0.707 of half the smaller side;
      // on a 200x100 control the centre is (100,50), scale is 35.35, and the pair (1,1) maps to
      // (135.35, 85.35).
      PointF here = new PointF( Width/2f, Height/2f );
      int n = samples.Length/2;
      float scale = here.X;
      if( here.Y<here.X ) scale = here.Y;
      scale *= 0.707f;
      if(dots.Length!=n)
        dots = new PointF[n];
      for( int i=0; i<n; i++ )
      {
        PointF there = new PointF();
        there.X = scale * samples[2*i+0] + here.X;
        there.Y = scale * samples[2*i+1] + here.Y;
        dots[i] = there;
      }
      // Reducing paths to one empty trace makes Paint's paths.Length > 1 test fail, so dots are
      // drawn.
      if(paths.Length>1)
      {
        paths = new PointF[1][];
        paths[0] = new PointF[0];
      }
    }

    void AudioSink.Start(int rate)
    {
      Active = true;
      this.rate = rate;
    }

    void AudioSink.FFT( float[] samples )
    { 
      if( Mode == Modes.FFT )
      {
        Spectrum( samples );
        Invalidate();
      }
    }

    void AudioSink.Eye( float[] samples, uint wide )
    {
      // Eye and Constellation data both belong to Symbol mode; whichever arrived last decides what
      // Paint draws.
      if( Mode == Modes.Symbol )
      {
        EyeTraces(samples,wide);
        Invalidate();
      }
    }

    void AudioSink.Constellation( float[] samples )
    { 
      if( Mode == Modes.Symbol )
      {
        Constellation( samples );
        Invalidate();
      }
    }

    void AudioSink.Speech(float[] samples)
    {
      // Width above 5 skips drawing while the control is collapsed; Waveform always returns true.
      if( Width > 5 && Mode == Modes.Speech && Waveform(samples) ) 
        Invalidate();
    }

    void AudioSink.Discriminator(float[] samples)
    {
      if(Width>5 && Mode == Modes.Discriminator && Waveform(samples)) 
        Invalidate();
    }

    /// <summary>
    /// Splits points into n = Length/wide traces of wide samples each and drops any remainder.
    /// Clearing dots makes the eye traces the ones that Paint draws. X runs in float from 0 to
    /// Width across a trace, and Y uses the same mapping as Waveform.
    /// </summary>
    private void EyeTraces( float[] points, uint wide )
    {
      if( dots.Length > 1 )
        dots = new PointF[0];
      int n = points.Length / (int)wide;
      // Reallocates only when the trace count or the trace length changes.
      if( paths.Length != n || ( n > 0 && paths[0].Length != wide ) )
      {
        paths = new PointF[n][];
        for( int i=0; i<n; i++ )
          paths[i] = new PointF[wide];
      }
      float half = Height/2.0f;
      for( int j=0; j< n; j++ )
        for( uint i=0; i < wide; i++ )
        {
          PointF here = new PointF();
          here.X = i * Width;
          here.X /= wide - 1;
          here.Y = half * points[i + wide * j] + half;
          paths[j][i] = here;
        }
    }

    void Scope_Paint(object sender, PaintEventArgs e)
    {
      // Picks up a ScopeFore change made through the options object after Options was assigned.
      if(ForeColor!=options.ScopeFore)
      {
        ForeColor = options.ScopeFore;
        if(pen!=null) 
          pen.Dispose(); 
        pen=new Pen(ForeColor);
        if(foreground!=null) 
          foreground.Dispose(); 
        foreground=new SolidBrush( ForeColor );
      }

      PointF[] p;
      PointF[][] q;
      lock(mutex) 
        p=old;
      var rect = new RectangleF( 0.0f, 0.0f, ClientSize.Width, ClientSize.Height );
      if( !Active )
      {
        e.Graphics.Clear( BackColor );
        e.Graphics.DrawString( "Stopped", Options.Font, foreground, rect, textstyle );
        return;
      }
      if( Mode == Modes.Speech || Mode == Modes.Discriminator )
      {
        // DrawLines needs at least two points, and the initial one-element buffer also fails this
        // test.
        if( p.Length > 1 )
        {
          e.Graphics.Clear( BackColor );
          e.Graphics.DrawString( Label, Options.Font, foreground, rect, tagstyle );
          e.Graphics.DrawLines( pen, p );
        }
        return;
      }
      if( Mode == Modes.Symbol )
      {
        e.Graphics.Clear( BackColor );
        q=paths;
        e.Graphics.DrawString( Label, Options.Font, foreground, rect, tagstyle );
        // Eye traces win over dots. A trace that DrawLines rejects is skipped, and the rest are
        // still drawn.
        if( paths.Length > 1 )
        {
          for( int i=0; i < q.Length; i++ )
          {
            PointF[] trace=q[i];
            try
            {
              e.Graphics.DrawLines( pen, trace );
            }
            catch(Exception) {}
          }
          return;
        }
        if( dots.Length > 1 )
        {
          // Each dot is a 2x2 ellipse with its top-left corner at the point.
          for( int i=0; i < dots.Length; i++ )
          {
            PointF dot = dots[i];
            var box = new RectangleF();
            box.X = dot.X;
            box.Y = dot.Y;
            box.Width = 2.0f;
            box.Height = 2.0f;
            e.Graphics.DrawEllipse( pen, box );
          }
        }
        return;
      }
      if( Mode != Modes.FFT || p.Length <= 1 )
        return;
      // The FFT view has a vertical centre line, shaded outer quarters and a plain middle half.
      var centreLine = new PointF[2];
      centreLine[0].X = ClientSize.Width/2;
      centreLine[0].Y = ClientSize.Height;

      RectangleF[] 
        bands = new RectangleF[3];
      centreLine[1].X = ClientSize.Width/2;
      centreLine[1].Y = 0.0f;
      bands[0].Y = 0.0f;
      bands[0].X = 0.0f;
      bands[0].Height = ClientSize.Height;
      bands[0].Width = ClientSize.Width/4;
      bands[1] = bands[0];
      bands[2] = bands[0];
      bands[2].X = 3*ClientSize.Width/4;
      bands[1].X = bands[0].X + bands[0].Width;
      bands[1].Y = 0.0f;
      bands[1].Width = ClientSize.Width - bands[0].Width - bands[2].Width;
      bands[1].Height = bands[0].Height;

      // The shade lies a quarter of the way from BackColor to ForeColor; with black and lime
      // (0,255,0) it is (0,63,0).
      var dim = Color.FromArgb( 255, ( 3*BackColor.R + ForeColor.R )/4, ( 3*BackColor.G + ForeColor.G )/4, ( 3*BackColor.B + ForeColor.B )/4 );
      using( var dark = new SolidBrush( dim ) )
        using( var light = new SolidBrush( BackColor ) )
        {
          e.Graphics.FillRectangle( dark, bands[0] );
          e.Graphics.FillRectangle( dark, bands[2] );
          e.Graphics.FillRectangle( light, bands[1]  );
          e.Graphics.DrawLines( pen, p );
          e.Graphics.DrawString( Label, Options.Font, foreground, rect, tagstyle );
          e.Graphics.DrawLines( pen, centreLine );
        }
    }

    void Scope_Click( object sender, EventArgs e )
    {
      // Cycles 0, 1, 2, 3, then wraps to 0.
      Index = (byte)((Index+1)%sources.Length);
    }

    /// <summary>
    /// Releases the brush and pen, which Dispose leaves alone; the control should not paint after
    /// this.
    /// </summary>
    public void Close()
    {
      foreground.Dispose();
      pen.Dispose();
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing && components != null )
        components.Dispose();
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary>
    /// Turns on double buffering and connects the Click and Paint handlers; Scope_Click and
    /// Scope_Paint run only through these.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.DoubleBuffered = true;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Name = "Scope";
      this.Click += new System.EventHandler(this.Scope_Click);
      this.Paint += new PaintEventHandler(this.Scope_Paint);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
