/*
 * Reads and writes radio VFO slots and a colored word list as XML. ReadVfo takes in one slot per
 * call and returns false when no slot is left. It accepts bare VFO elements or Receiver elements
 * inside a VFOS wrapper, passes each attribute it finds to a setter, and then settles the
 * discovery and chase flags. WriteVfo always writes the bare VFO form with the same Settings,
 * Tuning and Info layout. The word list nests three writers: the list, then each color set, then
 * each word, while ReadColorSet reads one Text element per call into a set.
 */
namespace Persist {
public partial class XML {
   static bool ReadVfo( ElementReader reader, Types.Radio radio, float version ) {
      short number = 0;
      string text;
      Types.VFO vfo = null;
      string port;
      short dwell = 0;
      bool chase = false, discover = false;
      uint siteRef = 0, channelRef = 0;
      bool voice = false;
      long hertz = 0;
      byte value = 0;
      string vfoTag = Tag.VFO;

      // A file that wraps its slots in a VFOS element names each slot Receiver instead of VFO, so
      // the element tag depends on which layout the file uses. The wrapper is entered here and
      // left after its last slot.
      if( HasStartElement( reader, Tag.VFOS ) ) {
         // An empty VFOS element holds no slots, so it is consumed and false tells the caller
         // there is nothing to read.
         if( reader.IsEmptyElement ) {
            reader.ReadStartElement( Tag.VFOS );
            return false;
         }
         reader.ReadStartElement( Tag.VFOS );
      }
      if( HasStartElement( reader, Tag.Receiver ) )
         vfoTag = Tag.Receiver;
      if( !HasStartElement( reader, vfoTag ) ) {
         // When no slot element follows, a pending VFOS end tag is consumed, so the wrapper closes
         // after its last slot and that call returns false.
         if( reader.NodeType == System.Xml.XmlNodeType.EndElement && reader.LocalName == Tag.VFOS )
            reader.ReadEndElement();
         return false;
      }

      // The slot object is prepared before any attribute is applied, because every setter below
      // writes into vfo.
      TryCreateVfo( radio, ref vfo );
      if( reader.TryReadAttribute( Tag.Role, out value ) )
         SetVfoRole( vfo, (Types.Roles) ( value ) );
      if( reader.TryReadAttribute( Tag.Label, out text ) )
         SetVfoLabel( vfo, text );
      // The Role and Label attributes are read while the reader still sits on the slot's start
      // tag, before it moves inside.
      ExpectStartElement( reader, vfoTag );

      if( HasStartElement( reader, Tag.Settings ) ) {
         if( reader.TryReadAttribute( Tag.Analog, out value ) )
            SetVfoAnalog( vfo, value != 0 );
         if( reader.TryReadAttribute( Tag.P25P1, out value ) )
            SetVfoP25P1( vfo, value != 0 );
         if( reader.TryReadAttribute( Tag.ProVoice, out value ) )
            SetVfoProVoice( vfo, value != 0 );
         if( reader.TryReadAttribute( Tag.Vselp, out value ) )
            SetVfoVselp( vfo, value != 0 );
         if( reader.TryReadAttribute( Tag.Volume, out number ) ) {
            // Files older than version 1.4 get a fixed volume of 70 whatever they store: a version
            // 1.3 file with Volume 40 loads as 70, while a version 1.4 file keeps 40.
            if( version < 1.4f )
               number = 70;
            SetVfoVolume( vfo, number );
         }
         if( reader.TryReadAttribute( Tag.Squelch, out number ) )
            SetVfoSquelch( vfo, number );
         if( reader.TryReadAttribute( Tag.Mute, out value ) )
            SetVfoMute( vfo, value != 0 );
         if( reader.TryReadAttribute( Tag.Aft, out value ) )
            SetVfoAft( vfo, value != 0 );
         if( reader.TryReadAttribute( Tag.Port, out port ) )
            vfo.ListenAudio.Port = port;
         if( reader.TryReadAttribute( Tag.Deemphasis, out value ) )
            vfo.Deemphasis = value != 0;
         if( reader.TryReadAttribute( Tag.Rank, out number ) )
            vfo.Tag.Rank = number;
         // A stored Calls value of zero is ignored, so the slot keeps whatever Calls value it
         // already had.
         if( reader.TryReadAttribute( Tag.Calls, out value ) && value > 0 )
            vfo.Tag.Calls = (Types.Calls) ( value );
         if( reader.TryReadAttribute( Tag.Site, out text ) )
            vfo.Tag.Site = text;
         if( reader.TryReadAttribute( Tag.Address, out text ) )
            vfo.Tag.Address = text;

         // A non-empty Settings element is entered and then closed with its end tag, stepping into
         // Options if it is present; an empty one is passed with a single ReadStartElement.
         if( !reader.IsEmptyElement ) {
            reader.ReadStartElement( Tag.Settings ); // <Settings>
            if( reader.IsStartElement( Tag.Options ) )
               reader.ReadStartElement( Tag.Options );
            reader.ReadEndElement(); // </Settings>
         } else
            reader.ReadStartElement( Tag.Settings );
      }

      if( reader.IsStartElement( Tag.Tuning ) ) {
         if( reader.TryReadAttribute( Tag.APCOP25, out value ) )
            vfo.APCOP25 = value != 0;
         if( reader.TryReadAttribute( Tag.EDACS48, out value ) )
            vfo.EDACS48 = value != 0;
         if( reader.TryReadAttribute( Tag.EDACS96, out value ) )
            vfo.EDACS96 = value != 0;
         if( reader.TryReadAttribute( Tag.Motorola, out value ) )
            vfo.Motorola = value != 0;
         if( reader.TryReadAttribute( Tag.MPT1327, out value ) )
            vfo.MPT1327 = value != 0;
         if( reader.TryReadAttribute( Tag.LTR, out value ) )
            vfo.LTR = value != 0;
         if( reader.TryReadAttribute( Tag.Logging, out value ) )
            vfo.Logging = value != 0;
         // The three-argument form used for Discover, Chase and CTK reads a boolean and is given
         // false as its fallback.
         if( reader.TryReadAttribute( Tag.Discover, out discover, false ) )
            vfo.Discover = discover;
         if( reader.TryReadAttribute( Tag.Chase, out chase, false ) )
            vfo.Chase = chase;
         if( reader.TryReadAttribute( Tag.Dwell, out dwell ) )
            vfo.Dwell = dwell;
         if( reader.TryReadAttribute( Tag.SiteRef, out siteRef, System.Globalization.NumberStyles.Integer ) )
            vfo.SiteRef = siteRef;
         if( reader.TryReadAttribute( Tag.ChanRef, out channelRef, System.Globalization.NumberStyles.Integer ) )
            vfo.ChannelRef = channelRef;
         if( reader.TryReadAttribute( Tag.Manual, out hertz, System.Globalization.NumberStyles.Integer ) )
            vfo.Manual.Hertz = hertz;
         if( reader.TryReadAttribute( Tag.CTK, out voice, false ) )
            vfo.Voice = voice;
         // WriteVfo gives Tuning attributes only and no children, so one ReadStartElement moves
         // past it.
         reader.ReadStartElement( Tag.Tuning );
      }

      // Without a site reference, chasing is impossible and discovery is forced on. With one,
      // Chase wins over Discover: SiteRef 5 with Chase true and Discover true loads as Discover
      // false, while SiteRef 0 always gives Chase false and Discover true.
      if( vfo.SiteRef == 0 ) {
         vfo.Chase = false;
         vfo.Discover = true;
      } else if( vfo.Chase )
         vfo.Discover = false;

      // Info follows Tuning, and the final ReadEndElement closes the slot element, whichever of
      // the two tag names it used.
      ReadInfo( reader, vfo.Info );
      reader.ReadEndElement();
      return true;
   }

