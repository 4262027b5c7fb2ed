/*
 * Unit tests for the fee calculator in allegro. Each test builds an object through the aukcja
 * helper, sets prices, counts and options through setter calls, then reads a cost field or calls
 * sumuj, prowizja, straty or zysk. The result is compared with the expected amount to 4 decimal
 * places. Some tests read cost fields without calling sumuj, so those fields are expected to
 * change as soon as a setter runs. Some tests also call setters in a different order to show that
 * the order does not change the result.
 */
using Xunit;

namespace AlleOplaty.Tests
{
    public class AllegroTests
    {
        /// <summary>
        /// Sets the category before the auction type, and both before any price, so every test
        /// starts from that order.
        /// </summary>
        static allegro aukcja(string kategoria, string typ)
        {
            allegro a = new allegro();
            a.kategoria(kategoria);
            a.typAukcji(typ);
            return a;
        }

        // oplata za wystawienie
        [Fact]
        public void wystawienieKupTerazRazySprzedanych()
        {
            // A buy-now price of 30 with 2 units sold is expected to give a listing fee of 1.00
            // once sumuj has run.
            allegro a = aukcja("2", "2");
            a.cenaKupTeraz(30);
            a.sprzedanych(2);
            a.sumuj();
            Assert.Equal(1.00, a.kosztWystawienie, 4);

            // Switching the type to "2" after the buy-now price is set must give the same 1.00 as
            // setting type "2" from the start.
            allegro zmianaTypu = aukcja("2", "1");
            zmianaTypu.cenaKupTeraz(30);
            zmianaTypu.typAukcji("2");
            zmianaTypu.sprzedanych(2);
            zmianaTypu.sumuj();
            Assert.Equal(1.00, zmianaTypu.kosztWystawienie, 4);
        }

        /// <summary>
        /// Maps category and starting price to the listing fee. In category "2", a price of 0.5
        /// costs 0, 5 costs 0.15 and 250 costs 2.00. In category "3" the fee stops rising: 150 and
        /// 400 both cost 1.00.
        /// </summary>
        [Theory]
        [InlineData("2", 0.5, 0)]
        [InlineData("2", 5, 0.15)]
        [InlineData("2", 20, 0.25)]
        [InlineData("2", 30, 0.50)]
        [InlineData("2", 250, 2.00)]
        [InlineData("1", 0.5, 0)]
        [InlineData("1", 5, 0.1)]
        [InlineData("1", 50, 0.75)]
        [InlineData("4", 200, 1.5)]
        [InlineData("3", 5, 0.05)]
        [InlineData("3", 100, 0.75)]
        [InlineData("3", 150, 1.00)]
        [InlineData("3", 400, 1.00)]
        public void wystawienieProgiKategorii(string kategoria, double cena, double koszt)
        {
            allegro a = aukcja(kategoria, "2");
            a.cenaWywolawcza(cena);
            a.sumuj();
            Assert.Equal(koszt, a.kosztWystawienie, 4);
        }

        [Fact]
        public void wystawieniePodstawa()
        {
            // A final price of 50 below a reserve of 100 is expected to give a listing fee of
            // 1.00. The case below, where the final price equals the reserve at 100, expects 0.
            allegro minimalna = aukcja("2", "1");
            minimalna.cenaWywolawcza(5);
            minimalna.cenaMinimalna(100);
            minimalna.cenaKoncowa(50);
            minimalna.sumuj();
            Assert.Equal(1.00, minimalna.kosztWystawienie, 4);

            // There is no sumuj call here, so kosztWystawienie must already hold 0.50 after the
            // two setters.
            allegro zadeklarowane = aukcja("2", "2");
            zadeklarowane.zadeklarowaneSztuki(3);
            zadeklarowane.cenaKupTeraz(10);
            Assert.Equal(0.50, zadeklarowane.kosztWystawienie, 4);

            allegro sprzedana = aukcja("2", "1");
            sprzedana.cenaMinimalna(100);
            sprzedana.cenaKoncowa(100);
            sprzedana.sumuj();
            Assert.Equal(0, sprzedana.kosztWystawienie, 4);
        }

        // oplata za cene minimalna
        [Fact]
        public void minimalnaZnikaIWraca()
        {
            // The reserve fee is 5 for a reserve of 500. It drops to 0 once the final price of 600
            // exceeds the reserve, and returns to 5 when the final price falls to 400, so it
            // follows the current values.
            allegro a = aukcja("2", "1");
            a.cenaMinimalna(500);
            Assert.Equal(5, a.kosztMinimalna, 4);
            a.cenaKoncowa(600);
            Assert.Equal(0, a.kosztMinimalna, 4);
            a.cenaKoncowa(400);
            Assert.Equal(5, a.kosztMinimalna, 4);
        }

