/*
 * Stores one character of text with its font, text type, two colours and a separate style. It can
 * be built from values or from an XML element, and GetXML writes it back using the same element
 * names, with a newline saved as the word "invio". GetValorePerTrackBar scales a track bar value
 * by a factor chosen by text type. The two GetFontPer methods turn that scaled value into the size
 * of a new Font.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Xml.Linq;

namespace WindowsFormsApp1
{
    public class Carattere
    {
        private Color selectionBackColor;
        private Color selectionColor;
        private string  valore;
        private Font font;
        private FontStyle fontStyle;
        private TipologiaTesto tipo;

        public Carattere(string valore, Font font, TipologiaTesto tipo, FontStyle fontStyle, Color selectionBackColor, Color selectionColor)
        {
            // A carriage return is kept as "\n", so both line-break forms are saved the same way
            // by GetXML.
            if (valore == "\r")
            {
                valore = "\n";
            }
            this.valore = valore;
            this.font = font;
            this.tipo = tipo;
            this.selectionBackColor = selectionBackColor;
            this.selectionColor = selectionColor;
            this.fontStyle = fontStyle;
        }

        public Carattere(XElement xml)
        {
            // Reverses GetXML's mapping: the text "invio" becomes "\n" and any other text is kept
            // as it is. A missing element makes Element return null, so reading Value throws.
            if (xml.Element("valore").Value == "invio")
            {
                this.valore = "\n";
            }
            else { this.valore = xml.Element("valore").Value; }
            // The size is parsed with the current culture, which matches how GetXML writes it with
            // ToString.
            this.font = new Font(new FontFamily(xml.Element("fontFontFamily").Value), float.Parse((xml.Element("fontSize").Value)), (FontStyle)Enum.Parse(typeof(FontStyle), xml.Element("fontStyleUno").Value));
            this.tipo = (TipologiaTesto)Enum.Parse(typeof(TipologiaTesto), xml.Element("tipo").Value);
            SelectionBackColor = ColoreDaNome(xml.Element("selectionBackColor").Value);
            SelectionColor = ColoreDaNome(xml.Element("selectionColor").Value);
            // fontStyleDue fills the separate fontStyle field, which can differ from the Style of
            // the Font built above.
            fontStyle = (FontStyle)Enum.Parse(typeof(FontStyle), xml.Element("fontStyleDue").Value);
        }

        /// <summary>
        /// Reads back what Color.Name produced: a known colour name resolves directly, otherwise
        /// the text is parsed as a hex ARGB integer. For example, "ff112233" gives
        /// FromArgb(0xff112233). Text that is neither a known name nor hex throws FormatException.
        /// </summary>
        private static Color ColoreDaNome(string nome)
        {
            Color colore = Color.FromName(nome);
            if (!colore.IsKnownColor) { colore = Color.FromArgb(int.Parse(nome, NumberStyles.HexNumber)); }
            return colore;
        }

        public XElement GetXML()
        {
            XElement xml = new XElement("Carattere");
            string temp;

            // Color.Name gives a known name, or hex ARGB for an unnamed colour, which is the form
            // ColoreDaNome accepts.
            xml.Add(new XElement("selectionBackColor", selectionBackColor.Name));          //conversione valore, in str e in XElement

            xml.Add(new XElement("selectionColor", selectionColor.Name));          //conversione valore, in str e in XElement

            temp = valore.ToString();
            // A newline is saved as "invio" so that the XML value holds readable text rather than
            // a bare line break.
            if (temp == "\n")
            {
                temp = "invio";
            }
            xml.Add(new XElement("valore", temp));          //conversione valore, in str e in XElement

            xml.Add(new XElement("fontFontFamily", font.FontFamily.Name));        //conversione font, in str e in XElement

            xml.Add(new XElement("fontSize", font.Size.ToString()));

            xml.Add(new XElement("fontStyleUno", font.Style.ToString()));

            xml.Add(new XElement("fontStyleDue", fontStyle.ToString()));

            xml.Add(new XElement("tipo", tipo.ToString()));

            return xml;

        }

        public string Valore { 
            get
            {
                return valore;
            }
            set
            { 
                valore = value;
            }
        }

        public Font Font
        {
            get
            {
                return font;
            }
            set
            {
                font = value;
            }
        }

        public TipologiaTesto Tipo
        {
            get
            {
                return tipo;
            }
            set
            {
                tipo = value;
            }
        }

        public Color SelectionBackColor
        {
            get
            {
                return selectionBackColor;
            }
            set
            {
                selectionBackColor = value;
            }
        }

        public Color SelectionColor
        {
            get
            {
                return selectionColor;
            }
            set
            {
                selectionColor = value;
            }
        }

        public FontStyle FontStyle
        {
            get
            {
                return fontStyle;
            }
            set
            {
                fontStyle =value;
            }
        }
        /// <summary>
        /// The factor depends on the type. For example, 50 with titolo2 gives 40, and 50 with
        /// titolo6 gives 10. Any type not listed returns 0.
        /// </summary>
        public static double GetValorePerTrackBar(int valoreTrackBar,TipologiaTesto tipo)
        {
            
            switch (tipo)
            {
                case TipologiaTesto.corpo:
                    return valoreTrackBar * 0.6;
                case TipologiaTesto.citazione:
                    return valoreTrackBar * 0.6;
                case TipologiaTesto.titoloPrincipale:
                    return valoreTrackBar * 1;
                case TipologiaTesto.titolo1:
                    return valoreTrackBar * 1;
                case TipologiaTesto.titolo2:
                    return valoreTrackBar * 0.8;
                case TipologiaTesto.titolo3:
                    return valoreTrackBar * 0.6;
                case TipologiaTesto.titolo4:
                    return valoreTrackBar * 0.4;
                case TipologiaTesto.titolo5:
                    return valoreTrackBar * 0.33;
                case TipologiaTesto.titolo6:
                    return valoreTrackBar * 0.2;
            }
            return 0;
        }

        public double GetValorePerTrackBar(int valoreTrackBar)
        {
            return GetValorePerTrackBar(valoreTrackBar, this.Tipo);
        }

        /// <summary>
        /// Each emphasis raises media by half, rounded by Convert.ToInt32 to the nearest even
        /// number on ties. The three kinds of emphasis are a background other than "LightGray", a
        /// type other than corpo, and a style other than Regular. For example, with all three and
        /// media 10, the value goes 15, then 22.5 rounds to 22, then 33. The result is then scaled
        /// by the type factor.
        /// </summary>
        public Font GetFontPerRiassunto(int media)
        {
            if (SelectionBackColor.Name != "LightGray")
            { media = Convert.ToInt32(media + (media*0.5)); }
            if (Tipo != TipologiaTesto.corpo)
            { media = Convert.ToInt32(media + (media * 0.5)); }
            if (FontStyle != FontStyle.Regular)
            { media = Convert.ToInt32(media + (media * 0.5)); }

            // The double reaches float through a string. Sizes of zero or less, such as those from
            // a type missing in the switch, become 1, because Font does not accept non-positive
            // sizes.
            float fontSize = float.Parse(this.GetValorePerTrackBar(media).ToString());
            if (fontSize <= 0) { fontSize = 1; }
            
            return new Font(this.Font.FontFamily,fontSize, this.FontStyle);
        }

        public Font GetFontPerMicroRiassunto(int media)
        {
            // Uses 30% of the scaled size with no emphasis boost. For example, media 10 with corpo
            // gives 6 and then 1.8.
            float fontSize = float.Parse(this.GetValorePerTrackBar(media).ToString());
            double fontSizePiccolo = fontSize * 0.3;
            fontSize = float.Parse((fontSizePiccolo).ToString());
            if (fontSize <= 0) { fontSize = 1; }

            return new Font(this.Font.FontFamily, fontSize, this.FontStyle);
        }

    }


}