   static bool WriteVfo( AttributeXmlWriter writer, Types.VFO vfo ) {
      // Slots are always written as VFO elements without a VFOS wrapper, the first of the two
      // layouts ReadVfo accepts.
      BeginElement( writer, Tag.VFO );

      writer.SetAttribute( Tag.Role, GetVfoRole( vfo ) );
      // An empty label is not written, so on reading the label setter is not called for that slot.
      if( !IsNullOrEmptyText( GetVfoLabel( vfo ) ) )
         WriteAttribute( writer, Tag.Label, GetVfoLabel( vfo ) );

      BeginElement( writer, Tag.Settings );
      writer.SetAttribute( Tag.Analog, GetVfoAnalog( vfo ) );
      writer.SetAttribute( Tag.P25P1, GetVfoP25P1( vfo ) );
      writer.SetAttribute( Tag.ProVoice, GetVfoProVoice( vfo ) );
      writer.SetAttribute( Tag.Vselp, GetVfoVselp( vfo ) );
      writer.SetAttribute( Tag.Volume, GetVfoVolume( vfo ), NumberFormat.Level );
      writer.SetAttribute( Tag.Squelch, GetVfoSquelch( vfo ), NumberFormat.Level );
      writer.SetAttribute( Tag.Mute, GetVfoMute( vfo ) );
      writer.SetAttribute( Tag.Aft, GetVfoAft( vfo ) );
      writer.WriteAttributeString( Tag.Port, vfo.ListenAudio.Port );
      writer.SetAttribute( Tag.Deemphasis, vfo.Deemphasis );
      writer.SetAttribute( Tag.Rank, vfo.Tag.Rank );
      // Calls is always written, even when zero; ReadVfo skips a zero value.
      writer.SetAttribute( Tag.Calls, vfo.Tag.Calls );
      if( !string.IsNullOrEmpty( vfo.Tag.Site ) )
         writer.WriteAttributeString( Tag.Site, vfo.Tag.Site );
      if( !string.IsNullOrEmpty( vfo.Tag.Address ) )
         writer.WriteAttributeString( Tag.Address, vfo.Tag.Address );
      writer.WriteEndElement(); // </Settings>

      writer.WriteStartElement( Tag.Tuning );
      writer.SetAttribute( Tag.APCOP25, vfo.APCOP25 );
      writer.SetAttribute( Tag.EDACS48, vfo.EDACS48 );
      writer.SetAttribute( Tag.EDACS96, vfo.EDACS96 );
      writer.SetAttribute( Tag.Motorola, vfo.Motorola );
      writer.SetAttribute( Tag.MPT1327, vfo.MPT1327 );
      writer.SetAttribute( Tag.LTR, vfo.LTR );
      writer.SetAttribute( Tag.Logging, vfo.Logging );
      writer.SetAttribute( Tag.Dwell, vfo.Dwell );
      // Discover and Chase are written only when discovery or chasing is on; on reading, missing
      // values fall back to false, and the site-reference rule above then settles both.
      if( vfo.Discover || vfo.Chase ) {
         writer.SetAttribute( Tag.Discover, vfo.Discover );
         writer.SetAttribute( Tag.Chase, vfo.Chase );
      }
      // SiteRef and ChannelRef are unsigned, so they are widened to long before being formatted.
      writer.SetAttribute( Tag.SiteRef, (long) ( vfo.SiteRef ), NumberFormat.SiteRef );
      writer.SetAttribute( Tag.ChanRef, (long) ( vfo.ChannelRef ), NumberFormat.Integer );
      writer.SetAttribute( Tag.Manual, vfo.Manual.Hertz, NumberFormat.Integer );
      writer.SetAttribute( Tag.CTK, vfo.Voice );
      writer.WriteEndElement(); // </Tuning>

      WriteInfo( writer, vfo.Info );

      writer.WriteEndElement();
      return true;
   }