        /// <summary>
        /// A reserve of zero costs nothing, 100 costs 2 and 6000 costs 50.
        /// </summary>
        [Theory]
        [InlineData(0, 0)]
        [InlineData(100, 2)]
        [InlineData(6000, 50)]
        public void minimalnaGranice(double cena, double koszt)
        {
            allegro a = aukcja("2", "1");
            a.cenaMinimalna(cena);
            Assert.Equal(koszt, a.kosztMinimalna, 4);
        }

        // opcje dodatkowe
        [Fact]
        public void opcjeDodatkowe()
        {
            // Turns on every paid option together with a 14-day duration, for an expected total of
            // 133.85.
            allegro a = aukcja("2", "1");
            a.cenaWywolawcza(10);
            a.cenaKupTeraz(50);
            a.zdjecia(3);
            a.zdjeciaDuze(2);
            a.miniaturka(true);
            a.pogrubienie(true);
            a.wyroznienie(true);
            a.strKategorii(true);
            a.strGlowna(true);
            a.planowanie(true);
            a.czasTrwania("14");
            Assert.Equal(133.85, a.sumuj(), 4);
        }

        [Fact]
        public void opcjeBezOplaty()
        {
            // In category "1" with type "2", a buy-now price, one photo and a thumbnail are all
            // expected to be free.
            allegro a = aukcja("1", "2");
            a.cenaKupTeraz(50);
            a.zdjecia(1);
            a.miniaturka(true);
            Assert.Equal(0, a.kosztKupTeraz, 4);
            Assert.Equal(0, a.kosztZdjec, 4);
            Assert.Equal(0, a.cenaMiniaturki, 4);
        }

        [Fact]
        public void stronaKategoriiIGlowna()
        {
            // The category page alone costs 29 and the main page alone costs 99. Both together
            // cost 119, not the sum of 128. Turning either one off leaves only the other's price.
            allegro a = aukcja("2", "1");
            a.strKategorii(true);
            Assert.Equal(29, a.kategoriaLubGlowna, 4);
            a.strGlowna(true);
            Assert.Equal(119, a.kategoriaLubGlowna, 4);
            a.strKategorii(false);
            Assert.Equal(99, a.kategoriaLubGlowna, 4);
            a.strKategorii(true);
            a.strGlowna(false);
            Assert.Equal(29, a.kategoriaLubGlowna, 4);
        }

        /// <summary>
        /// A duration of 7 days or an empty string is expected to add no fee.
        /// </summary>
        [Theory]
        [InlineData("7")]
        [InlineData("")]
        public void czasTrwaniaBezOplaty(string czas)
        {
            allegro a = aukcja("2", "1");
            a.czasTrwania(czas);
            Assert.Equal(0, a.kosztDniAukcji, 4);
        }

        // prowizja
        [Fact]
        public void prowizjaRazySprzedanych()
        {
            // A final price of 100 with 2 units sold gives a commission of 7.00. Setting the count
            // to 0 brings the commission down to 0.
            allegro a = aukcja("2", "1");
            a.cenaKoncowa(100);
            a.sprzedanych(2);
            Assert.Equal(7.00, a.prowizja(), 4);
            a.sprzedanych(0);
            Assert.Equal(0, a.prowizja(), 4);
        }

        /// <summary>
        /// In every category, the step from 2000 to 6000 adds a fixed amount to the commission:
        /// 31.50, 50.00, 63.00 and 75.00 for categories "1" to "4".
        /// </summary>
        [Theory]
        [InlineData("1", 40, 1.00)]
        [InlineData("1", 100, 2.20)]
        [InlineData("1", 2000, 28.80)]
        [InlineData("1", 6000, 60.30)]
        [InlineData("2", 40, 1.60)]
        [InlineData("2", 2000, 45.50)]
        [InlineData("2", 6000, 95.50)]
        [InlineData("3", 40, 2.00)]
        [InlineData("3", 90, 4.00)]
        [InlineData("3", 2000, 57.13)]
        [InlineData("3", 6000, 120.13)]
        [InlineData("4", 40, 2.40)]
        [InlineData("4", 90, 4.80)]
        [InlineData("4", 2000, 68.25)]
        [InlineData("4", 6000, 143.25)]
        public void prowizjaProgi(string kategoria, double cena, double prowizja)
        {
            allegro a = aukcja(kategoria, "1");
            a.cenaKoncowa(cena);
            Assert.Equal(prowizja, a.prowizja(), 4);
        }

        // sumy
        [Fact]
        public void sumaStratyZysk()
        {
            // straty is sumuj plus prowizja: 0.47 + 0.62 = 1.09. zysk is the final price times the
            // units sold minus the losses: 12.34 × 2 − 1.09 = 23.59.
            allegro a = aukcja("1", "2");
            a.cenaKupTeraz(12.34);
            a.cenaKoncowa(12.34);
            a.sprzedanych(2);
            a.zdjecia(2);
            Assert.Equal(0.47, a.sumuj(), 4);
            Assert.Equal(0.62, a.prowizja(), 4);
            Assert.Equal(1.09, a.straty(), 4);
            Assert.Equal(23.59, a.zysk(), 4);
        }
    }
}
