/*
 * Uses xUnit to check the newline handling in Carattere's constructor and the XML that GetXML
 * writes and the XElement constructor reads back. It also checks the per-type scale of
 * GetValorePerTrackBar and the sizes from both summary font methods. Most cases build their
 * Carattere through one helper, so only the fields under test change.
 */
using System.Drawing;
using System.Xml.Linq;
using Xunit;

namespace WindowsFormsApp1
{
    public class CarattereTests
    {
        /// <summary>
        /// Fixes the font at 12 point Italic and the text colour at Red. No FontStyle argument in
        /// these tests is Italic, so the XML checks can tell fontStyleUno, taken from the font,
        /// apart from fontStyleDue.
        /// </summary>
        private static Carattere NuovoCarattere(string valore, TipologiaTesto tipo, FontStyle fontStyle, Color selectionBackColor)
        {
            return new Carattere(valore, new Font(FontFamily.GenericSansSerif, 12, FontStyle.Italic), tipo, fontStyle, selectionBackColor, Color.Red);
        }

        [Fact]
        public void Costruttore_InvioDiventaACapo()
        {
            Assert.Equal("\n", NuovoCarattere("\r", TipologiaTesto.corpo, FontStyle.Regular, Color.LightGray).Valore);
        }

        [Fact]
        public void GetXML_SalvaOgniCampo_ACapoComeInvio()
        {
            XElement xml = NuovoCarattere("\r", TipologiaTesto.titolo2, FontStyle.Bold, Color.Yellow).GetXML();

            Assert.Equal("Carattere", xml.Name.LocalName);
            Assert.Equal("Yellow", xml.Element("selectionBackColor").Value);
            Assert.Equal("Red", xml.Element("selectionColor").Value);
            // The "\r" passed in is already "\n" after construction, and it is saved as the word
            // invio rather than as a control character.
            Assert.Equal("invio", xml.Element("valore").Value);
            Assert.Equal(FontFamily.GenericSansSerif.Name, xml.Element("fontFontFamily").Value);
            Assert.Equal("12", xml.Element("fontSize").Value);
            Assert.Equal("Italic", xml.Element("fontStyleUno").Value);
            Assert.Equal("Bold", xml.Element("fontStyleDue").Value);
            Assert.Equal("titolo2", xml.Element("tipo").Value);
        }

        [Theory]
        [InlineData("\r", "\n")]
        [InlineData("x", "x")]
        public void CostruttoreXML_RicaricaQuelloCheGetXMLSalva(string valore, string atteso)
        {
            // Underline and citazione differ from the helper's defaults, so a field read back from
            // the wrong element would fail; the "x" case shows ordinary values pass through
            // unchanged.
            Carattere caricato = new Carattere(NuovoCarattere(valore, TipologiaTesto.citazione, FontStyle.Underline, Color.Yellow).GetXML());

            Assert.Equal(atteso, caricato.Valore);
            Assert.Equal(FontFamily.GenericSansSerif.Name, caricato.Font.FontFamily.Name);
            Assert.Equal(12f, caricato.Font.Size);
            Assert.Equal(FontStyle.Italic, caricato.Font.Style);
            Assert.Equal(FontStyle.Underline, caricato.FontStyle);
            Assert.Equal(TipologiaTesto.citazione, caricato.Tipo);
            Assert.Equal(Color.Yellow, caricato.SelectionBackColor);
            Assert.Equal(Color.Red, caricato.SelectionColor);
        }

        [Fact]
        public void CostruttoreXML_RicaricaIColoriARGB()
        {
            // Colours made from ARGB values, one of them half transparent, have no name. ToArgb
            // compares only the four channels, while Color equality would also look at how the
            // colour was made.
            Color sfondo = Color.FromArgb(255, 18, 52, 86), colore = Color.FromArgb(128, 1, 2, 3);
            Carattere caricato = new Carattere(new Carattere("x", new Font(FontFamily.GenericSansSerif, 12), TipologiaTesto.corpo, FontStyle.Regular, sfondo, colore).GetXML());

            Assert.Equal(sfondo.ToArgb(), caricato.SelectionBackColor.ToArgb());
            Assert.Equal(colore.ToArgb(), caricato.SelectionColor.ToArgb());
        }

        [Theory]
        [InlineData(TipologiaTesto.corpo, 6)]
        [InlineData(TipologiaTesto.citazione, 6)]
        [InlineData(TipologiaTesto.titoloPrincipale, 10)]
        [InlineData(TipologiaTesto.titolo1, 10)]
        [InlineData(TipologiaTesto.titolo2, 8)]
        [InlineData(TipologiaTesto.titolo3, 6)]
        [InlineData(TipologiaTesto.titolo4, 4)]
        [InlineData(TipologiaTesto.titolo5, 3.3)]
        [InlineData(TipologiaTesto.titolo6, 2)]
        public void GetValorePerTrackBar_ScalaPerTipologia(TipologiaTesto tipo, double atteso)
        {
            // At 10, the expected values give each type's factor, for example 0.8 for titolo2 and
            // 0.33 for titolo5. Six decimal places absorb floating-point error, and the static and
            // instance forms must agree.
            Assert.Equal(atteso, Carattere.GetValorePerTrackBar(10, tipo), 6);
            Assert.Equal(atteso, NuovoCarattere("a", tipo, FontStyle.Regular, Color.LightGray).GetValorePerTrackBar(10), 6);
        }

        [Theory]
        [InlineData(TipologiaTesto.corpo, FontStyle.Regular, "LightGray", 6)]
        [InlineData(TipologiaTesto.corpo, FontStyle.Regular, "Yellow", 9)]
        [InlineData(TipologiaTesto.titolo1, FontStyle.Regular, "LightGray", 15)]
        [InlineData(TipologiaTesto.corpo, FontStyle.Bold, "LightGray", 9)]
        [InlineData(TipologiaTesto.titolo1, FontStyle.Bold, "Yellow", 33)]
        public void GetFontPerRiassunto_IngrandisceDiMetaPerOgniRisalto(TipologiaTesto tipo, FontStyle fontStyle, string sfondo, double atteso)
        {
            // At 10, plain corpo gives 6, and a yellow background or bold each raise it to 9.
            // titolo1 starts at 15 and reaches 33 with bold and yellow together.
            Font font = NuovoCarattere("a", tipo, fontStyle, Color.FromName(sfondo)).GetFontPerRiassunto(10);

            Assert.Equal(atteso, font.Size, 4);
            Assert.Equal(fontStyle, font.Style);
        }

        [Fact]
        public void GetFontPerMicroRiassunto_TreDecimiDellaDimensione()
        {
            Font font = NuovoCarattere("a", TipologiaTesto.titolo1, FontStyle.Bold, Color.Yellow).GetFontPerMicroRiassunto(10);

            // Even with titolo1, bold and yellow, which push the summary size to 33, the micro
            // size at 10 stays 3.
            Assert.Equal(3, font.Size, 4);
            Assert.Equal(FontStyle.Bold, font.Style);
        }

        [Fact]
        public void FontPerRiassunti_DimensioneMaiSottoUno()
        {
            Carattere carattere = NuovoCarattere("a", TipologiaTesto.corpo, FontStyle.Regular, Color.LightGray);

            // A Font cannot be built with size 0, so both methods must raise the result to at
            // least 1.
            Assert.Equal(1f, carattere.GetFontPerRiassunto(0).Size);
            Assert.Equal(1f, carattere.GetFontPerMicroRiassunto(0).Size);
        }
    }
}