   /// <summary>
   /// Each word becomes a Text element carrying its text in Value.
   /// </summary>
   static bool WriteColorWord( AttributeXmlWriter writer, Types.ColorWord word ) {
      BeginElement( writer, Tag.Text );

      WriteAttribute( writer, Tag.Value, GetColorWordText( word ) );

      // Case is written only when true; ReadColorSet falls back to false when the attribute is
      // absent, so the value survives a round trip.
      if( GetColorWordCaseMatch( word ) )
         writer.SetAttribute( Tag.Case, GetColorWordCaseMatch( word ) );

      EndElement( writer );
      WriteWhitespaceText( writer, Tag.AfterWord );
      return true;
   }

   static bool WriteColorSet( AttributeXmlWriter writer, Types.ColorSet colorSet ) {
      WriteWhitespaceText( writer, Tag.NewLine );
      BeginElement( writer, Tag.Word );
      WriteAttribute( writer, Tag.Original, GetColorSetLabel( colorSet ) );
      // The mask keeps only the low 24 bits of the color, so any bits in the top byte are dropped
      // before the RGB format is applied.
      writer.SetAttribute( Tag.Color, GetColorSetColor( colorSet ) & 16777215, NumberFormat.Rgb );
      WriteWhitespaceText( writer, Tag.BeforeWords );
      // The words are written inside the Word element in the order the set returns them, each
      // followed by its own whitespace text.
      foreach( Types.ColorWord word in GetColorSetWords( colorSet ) ) WriteColorWord( writer, word );
      EndElement( writer );
      WriteWhitespaceText( writer, Tag.NewLine );
      return true;
   }

   static bool WriteWordList( AttributeXmlWriter writer, Types.Store store ) {
      // The document node comes first, then a single Words root with a fixed Misc attribute of
      // Bank, then one Word element per color set.
      WriteStartDocumentNode( writer );

      WriteWhitespaceText( writer, Tag.NewLine );
      BeginElement( writer, "Words" );
      WriteAttribute( writer, "Misc", "Bank" );

      foreach( Types.ColorSet colorSet in GetStoreColorSets( store ) )
         WriteColorSet( writer, colorSet );

      EndElement( writer );
      return true;
   }

   /// <summary>
   /// Each call reads at most one Text element: it builds a word, copies Value and Case into it,
   /// and appends it to the set's word list. It returns false when the next element is not Text, so
   /// callers can repeat the call until it fails.
   /// </summary>
   static bool ReadColorSet( ElementReader reader, Types.ColorSet colorSet ) {
      string text;
      bool caseMatch;
      Types.ColorWord word;

      if( HasStartElement( reader, Tag.Text ) ) {
         // caseMatch starts at false on each call so that no value from an earlier word is carried
         // over.
         caseMatch = false;
         word = CreateColorWord( colorSet );
         if( reader.TryReadAttribute( Tag.Value, out text ) ) SetColorWordText( word, text );
         if( reader.TryReadAttribute( Tag.Case, out caseMatch, false ) ) SetColorWordCaseMatch( word, caseMatch );
         GetColorSetWords( colorSet ).Add( word );
         // As in ReadVfo, the attributes are read first, and only then is the reader moved past
         // the Text element.
         ExpectStartElement( reader, Tag.Text );
         return true;
      }

      return false;
   }
}
}
